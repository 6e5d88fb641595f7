/// <summary>
/// Quest whose Description passes its plops and the type's own Loca text.
/// </summary>
public class PlopTypeShockQuest : Quest {
    public int plops;
    public PlopType type;

    public override string Description {
        get {
            return Loca.Text(GetType().ToString(), plops, Loca.Text(type.ToString()));
        }
    }
}
