using System.Collections;
using UnityEngine;

/// <summary>
/// The game being played: its mode, state and result.
/// </summary>
public class LevelController : MonoBehaviour {
    public static LevelController Instance;

    public GuiController gui;
    public GameMode gameMode;
    public GameState gameState;
    public Result result;
    public Color colorGold;

    /// <summary>
    /// Whether the game started on an open quest, so that it counts as a try.
    /// </summary>
    private bool questOpen;

    void Awake() {
        Instance = this;
    }

    /// <summary>
    /// A new result and the mode's quest; the game stays paused until GameStart's Start.
    /// </summary>
    public void StartGame(GameMode mode) {
        gameMode = mode;
        result = new Result();
        QuestController.Instance.currentQuest = QuestController.Instance.currentPack.quests[mode];
        questOpen = QuestController.Instance.HasQuest;
        PauseGame(true);
    }

    public void PauseGame(bool pause) {
        gameState = pause ? GameState.Paused : GameState.Running;
    }

    /// <summary>
    /// Ends the game: CurrentDone when its open quest is done now, LevelUp when that also finished
    /// the pack. Achievements and the platform get the result, then GameOver shows it and the
    /// progress, highscores included, is saved.
    /// </summary>
    public IEnumerator ExitGame() {
        gameState = GameState.Over;
        Quest quest = QuestController.Instance.currentQuest;
        if (questOpen) {
            quest.tries++;
            if (quest.IsDone) {
                result.state = QuestController.Instance.AllDone() ? GameOverState.LevelUp : GameOverState.CurrentDone;
                GameController.Instance.QuestDone(quest);
            }
        }
        GameController.Instance.AddResult(result);
        PlatformController.Instance.ReportScores(gameMode, result);
        gui.banner.ShowColors(false);
        gui.panelManager.BringIn("GameOver");
        GameController.Instance.SaveProgress();
        yield break;
    }
}
