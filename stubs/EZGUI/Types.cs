// Stand-in for the EZ GUI asset's types that its interfaces and delegates name; none is used beyond
// its name.
public interface IEZDragDrop
{
}

public interface IKeyFocusable
{
}

public struct EZDragDropParams
{
}

public class CSpriteFrame
{
}

public class TextureAnim
{
}

public class SpriteRoot
{
    public enum ANCHOR_METHOD
    {
    }
}
