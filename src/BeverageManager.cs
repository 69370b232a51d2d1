using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a kitchen's main-beverage dispensers. colaDispencer[i] is the glass under dispenser i (it
/// carries BeverageDispenser with ID i, ProductDetails and a SpriteRenderer), its parent is the
/// dispenser, and this manager sits two levels up. While a glass pours it is hidden and cannot be
/// picked up; colaDrop[i] is the pouring stream the kitchen shows. When the fill time is over the
/// glass shows, takes taps and the stream is hidden. A delivered glass pours again straight away.
/// </summary>
public class BeverageManager : MonoBehaviour
{
    public static BeverageManager instance;

    public GameObject[] colaDispencer;
    public GameObject[] colaDrop;
    /// <summary>
    /// Steam over each glass; the kitchens show it on full coffee glasses.
    /// </summary>
    public GameObject[] steamParticle;

    /// <summary>
    /// Seconds a glass takes to fill.
    /// </summary>
    public float fillTime = 3f;

    Vector3[] glassPosition;
    Coroutine[] filling;

    void Awake()
    {
        instance = this;
        glassPosition = new Vector3[colaDispencer.Length];
        filling = new Coroutine[colaDispencer.Length];
        for (int i = 0; i < colaDispencer.Length; i++)
        {
            if (colaDispencer[i] != null)
                glassPosition[i] = colaDispencer[i].transform.position;
        }
    }

    /// <summary>
    /// Makes dispenser i the main-beverage dispenser of this kitchen: it is shown and its glass
    /// remembers where it stands.
    /// </summary>
    public void SetMainBeverageDispenser(int i)
    {
        colaDispencer[i].transform.parent.gameObject.SetActive(true);
        glassPosition[i] = colaDispencer[i].transform.position;
    }

    /// <summary>
    /// Starts pouring into glass i.
    /// </summary>
    public void StartNow(int i)
    {
        if (filling[i] != null)
            StopCoroutine(filling[i]);

        GameObject glass = colaDispencer[i];
        glass.SetActive(true);
        glass.transform.position = glassPosition[i];
        glass.GetComponent<SpriteRenderer>().enabled = false;
        SetGlassCollider(glass, false);
        if (steamParticle != null && i < steamParticle.Length && steamParticle[i] != null)
            steamParticle[i].SetActive(false);

        filling[i] = StartCoroutine(Fill(i));
    }

    /// <summary>
    /// Starts pouring the dispenser the beverage names (BeverageType.COFFEE is dispenser 0; its glass carries the
    /// coffee's product id, 4).
    /// </summary>
    public void StartNow(BeverageType beverage)
    {
        int i = (int)beverage;
        if (colaDrop != null && i < colaDrop.Length && colaDrop[i] != null)
            colaDrop[i].SetActive(true);
        StartNow(i);
    }

    IEnumerator Fill(int i)
    {
        if (MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.InGameState)
            SoundManager.instance.PlaySFX(SoundState.SFX_BEVERAGE_POURING);

        yield return new WaitForSeconds(fillTime);

        GameObject glass = colaDispencer[i];
        glass.GetComponent<SpriteRenderer>().enabled = true;
        SetGlassCollider(glass, true);
        if (colaDrop != null && i < colaDrop.Length && colaDrop[i] != null)
            colaDrop[i].SetActive(false);

        if (MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.InGameState)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BEVERAGE_POURING_FINISH);
            SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
        }
        // the tutorial's coffee is ready: its next step asks for it to be handed over
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.customerWantsCoffeeMsg)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.customerWantsCoffeeMsg);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
        }
        filling[i] = null;
    }

    /// <summary>
    /// Glass id was delivered (or thrown away): it goes back under its dispenser empty and pours
    /// again.
    /// </summary>
    public void ResetAfterRightDelivery(int id)
    {
        if (colaDrop != null && id < colaDrop.Length && colaDrop[id] != null)
            colaDrop[id].SetActive(true);
        StartNow(id);
    }

    static void SetGlassCollider(GameObject glass, bool on)
    {
        BoxCollider box = glass.GetComponent<BoxCollider>();
        if (box != null)
            box.enabled = on;
    }
}
