/// <summary>
/// Leaderboard time scopes with explicit values 0 to 2: today, week and all time.
/// </summary>
public enum GameCenterLeaderboardTimeScope
{
    Today = 0,
    Week  = 1,
    AllTime = 2,
}
