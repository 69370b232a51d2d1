/*
 * Holds one friend entry with its attribute map, registration status and linked user, and lazily
 * builds a 128x128 avatar texture whose image is requested from the "picture_url" attribute when
 * that key exists.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Miveria
{
	public class PBFriend {
		public PBFriend () {
			attrs = new Dictionary<string, string>();
		}

		// PLBFriend type

		public string mode;

		// PLBFriend identity

		public string id;
		public Dictionary<string, string> attrs;

		// Miveria specific

		public PBFriendStatus status = PBFriendStatus.UNREGISTERED;

		// Miveria system

		public PBUser user;

		// Avatar

		public string src;
		public Texture2D picture;
		public void LoadPicture () {
			if (picture != null) {
				return;
			}

			// The placeholder texture is assigned before any load, so later calls return early
			// even when no URL was found.
			picture = new Texture2D (128, 128);
			
			string profile_pic = null;
			if (attrs.ContainsKey ("picture_url")) {
				attrs.TryGetValue ("picture_url", out profile_pic); 
			}

			if (profile_pic != null) {
				Utils.LoadImgToTexture (profile_pic, ref picture);
			}
		}
	}
}
