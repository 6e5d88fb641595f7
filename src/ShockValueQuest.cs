/// <summary>
/// Quest whose Description passes its type name, waves and shockValue to Loca.Text.
/// </summary>
public class ShockValueQuest : Quest {
    public int waves;
    public int shockValue;

    public override string Description {
        get {
            return Loca.Text(GetType().ToString(), waves, shockValue);
        }
    }
}
