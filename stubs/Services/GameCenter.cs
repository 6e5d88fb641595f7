// Stand-in for the Game Center service: signs the player in, keeps the best score per leaderboard
// and the percent per achievement, and prints them when its views are asked for.
using System.Collections.Generic;
using UnityEngine;

public static class GameCenter
{
    private static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
    private static readonly Dictionary<string, float> achievements = new Dictionary<string, float>();

    public static bool IsPlayerAuthenticated { get; private set; }

    public static void Authenticate()
    {
        IsPlayerAuthenticated = true;
    }

    public static void ReportScore(long score, string leaderboardId)
    {
        if (!scores.ContainsKey(leaderboardId) || scores[leaderboardId] < score)
            scores[leaderboardId] = score;
    }

    public static void ReportAchievement(string achievementId, float percent)
    {
        achievements[achievementId] = percent;
    }

    public static void ShowLeaderboards(GameCenterLeaderboardTimeScope scope)
    {
        Debug.Log("Game Center leaderboards (" + scope + "):");
        foreach (KeyValuePair<string, long> score in scores)
            Debug.Log("  " + score.Key + ": " + score.Value);
    }

    public static void ShowAchievements()
    {
        Debug.Log("Game Center achievements:");
        foreach (KeyValuePair<string, float> achievement in achievements)
            Debug.Log("  " + achievement.Key + ": " + achievement.Value + "%");
    }
}
