/*
 * Serializable container pairing an array of sprites with string names.
 */
using UnityEngine;

[System.Serializable]
public class ColaSprites
{
    public Sprite[] sprites;
    public string[] spriteName;
}
