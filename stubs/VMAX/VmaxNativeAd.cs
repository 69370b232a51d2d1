// Stands in for the VMAX ad SDK's native ad object; the game only names it in IResponseParser.
/// <summary>
/// One native ad. No member is called.
/// </summary>
public class VmaxNativeAd
{
}
