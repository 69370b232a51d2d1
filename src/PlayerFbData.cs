/// <summary>
/// A Facebook friend on the career screen: the level the friend reached and the friend's picture.
/// </summary>
public class PlayerFbData
{
    public int levelReached;
    public string profilePicUrl;
}
