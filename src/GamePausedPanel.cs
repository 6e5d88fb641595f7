/*
 * Pause menu shown during a game. Each visit shows the current quest's id and description when
 * QuestController has a quest. Abort dismisses the panel, unpauses and runs LevelController's exit
 * coroutine, and Continue is handed to the GUI controller's pause toggle.
 */
using UnityEngine;

public class GamePausedPanel : BasePanel {
    
    public UIButton btnBack;
    public UIButton btnContinue;
    public SpriteText lblQuest;
    
    public void Start() {
        btnBack.Text = Loca.Text("abort");
        btnContinue.Text = Loca.Text("continue");
        btnBack.AddInputDelegate(OnBack);
        btnContinue.AddInputDelegate(OnContinue);
    }
    
    public void OnBecameVisible() {
        if (QuestController.Instance.HasQuest) {
            lblQuest.Text = Loca.Text("quest") + " " + QuestController.Instance.currentQuest.id + ":\n" + QuestController.Instance.currentQuest.Description;            
        } else {
            lblQuest.Text = string.Empty;
        }
    }

    public void OnBack(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        OnBack();
    }

    public override void OnBack() {
        gui.SpawnTapWave();
        gui.panelManager.Dismiss();
        LevelController.Instance.PauseGame(false);
        // ExitGame returns an enumerator, so it has to go through StartCoroutine; calling it on
        // its own would run none of its body.
        StartCoroutine (LevelController.Instance.ExitGame());
    }

    public void OnContinue(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        // Continue goes through gui.OnPause, which dismisses this panel and takes the pause off
        // again.
        gui.OnPause();
    }
}
