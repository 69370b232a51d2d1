// Stands in for the VMAX ad SDK's plugin object; the game only names it in IResponseParser.
/// <summary>
/// The ad plugin instance a native ad response belongs to. No member is called.
/// </summary>
public class VMAXPlugin
{
}
