/*
 * Options sub-panel for picking a background. The first visit builds one list item per icon, and
 * later visits only refresh each item's On, Off or Locked state. A tap stores the chosen index as
 * GameController's currentBackground, refreshes the items a frame later and switches the live
 * background plane.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class BackgroundsPanel : BasePanel {

    public UIButton btnBack;
    public UIScrollList scrollListBackgrounds;
    public GameObject listItemBackground;
    public Texture2D[] backgroundIcons;
    
    private List<BackgroundItem> bgItems;

    public void Start() {
        btnBack.AddInputDelegate(OnBack);
        btnBack.Text = Loca.Text("back");
    }

    public void OnBecameVisible() {
        if (bgItems == null) {
            bgItems = new List<BackgroundItem>();
            for (int i = 0; i < backgroundIcons.Length; i++) {
                UIListItemContainer item = scrollListBackgrounds.CreateItem(listItemBackground) as UIListItemContainer;
                BackgroundItem bg = item.GetComponent<BackgroundItem>();
                // Icon index i becomes the item's index and later currentBackground, so icon order
                // must match the order of BackgroundPlane's backgrounds.
                bg.SetIndex(i);
                bg.toggle.SetInputDelegate(OnBackgroundSelected);
                bg.plane.renderer.material.mainTexture = backgroundIcons[i];
                bgItems.Add(bg);
            }
        } else {
            foreach (BackgroundItem bg in bgItems) {
                bg.SetState();
            }
        }
    }

    private void OnBack(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        OnBack();
    }

    public override void OnBack() {
        gui.SpawnTapWave();
        gui.panelManager.BringIn("Options");
    }

    public void OnBackgroundSelected(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        if (ptr.targetObj is UIStateToggleBtn) {
            UIStateToggleBtn obj = ptr.targetObj as UIStateToggleBtn;
			GameController.Instance.currentBackground = (int)obj.Data;
			obj.SetToggleState("Disabled");
            StartCoroutine(SetBackgroundIconsState());
			GameController.Instance.bgPlane.SetBackground();
        }
    }

    private IEnumerator SetBackgroundIconsState() {
        // After one frame every item recomputes its state, which replaces the Disabled state just
        // set on the tapped toggle.
        yield return null;
        foreach (BackgroundItem bg in bgItems) {
            bg.SetState();
        }
    }
}
