/*
 * Serializable holder for one array of GameObjects, editable in the inspector.
 */
using UnityEngine;
[System.Serializable]
public class IngredientChunk
{
    public GameObject[] obj;
}
