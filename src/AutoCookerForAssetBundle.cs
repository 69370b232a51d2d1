/*
 * Pairs a UI Image with a sprite name string; nothing here loads the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

    [System.Serializable]
    public class AutoCookerForAssetBundle
    {
        public Image autoCookerUI_Image;

        public string autoCookerSpriteName;
}
