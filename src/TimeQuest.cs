/// <summary>
/// Quest whose Description passes its type name and time to Loca.Text.
/// </summary>
public class TimeQuest : Quest {
    public int time;

    public override string Description {
        get {
            return Loca.Text(GetType().ToString(), time);
        }
    }
}
