// Stand-in for the EZ GUI asset's panels: a panel manager shows one of the panels below it at a time.
// Hiding a panel does not deactivate its object.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UIPanelManager : MonoBehaviour
{
    public UIPanel CurrentPanel { get; private set; }

    /// <summary>
    /// Hides the shown panel, shows the one of that name and sends it OnBecameVisible. A name with
    /// no panel is logged and changes nothing.
    /// </summary>
    public void BringIn(string panelName)
    {
        foreach (UIPanel panel in gameObject.GetComponentsInChildren<UIPanel>())
            if (panel.gameObject.name == panelName)
            {
                CurrentPanel = panel;
                panel.gameObject.SendMessage("OnBecameVisible");
                return;
            }
        Debug.LogError("no panel is named " + panelName);
    }

    public void Dismiss()
    {
        CurrentPanel = null;
    }
}
