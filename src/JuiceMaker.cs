using UnityEngine;

/// <summary>
/// The six blenders of Bubble Tea street (city 10). A tap on a fruit starts the blender of that
/// fruit (BubbleTeaKitchenManager.StartBlender) while it is ready; its juice, once made, is dragged
/// onto a glass or into the bin, and that makes the blender ready again and shows it empty.
/// Index i of both arrays is blender i, the ID of the JuiceDetails on the juice's parent.
/// </summary>
public class JuiceMaker : MonoBehaviour
{
    public static JuiceMaker instance;

    public Blender[] juiceMakers;

    /// <summary>
    /// Whether each blender can be started: true while it is empty, false from its start until its
    /// juice has been used.
    /// </summary>
    public bool[] isjuiceMakersReady;

    [System.Serializable]
    public class Blender
    {
        /// <summary>
        /// The juice the player drags; its parent carries the blender's JuiceDetails.
        /// </summary>
        public GameObject juiceMakerJuice;

        /// <summary>
        /// The blender shown empty.
        /// </summary>
        public GameObject juiceMakerJuiceEmpty;

        /// <summary>
        /// The fruit picked into the blender, shown while it blends.
        /// </summary>
        public GameObject paritcledrag;
    }

    private void Awake()
    {
        instance = this;

        // Every blender starts empty, so every one can be started.
        isjuiceMakersReady = new bool[juiceMakers.Length];
        for (int i = 0; i < isjuiceMakersReady.Length; i++)
        {
            isjuiceMakersReady[i] = true;
        }
    }
}
