/// <summary>
/// Quest whose Description passes its type name, waves and minShockValue to Loca.Text.
/// </summary>
public class ShockwaveQuest : Quest {
    public int waves;
    public int minShockValue;

    public override string Description {
        get {
            return Loca.Text(GetType().ToString(), waves, minShockValue);
        }
    }
}
