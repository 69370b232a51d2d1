/*
 * Sets up the taco kitchen for the current level and city. Start records each unlock reached so
 * far in Global, then shows the stations, slabs and plates that each appliance's upgrade level
 * allows. Every lookup goes through UpgradeManager's per-city tables, indexed by Global.cityID,
 * with a fixed slot for each item; appliance slot 3 sets the slab count. A tap flags the chips
 * maker or the rice cooker, and TakeFlaggedStation hands that station to the caller and starts
 * StationReady. StationReady waits for the batch, then fills the chips plates or clears the rice
 * pot, moving the tutorial on along the way.
 */
using System.Collections;
using UnityEngine;
using Facebook.Unity;
using Firebase.Analytics;
using Firebase;
using Firebase.Messaging;

public partial class TacoKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance; it starts at -1, below the first slab
    /// index of 0.
    /// </summary>
    public static int selectedSlab = -1;

    /// <summary>
    /// Set in Awake because Unity runs the Awake of every active object in a scene before any
    /// Start, so other scripts can use instance from their own Start.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Shows the kitchen for the level being played, then picks the item sprites by upgrade level.
    /// </summary>
    void Start()
    {
        CheckForItemUnlocking(Global.levelNumber);
        ChangeItemSpriteAccordingToUpgradeLevel();
    }

    /// <summary>
    /// Each check compares the level with the item's unlock level in the current city's table. The
    /// first time that level is reached, it sets the Global flag to 1 and adds one to
    /// totalNumberOfItemsUnlocked; the flag test stops a repeat call from counting an item twice.
    /// Example: with an unlock level of 5, level 4 changes nothing, level 5 sets the flag and
    /// counts 1, and level 6 finds the flag already at 1. The appliance unlocks come before the
    /// display blocks below, so an appliance reached on this level is shown at once.
    /// </summary>
    public void CheckForItemUnlocking(int levelNo)
    {
        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].unlockLevel
              && Global.TacoFlanUnlocked == 0)
        {
            Global.TacoFlanUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].unlockLevel
       && Global.TacoPlainTortillaUnlocked == 0)
        {
            Global.TacoPlainTortillaUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].unlockLevel
       && Global.TacoGuacamoleUnlocked == 0)
        {
            Global.TacoGuacamoleUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].unlockLevel
         && Global.TacoCheeseUnlocked == 0)
        {
            Global.TacoCheeseUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].unlockLevel
       && Global.TacoSalsaUnlocked == 0)
        {
            Global.TacoSalsaUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].unlockLevel
      && Global.TacoMexicanRiceUnlocked == 0)
        {
            Global.TacoMexicanRiceUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].unlockLevel
       && Global.TacoEmpanadaUnlocked == 0)
        {
            Global.TacoEmpanadaUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].unlockLevel
       && Global.TacoRefriedBeansUnlocked == 0)
        {
            Global.TacoRefriedBeansUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        // This runs after flan's own unlock above, so flan reached on this level shows its tray,
        // but only while its count is above zero; otherwise the tray is hidden even when flan is
        // unlocked.
        if (Global.TacoFlanUnlocked != 0 && Global.TacoFlanCount > 0)
        {
            flanTray.enabled = true;
        }
        else
        {
            flanTray.enabled = false;
        }
        if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].unlockLevel
                && Global.TacoHardShellTacoMakerUnlocked == 0)
        {
            Global.TacoHardShellTacoMakerUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

       
        if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].unlockLevel
              && Global.TacoChipsMakerUnlocked == 0)
        {
            Global.TacoChipsMakerUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].unlockLevel
             && Global.TacoBowlMakerUnlocked == 0)
        {
            Global.TacoBowlMakerUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].unlockLevel
             && Global.TacoMexicanaRiceMakerUnlocked == 0)
        {
            Global.TacoMexicanaRiceMakerUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].unlockLevel
         && Global.TacoEmpanadaOvenUnlocked == 0)
        {
            Global.TacoEmpanadaOvenUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        if (levelNo >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].unlockLevel
               && Global.TacoTableTopPlatesUnlocked == 0)
        {
            Global.TacoTableTopPlatesUnlocked = 1;
            Global.totalNumberOfItemsUnlocked++;
        }

        // Appliance slot 3 has no unlock check here; its capacity at the current upgrade level is
        // the number of open slabs. Example: capacity {2, 3, 4} at upgrade level 1 hides the locks
        // of slabs 0 to 2 and shows those slabs. Slabs past that count are left as they are.
        ApplianceUpgrade tempApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
        int upgradeLevel = tempApplianceUpgrade.upgradeLevel;
        int noOfSlab = tempApplianceUpgrade.capacity[upgradeLevel];
        for (int i = 0; i < noOfSlab; i++)
        {
            slabLock[i].gameObject.SetActive(false);
            slab[i].gameObject.SetActive(true);
        }

        if (Global.TacoTableTopPlatesUnlocked != 0)
        {
            int maxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;
            ingredient_Plate_Chunk.SetActive(true);
            // Both plate chunk children take the same sprite, picked by the plates' upgrade level,
            // so tabletop_PlateChunk_SpriteDetails needs an entry for every level.
            ingredient_Plate_Chunk.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = tabletop_PlateChunk_SpriteDetails[maxLevel].sprite;
            ingredient_Plate_Chunk.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = tabletop_PlateChunk_SpriteDetails[maxLevel].sprite;
        }

        if (Global.TacoChipsMakerUnlocked != 0)
        {
            int upgradeLevelForChipsMakerAppliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
            noOfSlab = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].capacity[upgradeLevelForChipsMakerAppliance];
            // There is one chips maker object per upgrade level, and only the one for the current
            // level is switched on; the capacity at that level sets how many chips plates appear.
            appliance_ChipsMaker[upgradeLevelForChipsMakerAppliance].SetActive(true);
            for (int i = 0; i < noOfSlab; i++)
            {
                chips_Appatizer_Plates[i].SetActive(true);
            }
        }

        if (Global.TacoMexicanaRiceMakerUnlocked != 0)
        {
            int upgradeLevelForMexicanaRiceMakerAppliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel;
            noOfSlab = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].capacity[upgradeLevelForMexicanaRiceMakerAppliance];
            // As with the chips maker, the object shown is the one at the current upgrade level.
            appliance_MexicanaRiceMaker[upgradeLevelForMexicanaRiceMakerAppliance].SetActive(true);
        }

        if (Global.TacoBowlMakerUnlocked != 0)
        {
            int upgradeLevelfor_BowlTacoMaker = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
            noOfSlab = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].capacity[upgradeLevelfor_BowlTacoMaker];
            // Bowl makers and hard shell fryers are counted rather than picked: the first entries,
            // up to the capacity, are shown.
            for (int i = 0; i < noOfSlab; i++)
            {
                appliance_BowlTacoMaker[i].SetActive(true);
            }
        }

        if (Global.TacoHardShellTacoMakerUnlocked != 0)
        {
            int upgradeLevelFor_HardShellTacoMakerAppliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
            noOfSlab = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].capacity[upgradeLevelFor_HardShellTacoMakerAppliance];
            for (int i = 0; i < noOfSlab; i++)
            {
                appliance_HardShellTacoMaker[i].SetActive(true);
                // Each fryer shown gets the sprite for the current upgrade level on its Taco_Fryer
                // child, so all the fryers look alike.
                appliance_HardShellTacoMaker[i].transform.Find("Taco_Fryer").gameObject.GetComponent<SpriteRenderer>().sprite = appliance_HardShellTacoMaker_SpriteDetails[upgradeLevelFor_HardShellTacoMakerAppliance].sprite;
            }
        }
    }

    /// <summary>
    /// The station that a tap has just flagged, for PotatoWedgesManager to start: the chips maker or the rice cooker shown at
    /// its upgrade level (null for none); the flags are taken. A station that starts a batch is watched until it is ready.
    /// </summary>
    public PotatoWedgesManager TakeFlaggedStation()
    {
        bool chips = startChipsMaker;
        // The chips flag wins when both flags are set, then the rice flag; any other case,
        // including only startEmpanadaOven being set, gives null.
        GameObject[] stations = chips ? appliance_ChipsMaker : startMexicanRiceCooker ? appliance_MexicanaRiceMaker : null;
        // All three flags are cleared before the null check, so each tap is used once, even one
        // that yields no station.
        startChipsMaker = startMexicanRiceCooker = startEmpanadaOven = false;
        if (stations == null)
        {
            return null;
        }
        // The station is the object at the appliance's current upgrade level (slot 1 for chips, 6
        // for rice), the same one CheckForItemUnlocking switched on.
        PotatoWedgesManager station = stations[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[chips ? 1 : 6].upgradeLevel].GetComponent<PotatoWedgesManager>();
        // A station already preparing or ready is returned without a second watcher, so a tap
        // during cooking starts no extra coroutine.
        if (!station.isPreparing && !station.isReady)
        {
            StartCoroutine(StationReady(station, chips));
        }
        return station;
    }

    /// <summary>
    /// A batch ready: the chips go onto the chips plates the maker serves (131 on each), and the maker is free again; the rice
    /// waits in its pot until it is put on a plate or thrown away. The tutorial's waiting step moves on.
    /// </summary>
    IEnumerator StationReady(PotatoWedgesManager station, bool chips)
    {
        // The condition is checked once a frame until the station reports its batch done.
        yield return new WaitUntil(() => station.isReady);
        if (chips)
        {
            ApplianceUpgrade maker = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
            // The capacity is read once the batch is ready, so the plates filled match the ones
            // CheckForItemUnlocking shows for that level.
            for (int i = 0; i < maker.capacity[maker.upgradeLevel]; i++)
            {
                Transform nachos = chips_Appatizer_Plates[i].transform.Find("NachoItem");
                nachos.gameObject.SetActive(true);
                nachos.GetComponent<ProductManager>().SetPlateItemsForTacoStreet(131);
            }
            // The maker is reset only after every plate is filled, unlike the rice station below,
            // which keeps its ready state.
            station.ResetAfterRightDelivery();
            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WaitForChipsToCook && OnBoarding.instance.onBoardingPlaying)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WaitForChipsToCook);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.AddGuacamoleOnChips);
            }
            yield break;
        }
        // The rice branch runs only after the batch is ready; the tutorial moves from the cooker
        // tap to the plates step.
        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnRiceCookerToStartCooking && OnBoarding.instance.onBoardingPlaying)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnRiceCookerToStartCooking);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnPlates2);
        }
        // The pot is hidden only after isReady goes false again, that is, once whatever takes the
        // rice off the station has cleared the flag.
        yield return new WaitWhile(() => station.isReady);
        station.appetizer.SetActive(false);
    }

    /// <summary>
    /// Static, so every instance shares one value; it starts false.
    /// </summary>
    public static bool ingredientSetOnPlate = false;

    /// <summary>
    /// Static and writable, so a change is seen by every reader; a lookup needs an index from 0 to
    /// 2.
    /// </summary>
    public static float[] increaseWaitingTime = new float[3] { 0, 10, 15 };

    /// <summary>
    /// Only passes the call on, so MissionSystemManager.instance must already be set when it runs.
    /// </summary>
    public void Serve3dishesWithGlucamolein5secondsInTaco()
    {
        MissionSystemManager.instance.Serve3dishesWithGlucamolein5secondsinTaco();
    }

    /// <summary>
    /// Passes the call to a mission method with a different name on the same singleton.
    /// </summary>
    public void CheckNoOfCustomerServed7InSeconds()
    {
        MissionSystemManager.instance.Serve4CustomerIn7SecondsTaco();
    }
}
