/*
 * Pairs a name string with a Sprite; the constructor sets both, and the properties read and
 * overwrite each field directly, with no validation.
 */
using UnityEngine;

public class SpriteAsset
{
    private string spriteName;
    private Sprite spriteImage;

    public SpriteAsset(string spriteName, Sprite sprite)
    {
        this.spriteName = spriteName;
        this.spriteImage = sprite;
    }

    public string SpriteName
    {
        get
        {
            return spriteName;
        }

        set
        {
            spriteName = value;
        }
    }

    public Sprite SpriteImage
    {
        get
        {
            return spriteImage;
        }

        set
        {
            spriteImage = value;
        }
    }
}
