/*
 * Shows the localized end-of-game text with an OK button, and a tap on OK returns to the main
 * menu. GameOverPanel opens it after a level-up that leaves the level at 20.
 */
using UnityEngine;

public class GameFinishedPanel : BasePanel {
    
    public UIButton btnOK;
    public SpriteText lblEndText;
    
    public void Start() {
        btnOK.AddInputDelegate(OnOK);
        btnOK.Text = Loca.Text("ok");
        lblEndText.Text = Loca.Text("gameFinished");
    }
    
    public void OnBecameVisible() {
    }
    
    public void OnOK(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        gui.SpawnTapWave();
        gui.panelManager.BringIn("MainMenu");
    }
}
