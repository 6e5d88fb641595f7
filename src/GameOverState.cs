/// <summary>
/// How a game ended for its quest: not fulfilled (Unknown), fulfilled, or fulfilled as the last open
/// quest of the pack.
/// </summary>
public enum GameOverState {
    Unknown,
    CurrentDone,
    LevelUp
}
