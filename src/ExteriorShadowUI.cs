/*
 * Groups shadow sprites and UI images, serialized so Unity's inspector can set both arrays.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ExteriorShadowUI
{
	public Sprite[] updatedShadowSprite;
	public Image[] shadowImage;
}
