/// <summary>
/// Quest whose Description passes plops and minPoints to Loca.Text.
/// </summary>
public class SinglePlopQuest : Quest {
    public int plops;
    public int minPoints;

    public override string Description {
        get {
            return Loca.Text(GetType().ToString(), plops, minPoints);
        }
    }
}
