/*
 * Static helpers, including one that builds and executes an image load request for a URL, passing
 * the texture by reference.
 */
using UnityEngine;

namespace Miveria
{
	public class Utils
	{
		public Utils ()
		{
		}

		public static void LoadImgToTexture (string img_url, ref Texture2D texture) {
			ImgLoadRequest request = new ImgLoadRequest(img_url, ref texture);
			request.Execute();
		}

		public static string EncodePassword (string plain_text) {
			return plain_text;
		}
	}
}
