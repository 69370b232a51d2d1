/*
 * Copies the sprite name from this object's SpriteRenderer, or else its UI Image, into spriteName;
 * with neither component the old value stays, and OnClearSpriteName empties it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteBundle : MonoBehaviour
{
    public string spriteName;

    public void OnGetSpriteName()
    {
        string newSpriteName = null;
        if (GetComponent<SpriteRenderer>())
        {
            newSpriteName = this.GetComponent<SpriteRenderer>().sprite.name;
        }
        else if (GetComponent<Image>())
        {
            newSpriteName = this.GetComponent<Image>().sprite.name;
        }
        if (newSpriteName != null)
        {
            spriteName = newSpriteName;
        }
    }

    public void OnClearSpriteName()
    {
        spriteName = string.Empty;
    }
}
