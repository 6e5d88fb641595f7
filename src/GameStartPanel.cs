/*
 * Pre-game panel shown before play begins. Each visit shows the next hint from Settings and the
 * active quest with a Skip button priced at GameController.SkipCost, and advances the shared hint
 * index. Start hides the panel and unpauses the game. Back and Skip both restore banner rotation,
 * and Skip either buys past the quest or opens NoCredits.
 */
using UnityEngine;

public class GameStartPanel : BasePanel {
    public UIButton btnBack;
    public UIButton btnStart;
    public UIButton btnSkip;
    public SpriteText lblHint;
    public SpriteText lblQuest;
    
    public void Start() {
        btnBack.Text = Loca.Text("back");
        btnStart.Text = Loca.Text("start");
        btnBack.AddInputDelegate(OnBack);
        btnSkip.AddInputDelegate(OnSkip);
        btnStart.AddInputDelegate(OnStart);
    }
    
    public void OnBecameVisible() {
        // The hint is read before currentHint advances and wraps at the end, so with 3 hints the
        // visits show 0, 1, 2 and then 0 again.
        Hint hint = Settings.Instance.Hints[GameController.Instance.currentHint];
        lblHint.Text = Loca.Text("hint") + " " + hint.id + ":\n" + hint.text;            
        if (QuestController.Instance.HasQuest) {
            lblQuest.Text = Loca.Text("quest") + " " + QuestController.Instance.currentQuest.id + ":\n" + QuestController.Instance.currentQuest.Description;
            // Skip is offered only while a quest is active, at the cost of the current level.
            btnSkip.Text = Loca.Text("skipQuest")+ "\n" + GameController.Instance.SkipCost + " C";
            btnSkip.Hide(false);
        } else {
            lblQuest.Text = string.Empty;
            btnSkip.Hide(true);
        }
        GameController.Instance.currentHint++;
        if (GameController.Instance.currentHint >= Settings.Instance.Hints.Count) {
            GameController.Instance.currentHint = 0;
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
        gui.panelManager.BringIn("Modes");
        gui.banner.ShowColors(false);
    }

    public void OnStart(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        gui.SpawnTapWave();
        // Start shows the in-game header, dismisses the panel and unpauses, then notifies the
        // tutorial and platform logging of the current mode.
        gui.ShowIngameHeader(true);
        gui.panelManager.Dismiss();
        LevelController.Instance.PauseGame(false);
        Tutorial.Instance.GameStarted(LevelController.Instance.gameMode);
        PlatformController.Instance.LogLevelStarted(LevelController.Instance.gameMode);
    }
    
    public void OnSkip(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        gui.SpawnTapWave();
        // Leaving this panel either way brings the banner rotation back.
        gui.banner.ShowColors(false);
        // If SkipQuest returns true, the buy sound plays and Modes opens; if it returns false, the
        // player is sent to NoCredits.
        if (GameController.Instance.SkipQuest()) {
            gui.ShowIngameHeader(false);
            gui.PlayBuy();
            gui.panelManager.BringIn("Modes");
        } else {
            gui.panelManager.BringIn("NoCredits");
        }
    }
}
