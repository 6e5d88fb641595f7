/// <summary>
/// Modes a game runs in; quest packs and leaderboard ids are keyed by them.
/// </summary>
public enum GameMode {
    Normal,
    Time,
    Survival,
    Plops
}
