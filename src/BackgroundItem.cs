using UnityEngine;

public class BackgroundItem : MonoBehaviour {
    public UIStateToggleBtn toggle;
    public GameObject plane;

    public int index;
    public bool isInitiated;

    private void OnEnable() {
        SetState();
    }
    
    public void SetIndex(int i) {
        index = i;
		// The toggle carries its index so the shared selection handler can tell which background
		// was tapped.
		toggle.Data = i;
        isInitiated = true;
        SetState();
    }

    /// <summary>
    /// Does nothing until SetIndex has run, because OnEnable can fire before the item has an index.
    /// Backgrounds at or above the current level show as locked and cannot be tapped; the others
    /// can, so a level up unlocks them.
    /// </summary>
    public void SetState() {
        if (!isInitiated) {
            return;
        }
        toggle.controlIsEnabled = true;
        if (index == GameController.Instance.currentBackground) {
			toggle.SetToggleState("On");
        } else if (index >= GameController.Instance.level) {
			toggle.SetToggleState("Locked");
			toggle.controlIsEnabled = false;
        } else {
			toggle.SetToggleState("Off");
        }
    }
}
