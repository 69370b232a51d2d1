/// <summary>
/// SCALE is the only animation ButtonAnimator tests for.
/// </summary>
public enum AnimationType
{
	SCALE
}
