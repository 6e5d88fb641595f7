using UnityEngine;

/// <summary>
/// The platform's services. The base serves iOS and Kong: scores, achievements and their views
/// through Game Center, the dashboard through OpenFeint, events to the log.
/// </summary>
public class PlatformController : MonoBehaviour {
    public static PlatformController Instance;

    public virtual void Init() {
        Instance = this;
        GameCenter.Authenticate();
    }

    public virtual void LogLevelStarted(GameMode gameMode) {
        Debug.Log("log: level started, " + gameMode);
    }

    /// <summary>
    /// The points go to the mode's leaderboard.
    /// </summary>
    public virtual void ReportScores(GameMode gameMode, Result result) {
        GameCenter.ReportScore(result.points, Settings.appId + "." + gameMode);
    }

    public virtual void ReportAchievement(Achievement ach, float percent) {
        GameCenter.ReportAchievement(ach.id, percent);
    }

    public virtual void LogQuestDone(Quest quest) {
        Debug.Log("log: quest done, " + quest.Description);
    }

    public virtual void OpenLeaderboards() {
        GameCenter.ShowLeaderboards(GameCenterLeaderboardTimeScope.AllTime);
    }

    public virtual void OpenAchievements() {
        GameCenter.ShowAchievements();
    }

    public virtual void ShowOpenFeint() {
        OpenFeint.LaunchDashboard();
    }

    public virtual bool IsGameNetworkAvailable() {
        return GameCenter.IsPlayerAuthenticated;
    }

    public virtual void OnMainMenu() {
    }

    public virtual void OnShowColorsBanner(bool show) {
    }

    public void LogBannerClicked(string gameName) {
        Debug.Log("log: banner clicked, " + gameName);
    }

    public void LogSelectTrack(int track) {
        Debug.Log("log: track selected, " + (track + 1));
    }
}
