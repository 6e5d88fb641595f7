/// <summary>
/// Build target; GameController picks its platform component from Settings.platform.
/// </summary>
public enum Platform {
    IOS,
    Android,
    Kong
}
