/*
 * Result screen after a game. On becoming visible it takes LevelController's result and shows
 * points, biggest plop and longest chain next to the stored records. It writes any beaten record
 * back to GameController, colors that value, and picks the buttons by outcome. Back leads to
 * Modes, Restart leads to a new game or Modes, and OK leads to Modes or, after the final level-up,
 * to GameFinished.
 */
using UnityEngine;

public class GameOverPanel : BasePanel {

    public UIButton btnBack;
    public UIButton btnRestart;
    public UIButton btnOK;
    public SpriteText lblQuestDone;
    public SpriteText lblLevelUp;
    public SpriteText lblHighscore;
    public SpriteText lblPoints;
    public SpriteText lblPointsHeigh;
    public SpriteText lblPointsValue;
    public SpriteText lblChain;
    public SpriteText lblChainHeigh;
    public SpriteText lblChainValue;
    public SpriteText lblPlop;
    public SpriteText lblPlopHeigh;
    public SpriteText lblPlopValue;
    public Color highscoreColor;
    private Result result;

    public void Start() {
        btnBack.Text = Loca.Text("back");
        btnRestart.Text = Loca.Text("restart");
        btnOK.Text = Loca.Text("ok");
        lblPoints.Text = Loca.Text("points") + ":";
        lblChain.Text = Loca.Text("longestChain") + ":";
        lblPlop.Text = Loca.Text("biggestPlop") + ":";
        lblHighscore.Text = Loca.Text("highscore");
        btnBack.AddInputDelegate(OnBack);
        btnRestart.AddInputDelegate(OnRestart);
        btnOK.AddInputDelegate(OnOK);
    }

    public void OnBecameVisible() {
        result = LevelController.Instance.result;
        // With no result, the labels keep whatever the previous visit showed.
        if (result == null) {
            return;
        }
        // The record labels are filled before the comparisons below overwrite GameController's
        // highscores, so they show the previous records next to this run's values.
        lblPointsHeigh.Text = GameController.Instance.highscorePoints.ToString();
        lblChainHeigh.Text = GameController.Instance.highscoreChain.ToString();
        lblPlopHeigh.Text = GameController.Instance.highscorePlop.ToString();
        // Set points, chain, plop and look for new highscores
        if (GameController.Instance.highscorePoints < result.points) {
            GameController.Instance.highscorePoints = result.points;
            lblPointsValue.SetColor(highscoreColor);
            lblPointsValue.Text = result.points.ToString();            
        } else {
            lblPointsValue.Text = result.points.ToString();
            lblPointsValue.SetColor(Color.white);
        }
        
        // As with points, only a strictly higher value becomes the new record, so a tie stays
        // white.
        if (GameController.Instance.highscorePlop < result.biggestPlop) {
            GameController.Instance.highscorePlop = result.biggestPlop;
            lblPlopValue.SetColor(highscoreColor);
            lblPlopValue.Text = result.biggestPlop.ToString();            
        } else {
            lblPlopValue.Text = result.biggestPlop.ToString();
            lblPlopValue.SetColor(Color.white);
        }

        if (GameController.Instance.highscoreChain < result.longestChain) {
            GameController.Instance.highscoreChain = result.longestChain;
            lblChainValue.SetColor(highscoreColor);
            lblChainValue.Text = result.longestChain.ToString();            
        } else {
            lblChainValue.Text = result.longestChain.ToString();
            lblChainValue.SetColor(Color.white);
        }
        
        // Show information wheter the quest/level was passed
        string triesCount = QuestController.Instance.currentQuest.tries.ToString();
        // LevelUp and CurrentDone look the same: the quest's tries count, OK instead of Restart,
        // and an empty level-up label. Any other state hides OK and offers Restart.
        if (result.state == GameOverState.LevelUp) {
            lblQuestDone.Text = Loca.Text("questMastered", triesCount);
            lblLevelUp.Text = string.Empty;
            btnRestart.Hide(true);            
            btnOK.Hide(false);
        } else if (result.state == GameOverState.CurrentDone) {
            // just the quest was solved
            lblQuestDone.Text = Loca.Text("questMastered", triesCount);
            lblLevelUp.Text = string.Empty;
            btnRestart.Hide(true);          
            btnOK.Hide(false);
        } else {
            lblQuestDone.Text = string.Empty;
            lblLevelUp.Text = string.Empty;
            btnRestart.Hide(false);
            btnOK.Hide(true);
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
        gui.ShowIngameHeader(false);
        gui.panelManager.BringIn("Modes");
    }

    public void OnOK(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        gui.SpawnTapWave();
        gui.ShowIngameHeader(false);
        // Only a LevelUp while GameController.level equals 20 leads to GameFinished, and any other
        // outcome returns to Modes.
        if (result.state == GameOverState.LevelUp && GameController.Instance.level == 20) {
            gui.panelManager.BringIn("GameFinished");
        } else {
            gui.panelManager.BringIn("Modes");
        }
    }

    public void OnRestart(ref POINTER_INFO ptr) {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) {
            return;
        }
        gui.SpawnTapWave();
        // A fresh game in the same mode starts only when there is no result or its state is
        // Unknown. Any other state hides the header and returns to Modes, as Back does.
        if (result == null || result.state == GameOverState.Unknown) {
            gui.StartGame(LevelController.Instance.gameMode);
        } else {
            gui.ShowIngameHeader(false);
            gui.panelManager.BringIn("Modes");
        }
    }
}
