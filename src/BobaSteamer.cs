using UnityEngine;

/// <summary>
/// The boba steamer of Bubble Tea street (city 10). It holds the steamer's parts; the kitchen
/// (BubbleTeaKitchenManager) runs it: a tap-and-hold, or the auto cooker, steams batch after batch,
/// each batch lighting the green lights one by one and then filling the first empty boba slot.
/// </summary>
public class BobaSteamer : MonoBehaviour
{
    public static BobaSteamer instance;

    /// <summary>
    /// The three boba slots. A slot is active while a steamed boba waits in it; its name carries
    /// the slot number (1 to 3) that the kitchen reads when the boba is dragged away.
    /// </summary>
    public GameObject[] boba;

    /// <summary>
    /// The five progress lights of the steamer.
    /// </summary>
    public GameObject[] greenlight;

    /// <summary>
    /// The steam shown while the steamer works.
    /// </summary>
    public ParticleSystem bobasteamparticle;

    /// <summary>
    /// The switch shown in its off position while the steamer is not held.
    /// </summary>
    public GameObject bobaSteamerSwitchOFF;

    /// <summary>
    /// The sprite of a boba while it is dragged to a glass.
    /// </summary>
    public Sprite bobaPicker;

    private void Awake()
    {
        instance = this;
    }
}
