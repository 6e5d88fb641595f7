/// <summary>
/// A PlatformController subclass that overrides and adds nothing.
/// </summary>
public class IosController : PlatformController
{
}
