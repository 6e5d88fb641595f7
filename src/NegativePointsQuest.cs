/// <summary>
/// Quest whose Description passes its type name and points to Loca.Text.
/// </summary>
public class NegativePointsQuest : Quest {
    public int points;

    public override string Description {
        get {
            return Loca.Text(GetType().ToString(), points);
        }
    }
}
