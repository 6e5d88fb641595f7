/*
 * Shows the best points, longest chain and biggest plop, re-read from the game controller each
 * time the panel becomes visible, while the captions are set once at start. Leaderboard and
 * achievement buttons hand off to the platform controller and are hidden at start if the game
 * network is unavailable. Back returns to the main menu.
 */
using UnityEngine;

public class HighscorePanel : BasePanel
{
    public UIButton btnBack;
    public UIButton btnLeaderboard;
    public UIButton btnAchievements;

    public SpriteText lblPoints;
    public SpriteText lblPointsHigh;

    public SpriteText lblChain;
    public SpriteText lblChainHigh;

    public SpriteText lblPlop;
    public SpriteText lblPlopHigh;

    public void Start()
    {
        btnBack.AddInputDelegate(OnBack);
        btnLeaderboard.AddInputDelegate(OnLeaderboard);
        btnAchievements.AddInputDelegate(OnAchievments);

        btnBack.Text = Loca.Text("back");
        btnLeaderboard.Text = Loca.Text("leaderboards");
        btnAchievements.Text = Loca.Text("achievements");

        lblPoints.Text = Loca.Text("points") + ":";
        lblChain.Text = Loca.Text("longestChain") + ":";
        lblPlop.Text = Loca.Text("biggestPlop") + ":";

        // Checked once at start, and nothing in this panel shows the buttons again, so they stay
        // hidden for the panel's lifetime.
        if (!PlatformController.Instance.IsGameNetworkAvailable())
        {
            btnLeaderboard.Hide(true);
            btnAchievements.Hide(true);
        }
    }

    /// <summary>
    /// Re-read on every appearance so a score reached in the last game shows without rebuilding the
    /// panel.
    /// </summary>
    public void OnBecameVisible()
    {
        lblPointsHigh.Text = GameController.Instance.highscorePoints.ToString();
        lblChainHigh.Text = GameController.Instance.highscoreChain.ToString();
        lblPlopHigh.Text = GameController.Instance.highscorePlop.ToString();
    }

    /// <summary>
    /// Only taps act; any other pointer event reaching the delegate is ignored.
    /// </summary>
    public void OnBack(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        OnBack();
    }

    public override void OnBack()
    {
        gui.SpawnTapWave();
        gui.panelManager.BringIn("MainMenu");
    }

    public void OnLeaderboard(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        PlatformController.Instance.OpenLeaderboards();
    }

    public void OnAchievments(ref POINTER_INFO ptr)
    {
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;

        gui.SpawnTapWave();

        PlatformController.Instance.OpenAchievements();
    }
}
