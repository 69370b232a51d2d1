using UnityEngine.UI;

/// <summary>
/// The friends' pictures on the career screen's level bar, one slot per level.
/// </summary>
[System.Serializable]
public class FbFriendUI
{
    public RawImage[] profilePics;
}
