/// <summary>
/// A game's phase: LevelController sets Paused or Running, then Over on exit.
/// </summary>
public enum GameState {
    ModeSelection,
    Running,
    Paused,
    Over
}
