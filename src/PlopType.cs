/// <summary>
/// Kinds of plop, named by PlopTypeShockQuest and the gold achievement.
/// </summary>
public enum PlopType {
    Gold,
    Explosive,
    Metal,
    Negative
}
