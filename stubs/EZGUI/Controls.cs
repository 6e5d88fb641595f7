// Stand-in for the EZ GUI asset's controls: only the members that the game calls. Nothing is drawn:
// a control keeps its text, color, state and whether it is hidden, and the host reads them. A tap
// reaches a control through Tap, which the host calls.
using System.Collections.Generic;
using UnityEngine;

public struct POINTER_INFO
{
    public enum INPUT_EVENT
    {
        TAP,
    }

    public INPUT_EVENT evt;
    public IUIObject targetObj;
}

public interface IUIObject
{
}

public class UIControl : MonoBehaviour, IUIObject
{
    public bool controlIsEnabled = true;
    public Color color = Color.white;
    private bool hidden;
    private EZInputDelegate inputDelegate;

    public string Text { get; set; } = string.Empty;

    public void SetColor(Color newColor)
    {
        color = newColor;
    }

    public void Hide(bool tf)
    {
        hidden = tf;
    }

    /// <summary>
    /// A control is hidden too while its object or a parent is inactive.
    /// </summary>
    public bool IsHidden()
    {
        return hidden || !gameObject.activeInHierarchy;
    }

    public void AddInputDelegate(EZInputDelegate del)
    {
        inputDelegate += del;
    }

    public void SetInputDelegate(EZInputDelegate del)
    {
        inputDelegate = del;
    }

    /// <summary>
    /// A shown, enabled control hands the tap to its input delegates, with itself as target.
    /// </summary>
    public void Tap()
    {
        if (IsHidden() || !controlIsEnabled || inputDelegate == null)
            return;
        POINTER_INFO ptr = new POINTER_INFO { evt = POINTER_INFO.INPUT_EVENT.TAP, targetObj = this };
        inputDelegate(ref ptr);
    }
}

public class UIButton : UIControl
{
}

public class SpriteText : UIControl
{
}

public class UIStateToggleBtn : UIButton
{
    public object Data;
    public string StateName = string.Empty;

    public void SetToggleState(string stateName)
    {
        StateName = stateName;
    }
}

public class UISlider : UIControl
{
    private float value;
    private EZValueChangedDelegate changedDelegate;

    /// <summary>
    /// Setting the value calls the value-changed delegates.
    /// </summary>
    public float Value
    {
        get { return value; }
        set
        {
            this.value = value;
            if (changedDelegate != null)
                changedDelegate(this);
        }
    }

    public void AddValueChangedDelegate(EZValueChangedDelegate del)
    {
        changedDelegate += del;
    }
}

public class UIListItemContainer : UIControl
{
}

public class UIScrollList : UIControl
{
    public readonly List<UIListItemContainer> items = new List<UIListItemContainer>();

    /// <summary>
    /// Instantiates the prefab into the list and returns the new item.
    /// </summary>
    public IUIObject CreateItem(GameObject prefab)
    {
        GameObject copy = (GameObject) Instantiate(prefab);
        copy.transform.parent = transform;
        UIListItemContainer item = copy.GetComponent<UIListItemContainer>();
        items.Add(item);
        return item;
    }
}
