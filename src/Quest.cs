/// <summary>
/// A task for one mode in a pack. The play that fulfils it sets IsDone; each game played on it while
/// open counts as a try.
/// </summary>
public abstract class Quest {
    public int id;
    public int tries;

    public bool IsDone { get; set; }

    /// <summary>
    /// The text of the quest's type name with its numbers, as in Achievement.
    /// </summary>
    public abstract string Description { get; }
}
