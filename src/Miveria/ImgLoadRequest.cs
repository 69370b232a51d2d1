using UnityEngine;

namespace Miveria
{
    /// <summary>
    /// Downloads an image and loads it into the given texture; on an error the texture is left as
    /// it was.
    /// </summary>
    public class ImgLoadRequest
    {
        string img_url;
        Texture2D texture;

        public ImgLoadRequest(string img_url, ref Texture2D texture)
        {
            this.img_url = img_url;
            this.texture = texture;
        }

        public void Execute()
        {
            WWW www = new WWW(img_url);
            if (string.IsNullOrEmpty(www.error))
            {
                www.LoadImageIntoTexture(texture);
            }
        }
    }
}
