/// <summary>
/// Quest whose Description passes its type name and plops to Loca.Text.
/// </summary>
public class PlopTapQuest : Quest {
    public int plops;

    public override string Description {
        get {
            return Loca.Text(GetType().ToString(), plops);
        }
    }
}
