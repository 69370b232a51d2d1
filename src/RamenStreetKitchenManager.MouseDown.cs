/*
 * Handles one pointer press in the kitchen scene. It casts a physics ray from the pointer and acts
 * on the name of the nearest collider hit, after early checks that drop presses while the result
 * screen or a background overlay is showing, close an open refill popup, and allow only coin bags
 * while entry is blocked. With nothing held, a press starts an appliance, fills a pan or a bowl
 * slab, collects a coin bag, serves to a customer, or picks up an item by cloning a picker prefab
 * or grabbing the hit object. The held object then gets its sprite and sorting orders. The fields
 * written here (selectedObject, itemSelected, isItemSelected, canMatchWithCustomers,
 * mousePositionPressed, moved, scaleX, scaleY, destinationPos) keep the pick-up state after the
 * call ends.
 */
using UnityEngine;
using DG.Tweening;
using System.Linq;

public partial class RamenStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Runs top to bottom once per call and decides what to do almost entirely from the hit
    /// collider's GameObject name, so renaming scene objects or prefabs changes behaviour here.
    /// Every pick-up, appliance and serve branch sits under a selectedObject == null test. A press
    /// made while something is already held skips all of them and only re-applies the held object's
    /// sprite and sorting orders near the end.
    /// </summary>
    public void OnMouseDownCustom()
    {
        // Both sound flags are cleared first. Every press, including one that returns early below,
        // therefore starts with them off.
        playPlatePutDownSound = false;
        shouldPlaySFX = false;

        // This check comes before Global.isTapped is set. A press while the result screen is
        // active leaves nothing behind except the two cleared sound flags.
        if (resultScreen.activeSelf) //This is only so that the tapping before game ends can be avoided
        {
            return;
        }
        // Only while onboarding is playing and the hourglass is inactive is the hourglass moved to
        // the pressed point. It is placed 0.8 world units higher, with z forced to 0 so it stays
        // on the 2D plane.
        if (!OnBoarding.instance.hourGlassObject.activeSelf && OnBoarding.instance.onBoardingPlaying)
        {
            Vector3 mousePositionPressed = Vector3.zero;
            // Input.mousePosition is converted as it comes from Unity, with its z of 0, so only
            // the x and y of the result are used below.
            mousePositionPressed = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            OnBoarding.instance.hourGlassObject.transform.position = new Vector3(mousePositionPressed.x, mousePositionPressed.y + 0.8f, 0);
        }

        // Set for every press that gets past the result-screen check, even if a later check
        // returns before anything else happens.
        Global.isTapped = true;
        GameObject tempMatchingCustomer = null;
        GameObject tempMatchingProduct = null;
        GameObject tempMatchingIngredient = null;

        // Physics.Raycast reports only the nearest 3D collider on the ray. If nothing is hit, the
        // whole name dispatch is skipped and only the held-object sorting, the end-of-press flag
        // reset and DisablePlateParticle run.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            // The refill flag is only raised here, outside onboarding, and handling carries on.
            // The same press can still reach the popup, overlay and coin checks below.
            if (hit.collider.gameObject.name.Equals("RefillMochiButton") && !OnBoarding.instance.onBoardingPlaying)
            {
                isRefillButtonPressed = true;
            }
            // A hit on the background overlay ends the press at once, before the popup close, the
            // coin-only check, the sorting steps and DisablePlateParticle. Nothing behind the
            // overlay reacts to the tap.
            if(hit.collider.gameObject.name.Equals("BG Overlay"))
            {
                return;
            }
            // Any hit other than the popup itself closes an open refill popup through the
            // not-purchased path. The press is then handled normally, so a tap outside the popup
            // can both close it and act on what was hit.
            if (!hit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
            {
                InGameState.instance.DisableRefillPopupNotPurchased();
            }
            // While GameManager.canGoInside is false, only coin bags respond. Any other hit
            // returns here, after the refill flag and popup steps above have already run.
            if (!GameManager.canGoInside)
            {
                if (!hit.collider.gameObject.name.Equals("Coin_Gold"))
                    return;
            }
            // These pick/drop sounds play on any touch of a gyoza or takoyaki plate outside
            // onboarding. They fire before, and whether or not, the plate is actually picked up
            // further down, for example even when a held object blocks the pick-up.
            if (hit.collider.gameObject.name.Equals("Gyoza_Plate") && !OnBoarding.instance.onBoardingPlaying)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_GYOZA_PICK_DROP);
            }
            if (hit.collider.gameObject.name.Equals("Takoyaki_Plate") && !OnBoarding.instance.onBoardingPlaying)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_GYOZA_PICK_DROP);
            }

            // All appliance, coin, pick-up and serve handling requires an empty hand. With
            // something already held, the press goes straight to the sprite and sorting steps
            // after this block.
            if (selectedObject == null)
            {
                #region KITCHEN APPLIANCE INPUTS
                // Oven taps are accepted outside onboarding, or during it only at the gyoza pan
                // intro step. At that step the guide then advances to the waiting step.
                if (hit.collider.gameObject.name.Equals("Gyoza_Oven"))
                {
                    // start oven
                    if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.gyozaPanIntro)
                    {
                        // Only a flag is raised here; the cooking itself is not started in this
                        // method.
                        startGyozaOven = true;
                        // onBoardingPlaying is tested again because currentBoardingID can still
                        // equal gyozaPanIntro when onboarding is off. Without this test a normal
                        // tap could hide and show guide steps.
                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.gyozaPanIntro && OnBoarding.instance.onBoardingPlaying)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.gyozaPanIntro);
                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.waitForGyozaPanToCook);
                        }
                        // Called on every accepted oven tap, whether or not a guide step changed.
                        PotatoWedgesManager.instance.StartNow();
                    }

                }
                else if (hit.collider.gameObject.name.Equals("Takoyaki_Maker"))
                {
                    // start fryer
                    if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.takoyakiIntro)
                    {
                        // The fryer uses the same gating as the oven. Its flag is raised, and at
                        // the takoyaki intro step the guide moves on to waiting for the takoyaki
                        // to cook.
                        startTakoyakiFryer = true;
                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.takoyakiIntro && OnBoarding.instance.onBoardingPlaying)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.takoyakiIntro);
                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.waitForTakoyakiToCook);
                        }
                        startTakoyakiFryer = true;
                        // As with the oven, StartNow is called for every accepted fryer tap.
                        PotatoWedgesManager.instance.StartNow();
                    }

                }
                else if (hit.collider.gameObject.name.Equals("NoodlesRaw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
                {
                    // start frying
                    if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnNoodles)
                    {
                        // Raw noodles match on "NoodlesRaw_" plus the noodle ingredient's upgrade
                        // level: at level 2 only a collider named "NoodlesRaw_2" responds. How
                        // many pans to scan comes from appliance upgrade 0's capacity array at its
                        // current level.
                        ApplianceUpgrade tempUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
                        int tempCountApplianceCapacity = tempUpgrade.capacity[tempUpgrade.upgradeLevel];
                        // Cleared here, but wrongDelivery is set back to true at the end of every
                        // press that gets that far.
                        wrongDelivery = false;
                        // The tap sound plays before the pan search, so it is heard even when
                        // every pan is busy and no noodles are placed.
                        SoundManager.instance.PlaySFX(SoundState.SFX_NOODLES_TAP);
                        // Scans pans in index order up to the capacity; with capacity 3 only
                        // fryingPan[0] to fryingPan[2] are checked, even if later pans are active.
                        // fryingPan must hold at least that many entries.
                        for (int i = 0; i < tempCountApplianceCapacity; i++)
                        {
                            // Inactive pans within the capacity are skipped rather than stopping
                            // the scan.
                            if (fryingPan[i].gameObject.activeSelf)
                            {
                                FryingPanDetails tempFryingPanDetail = fryingPan[i].GetComponent<FryingPanDetails>();
                                // A pan takes noodles only when it is both empty and unlocked. The
                                // first such pan wins, and the break after it limits each tap to
                                // filling one pan.
                                if (tempFryingPanDetail.IsEmpty && tempFryingPanDetail.IsUnlocked)
                                {
                                    // The pan is marked non-empty before it starts, so the next
                                    // tap skips it and fills the following free pan.
                                    tempFryingPanDetail.IsEmpty = false;
                                    tempFryingPanDetail.enabled = true;
                                    tempFryingPanDetail.startNow();
                                    fryingPan[i].GetChild(0).gameObject.SetActive(true);
                                    // The pan's first child is renamed to tag its state by name.
                                    // The "Noodles_Cooked" and "Noodles_Burnt" names are what the
                                    // drag branches further down look for.
                                    fryingPan[i].GetChild(0).gameObject.name = "Noodles_Cooking";
                                    // The raw sprite index is the noodle upgrade level, so
                                    // noodlesSpritesRaw needs an entry for every level the upgrade
                                    // can reach.
                                    fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = noodlesSpritesRaw[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel];
                                    // This sits inside the fill step, so the guide only advances
                                    // when a pan actually received noodles.
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnNoodles && OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnNoodles);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.waitForNoodlesToBoil);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region COINS2 COLLECTION
                else if (hit.collider.gameObject.name.Equals("Coin_Gold"))
                {
                    // A coin bag's parent transform links it to a customer place. The payout loop
                    // below compares against that parent, and the C1/C2/C3 checks use its name.
                    Transform placeTransform = hit.collider.gameObject.transform.parent;
                    GameObject tempCoinBag = hit.collider.gameObject;
                    CoinValue tempCoinValue = tempCoinBag.GetComponent<CoinValue>();
                    GenerateCollectableCoins.instance.isMenuHUD = false;
                    if (tempCoinBag.transform.parent.transform.name.Equals("C1"))
                    {
                        // Parents named C1, C2 and C3 each spawn 10 flying coin icons from the bag
                        // toward targetPosForCollectable. A bag under any other parent spawns
                        // none, but still plays the pick sound and can still pay out.
                        GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                    }
                    if (tempCoinBag.transform.parent.transform.name.Equals("C2"))
                    {
                        GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                    }
                    if (tempCoinBag.transform.parent.transform.name.Equals("C3"))
                    {
                        GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                    }
                    // The pick sound plays before the place search, so it is heard even when no
                    // place matches.
                    SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);

                    // Only the place whose PlaceTransform is this bag's parent pays out. If none
                    // matches, coins and XP are not added and the bag stays active, though the
                    // animation and sound have already played.
                    for (int placeID = 0; placeID < CustomerSpawnHandler.instance.placeDetails.Count; placeID++)
                    {
                        if (CustomerSpawnHandler.instance.placeDetails[placeID].PlaceTransform == placeTransform)
                        {
                            // The bag's own amount goes into the collected coins. Its XP is added
                            // both to PX and to the running XP total, and the level is then
                            // recalculated from the new PX.
                            GameManager.coinsCollected += tempCoinValue.amount;

                            PlayerExperience.PX += tempCoinValue.XP;
                            Global.totalXPEarned += tempCoinValue.XP;
                            PlayerExperience.CalculatePlayerExperience();
                            // The place is freed and its customer is marked as paid. The customer
                            // index is read from the place before CustomerID is cleared to -1 a
                            // few lines down, so this order must be kept.
                            CustomerSpawnHandler.instance.placeDetails[placeID].IsBusy = false;
                            CustomerSpawnHandler.instance.placeDetails[placeID].PlaceTransform = placeTransform;
                            CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[placeID].CustomerID]
                                .IsCoinCollected = true;
                            // The bag's amount is reset to 0 and placeID to -1 before it is
                            // hidden, detaching it from the place it served.
                            tempCoinValue.amount = 0;
                            tempCoinValue.placeID = -1;
                            tempCoinBag.SetActive(false);
                            // The bag's first child is hidden as well if it was showing.
                            if (tempCoinBag.transform.GetChild(0).gameObject.activeSelf)
                            {
                                tempCoinBag.transform.GetChild(0).gameObject.SetActive(false);
                            }

                            // Clearing CustomerID marks the place as having no customer. The break
                            // stops at the first matching place, so duplicate places sharing a
                            // transform are not paid twice.
                            CustomerSpawnHandler.instance.placeDetails[placeID].CustomerID = -1;
                            break;
                        }
                    }
                }
                #endregion
                // The switch runs after the chain above even when an appliance or coin was tapped.
                // Only the SelectAndPut input type has a case, so any other type ignores all
                // pick-up and serve taps.
                switch (inputType)
                {
                    #region SELECTION TYPE
                    case InputType.SelectAndPut:
                        // Because && binds tighter than ||, any name containing "Bowl" qualifies
                        // outright. The Gyoza, Takoyaki and Broth Pot exclusions apply only to
                        // names containing "Plate", and those excluded objects are handled by
                        // their own branches below.
                        if (hit.collider.gameObject.name.Contains("Bowl") ||
                            hit.collider.gameObject.name.Contains("Plate") &&
                            !hit.collider.gameObject.name.Contains("Gyoza") &&
                            !hit.collider.gameObject.name.Contains("Takoyaki") &&
                            !hit.collider.gameObject.name.Contains("Broth Pot"))
                        {
                            // During onboarding, plates can be taken only at the serve-onigiri
                            // step and bowls only at the serve-ramen step.
                            if(!OnBoarding.instance.onBoardingPlaying
                                || (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveOnigiri && hit.collider.gameObject.name.Contains("Plate"))
                                || (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveRamenToCustomer && hit.collider.gameObject.name.Contains("Bowl"))
                            )
                            {
                                // The slab's first child is handed to SelectItemFromSlab, which
                                // does the actual selection.
                                SelectItemFromSlab(hit.collider.transform.GetChild(0));
                                // The bowl pick sound plays only when the slab's second child is
                                // inactive in the hierarchy. Plates never play it here.
                                if (hit.collider.gameObject.name.Contains("Bowl") && !hit.collider.transform.GetChild(1).gameObject.activeInHierarchy)
                                {
                                    SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_PLATE_PICK);
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Broth Pot"))
                        {
                            // The broth pot responds outside onboarding, or during it only at the
                            // tap-on-broth-pot step.
                            if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnBrothPot)
                            {
                                // The slab scan is bounded by appliance upgrade 1's capacity at
                                // its level. As with the pans, only the first active, empty,
                                // unlocked slab is filled and the break stops after it.
                                ApplianceUpgrade tempUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
                                int tempCount = tempUpgrade.capacity[tempUpgrade.upgradeLevel];
                                for (int i = 0; i < tempCount; i++)
                                {
                                    if (slab[i].gameObject.activeSelf)
                                    {
                                        Transform temp = slab[i].transform;
                                        // tempID is read but not used in this block.
                                        int tempID = temp.GetComponent<PlateDetails>().ID;
                                        bool tempIsEmpty = temp.GetComponent<PlateDetails>().isEmpty;
                                        bool tempIsUnlocked = temp.GetComponent<PlateDetails>().isUnlocked;
                                        if (tempIsEmpty && tempIsUnlocked)
                                        {
                                            // The slab is marked used first. Its "Item" child is
                                            // then shown, with the broth sprite chosen by
                                            // appliance upgrade 2's level, e.g. level 1 uses
                                            // ramenBowlSoupSprites[1].
                                            temp.GetComponent<PlateDetails>().isEmpty = false;
                                            temp.Find("Item").gameObject.SetActive(true);
                                            temp.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
                                            temp.Find("Item").GetComponent<SpriteRenderer>().sprite = ramenBowlSoupSprites[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
                                            // The bowl's ProductManager has canPutIngredients
                                            // switched on once broth is poured.
                                            temp.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
                                            ApplianceUpgrade t = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
                                            // productPrice rises by appliance upgrade 2's
                                            // preprationTime entry at its current level. If that
                                            // level is 1 and preprationTime[1] is 5, the bowl's
                                            // price goes up by 5.
                                            temp.Find("Item").GetComponent<ProductManager>().productPrice += t.preprationTime[t.upgradeLevel];
                                            SoundManager.instance.PlaySFX(SoundState.SFX_BROTHPOT_TAP);
                                            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnBrothPot)
                                            {
                                                // previousBoardingID records the finished step
                                                // before the guide moves on to dragging noodles.
                                                OnBoarding.instance.previousBoardingID = InGameBoardingIDs.tapOnBrothPot;
                                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnBrothPot);
                                                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dragNoodles);
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            
                        }
                        else if (hit.collider.gameObject.name.Equals("EggRolls_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
                                        hit.collider.gameObject.name.Equals("SoySauce_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel) ||
                                        hit.collider.gameObject.name.Equals("Katsu_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel) ||
                                        hit.collider.gameObject.name.Equals("BoiledEgg_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
                                        hit.collider.gameObject.name.Equals("Nori_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) ||
                                        hit.collider.gameObject.name.Equals("Onigiri_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)
                        )
                        {
                            // The outer test admits six ingredient names, each suffixed with its
                            // own ingredient upgrade level (egg rolls index 2, soy sauce 8, katsu
                            // 7, boiled egg 3, nori 5, onigiri 1). This inner chain repeats the
                            // tests to choose which picker prefab to clone.
                            if (hit.collider.gameObject.name
                                .Equals("EggRolls_" +
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2]
                                            .upgradeLevel))
                            {
                                // Egg rolls, soy sauce, katsu and boiled egg can be picked up only
                                // outside onboarding.
                                if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                                {
                                    // Shared pick-up steps: the screen point is stored with z set
                                    // to scaleOffset for later world conversion, moved is reset,
                                    // the level's picker prefab is cloned at the prefab's own
                                    // position, and the clone's starting scale goes into scaleX
                                    // and scaleY. Unlike the shop-item branches further down,
                                    // these ingredient branches leave isItemSelected and
                                    // canMatchWithCustomers untouched.
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(eggRollsPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel], eggRollsPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].transform.position,
                                        Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                                }
                            }
                            else if (hit.collider.gameObject.name
                                .Equals("SoySauce_" +
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8]
                                            .upgradeLevel))
                            {
                                if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    // The soy sauce picker index is ingredient upgrade 8's level,
                                    // so soySaucePicker needs an entry for each level.
                                    selectedObject = Instantiate(soySaucePicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel], soySaucePicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].transform.position,
                                        Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                                }

                            }
                            else if (hit.collider.gameObject.name
                                .Equals("Onigiri_" +
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1]
                                            .upgradeLevel))
                            {
                                if (selectedObject == null)
                                {
                                    // Onigiri can also be picked during onboarding at the
                                    // drag-onigiri step. Grabbing it then records that step and
                                    // moves the guide on to releasing it.
                                    if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragOnigiri)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(onigiriPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel], onigiriPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].transform.position,
                                            Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragOnigiri && OnBoarding.instance.onBoardingPlaying)
                                        {
                                            OnBoarding.instance.previousBoardingID = InGameBoardingIDs.dragOnigiri;
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragOnigiri);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.releaseOnigiri);
                                        }
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("Katsu_" +
                                                                          UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7]
                                                                              .upgradeLevel))
                            {
                                if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    // Katsu uses ingredient upgrade 7's level to choose its
                                    // picker.
                                    selectedObject = Instantiate(katsuPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel], katsuPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].transform.position,
                                        Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                                }

                            }
                            else if (hit.collider.gameObject.name
                                .Equals("BoiledEgg_" +
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3]
                                            .upgradeLevel))
                            {
                                if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    // Boiled egg uses ingredient upgrade 3's level to choose its
                                    // picker.
                                    selectedObject = Instantiate(boiledEggPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], boiledEggPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position,
                                        Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                                }
                            }
                            else if (hit.collider.gameObject.name
                                         .Equals("Nori_" + UpgradeManager
                                             .ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5]
                                             .upgradeLevel) && selectedObject == null)
                            {
                                // Nori can be picked during onboarding at the grab-nori step,
                                // which then advances the guide to placing it.
                                if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.grabNori)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(noriPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], noriPicker[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position,
                                        Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.grabNori && OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.previousBoardingID = InGameBoardingIDs.grabNori;
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.grabNori);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.placeNori);
                                    }
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals(
                            "KawaiiPlushies_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3]
                                .upgradeLevel))
                        {
                            // Shop items (plushies, chocolate sticks, kitsune mask, fan) take
                            // their level from the product upgrade table rather than the
                            // ingredient one, and are blocked during onboarding.
                            if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(kawaiiPlushiesPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel], kawaiiPlushiesPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].transform.position,
                                    Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                // Shop-item picks also arm serving. itemSelected points at the
                                // picker prefab itself rather than the clone, and that prefab is
                                // what the Customer branch passes to CheckProduct.
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = kawaiiPlushiesPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3]
                                    .upgradeLevel];
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("ChocolateSticks_" +
                                                                     UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1]
                                                                         .upgradeLevel))
                        {
                            if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                // Chocolate sticks use product upgrade index 1.
                                selectedObject = Instantiate(chocolateSticksPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel], chocolateSticksPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].transform.position,
                                    Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = chocolateSticksPicker[UpgradeManager.productUpgradePerCity[Global.cityID]
                                    .productUpgrade[1].upgradeLevel];
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals(
                            "KitsuneMask_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2]
                                .upgradeLevel))
                        {
                            if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                // The kitsune mask uses product upgrade index 2.
                                selectedObject = Instantiate(kitsuneMaskPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel], kitsuneMaskPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].transform.position,
                                    Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = kitsuneMaskPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2]
                                    .upgradeLevel];
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals(
                            "JapaneseFan_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4]
                                .upgradeLevel))
                        {
                            if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                // The fan uses product upgrade index 4.
                                selectedObject = Instantiate(japaneseFanPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel], japaneseFanPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].transform.position,
                                    Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = japaneseFanPicker[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4]
                                    .upgradeLevel];
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Noodles_Cooked"))
                        {
                            // Cooked noodles respond outside onboarding, or at the drag-noodles
                            // step.
                            if (selectedObject == null)
                            {
                                if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragNoodles)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y,
                                        scaleOffset);
                                    moved = false;
                                    // Cooked noodles are dragged as the hit object itself, not a
                                    // copy. itemPos keeps where they sat so they can be placed
                                    // back.
                                    itemPos = hit.collider.transform.position;
                                    selectedObject = hit.collider.gameObject;
                                    scaleX = hit.collider.transform.localScale.x;
                                    scaleY = hit.collider.transform.localScale.y;
                                    // The noodles jump straight to the pointer, converted with z
                                    // set to scaleOffset.
                                    selectedObject.transform.position =
                                        Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                    // selectedObject is the hit object here, so both parts of this
                                    // test refer to the same parent. isIngredientInHand is set
                                    // only if that parent carries FryingPanDetails.
                                    if (selectedObject.transform.parent != null &&
                                        hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                    {
                                        hit.collider.transform.parent.GetComponent<FryingPanDetails>()
                                            .isIngredientInHand = true;
                                    }

                                    SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);

                                    // At the drag-noodles step the guide moves on to releasing the
                                    // noodles.
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragNoodles && OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.previousBoardingID = InGameBoardingIDs.dragNoodles;
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragNoodles);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.releaseNoodles);
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Noodles_Burnt"))
                        {
                            // Burnt noodles match with Contains, so any name that includes
                            // "Noodles_Burnt" qualifies. They are grabbed like cooked noodles but
                            // are not moved to the pointer here, and cannot be taken during
                            // onboarding.
                            if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                itemPos = hit.collider.transform.position;
                                // The pan's isIngredientInHand flag is set only when the parent
                                // carries FryingPanDetails.
                                if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("DustBin") && !OnBoarding.instance.onBoardingPlaying)
                        {
                            // Bin taps are passed to HandleDustBin, outside onboarding only.
                            HandleDustBin();
                        }
                        else if (hit.collider.gameObject.name.Equals("Main Beverage"))
                        {
                            if (selectedObject == null)
                            {
                                // The drink responds outside onboarding, or at the grab-kombucha
                                // step.
                                if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.grabKombuchaTea)
                                {
                                    Transform tempTransform = hit.collider.transform;
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    // A copy of the tapped drink is dragged while the original
                                    // stays in place with its sprite hidden. itemSelected keeps
                                    // that original so the Customer branch can show it again when
                                    // serving fails.
                                    selectedObject = Instantiate(tempTransform.gameObject, tempTransform.position, Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    // Instantiate adds "(Clone)" to a copy's name, so the name is
                                    // reset here. The sprite switch after the raycast matches
                                    // "Main Beverage" exactly.
                                    selectedObject.name = "Main Beverage";
                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                    isItemSelected = true;
                                    itemSelected = tempTransform.gameObject;
                                    itemSelected.transform.position = tempTransform.position;
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                    if (tempTransform.transform.parent != null)
                                    {
                                        // The drink's parent has its third child hidden, plus a
                                        // child named "Shadow" if there is one.
                                        tempTransform.transform.parent.GetChild(2).gameObject.SetActive(false);
                                        if (tempTransform.transform.parent.Find("Shadow") != null)
                                        {
                                            tempTransform.transform.parent.Find("Shadow").gameObject.SetActive(false);
                                        }
                                    }

                                    SoundManager.instance.PlaySFX(SoundState.SFX_BEVERAGE_PICK_DROP);
                                    // At the grab-kombucha step the guide moves on to placing the
                                    // drink.
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.grabKombuchaTea && OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.previousBoardingID = InGameBoardingIDs.grabKombuchaTea;
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.grabKombuchaTea);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.placeKombuchaTea);
                                    }
                                    
                                    isItemSelected = true;
                                    canMatchWithCustomers = true;
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Takoyaki_Plate"))
                        {
                            // The takoyaki plate responds outside onboarding, or at the serve
                            // takoyaki-and-nori step.
                            if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveTakoyakiNoriToCustomer)
                            {

                                if (selectedObject == null)
                                {
                                    Transform tempTransform = hit.collider.transform;
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    Debug.Log("On Mouse Down In Takoyaki_Plate" + tempTransform.name);
                                    moved = false;
                                    // The copy keeps the original's local rotation and is renamed
                                    // "Takoyaki_Plate" so the sorting steps below can recognise
                                    // it.
                                    selectedObject = Instantiate(tempTransform.gameObject, tempTransform.position, Quaternion.identity);
                                    selectedObject.transform.localRotation = tempTransform.localRotation;
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    selectedObject.name = "Takoyaki_Plate";
                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                    isItemSelected = true;
                                    itemSelected = tempTransform.gameObject;
                                    itemSelected.transform.position = tempTransform.position;
                                    // The original's sprite, its parent's sprite and its first
                                    // child's sprite are all hidden while the copy is carried.
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                    itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
                                    itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                                    isItemSelected = true;
                                    canMatchWithCustomers = true;
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Gyoza_Plate"))
                        {
                            // The gyoza plate responds outside onboarding, or at the serve
                            // gyoza-and-kombucha step.
                            if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveGyozaKombuchaTeaToCustomer)
                            {
                                if (selectedObject == null)
                                {
                                    Transform tempTransform = hit.collider.transform;
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(tempTransform.gameObject, tempTransform.position, Quaternion.identity);
                                    selectedObject.transform.localRotation = tempTransform.localRotation;
                                    // The copy keeps the original's colour channels but gets alpha
                                    // 1, so the carried plate is fully opaque whatever alpha the
                                    // source had.
                                    selectedObject.transform.GetComponent<SpriteRenderer>().color = new Color(selectedObject.transform.GetComponent<SpriteRenderer>().color.r,
                                        selectedObject.transform.GetComponent<SpriteRenderer>().color.g,
                                        selectedObject.transform.GetComponent<SpriteRenderer>().color.b,
                                        1f);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    selectedObject.name = "Gyoza_Plate";
                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                    isItemSelected = true;
                                    itemSelected = tempTransform.gameObject;
                                    itemSelected.transform.position = tempTransform.position;
                                    // The original plate and its first two children have their
                                    // sprites hidden while the copy is dragged.
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                    itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                                    itemSelected.transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                                    isItemSelected = true;
                                    canMatchWithCustomers = true;
                                }
                            }
                        }
                        #endregion

                        #region SERVICE TYPE
                        //Serve the dish on table
                        else if (hit.collider.gameObject.name.Contains("Customer"))
                        {
                            // A customer tap counts only while an item is armed.
                            if (isItemSelected)
                            {

                                Transform tempTransformTable = hit.collider.transform;
                                // CheckProduct compares the tapped customer with itemSelected only
                                // when matching is armed. Matching is switched off right after, so
                                // each armed item is checked at most once.
                                if (canMatchWithCustomers)
                                {
                                    CheckProduct(tempTransformTable, itemSelected.transform);
                                }

                                canMatchWithCustomers = false;

                                // matched is read after CheckProduct. When it is false, the hidden
                                // original is shown again and both itemSelected and isItemSelected
                                // are cleared.
                                if (!matched)
                                {
                                    if (isItemSelected)
                                    {
                                        itemSelected.SetActive(true);
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                        itemSelected = null;
                                    }

                                    isItemSelected = false;
                                    if (selectedObject != null)
                                    {
                                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY,
                                            selectedObject.transform.localScale.z);

                                        Destroy(selectedObject);
                                        scaleX = 0f;
                                        scaleY = 0f;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                }
                                // matched is reset so the next serve attempt starts unmatched.
                                matched = false;
                            }
                        }
                        //drag the ramen mochi
                        else if (hit.collider.gameObject.name.Equals("SpecialItem Parent"))
                        {
                            // Dragging a ramen mochi needs an empty hand, no onboarding and
                            // Global.RamenMochiCount different from 0.
                            if (selectedObject == null && Global.RamenMochiCount != 0 && !OnBoarding.instance.onBoardingPlaying)
                            {
                                // The piece index is childCount minus the mochi count, clamped at
                                // 0. With 5 children and 3 mochi, child 2 is taken; with 7 mochi
                                // and 5 children, -2 becomes 0.
                                int tempRandomSpecialPieceCount =
                                    hit.collider.transform.childCount - Global.RamenMochiCount;
                                if (tempRandomSpecialPieceCount < 0)
                                {
                                    tempRandomSpecialPieceCount = 0;
                                }

                                Transform tempTransformSpecial =
                                    hit.collider.transform.GetChild(tempRandomSpecialPieceCount);
                                Debug.Log(tempTransformSpecial.gameObject.name);
                                mousePositionPressed =
                                    new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                // The copy is renamed "SpecialItem2" for the sprite switch below.
                                // SpecialItem2.instance.selectedPeace keeps the source piece.
                                selectedObject = Instantiate(tempTransformSpecial.gameObject,
                                    tempTransformSpecial.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                selectedObject.name = "SpecialItem2";
                                SpecialItem2.instance.selectedPeace = tempTransformSpecial;

                                selectedObject.transform.position =
                                    Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                                // scaleX and scaleY have already captured the copy's scale, after
                                // which the copy is forced to a 1 by 1 scale.
                                selectedObject.transform.localScale = new Vector3(1f, 1f,
                                    selectedObject.transform.localScale.z);
                                isItemSelected = true;
                                itemSelected = tempTransformSpecial.gameObject;
                                itemSelected.transform.position = tempTransformSpecial.position;
                                // The source piece's sprite is hidden while its copy is dragged.
                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                isItemSelected = true;
                                canMatchWithCustomers = true;
                            }
                        }
                        else if (selectedObject != null)
                        {
                            if (selectedObject.name.Equals(
                                    "Noodles_Cooked" + UpgradeManager
                                        .ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) ||
                                selectedObject.name.Equals(
                                    "Noodles_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                        .ingredientUpgrade[0].upgradeLevel)) { }
                            else
                            {
                                if (isItemSelected)
                                {
                                    isItemSelected = false;
                                    canMatchWithCustomers = false;
                                    itemSelected.SetActive(true);
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }

                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY,
                                    selectedObject.transform.localScale.z);
                                Destroy(selectedObject);
                                scaleX = 0f;
                                scaleY = 0f;
                                doScale = true;
                                selectedObject = null;
                            }
                        }

                        break;
                    #endregion
                }
            }
            else
            {
            }
        }


        // Runs for any press that reaches this point with an object held, whether it was picked up
        // just now or on an earlier press.
        if (selectedObject != null)
        {
            // Objects carrying a ProductManager keep their sprite. Others named "Main Beverage" or
            // "SpecialItem2" get their carried-look sprite from the matching upgrade level, and
            // any other name is left unchanged.
            if(selectedObject.GetComponent<ProductManager>())
            {
            }
            else
            {
                switch (selectedObject.name)
                {
                    case "Main Beverage":
                        // The carried kombucha sprite comes from ingredient upgrade 4's level.
                        selectedObject.GetComponent<SpriteRenderer>().sprite = kombuchaTeaDeliverySprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel];
                        break;

                    case "SpecialItem2":
                        // The carried special item uses the first sprite of the entry for product
                        // upgrade 0's level.
                        selectedObject.GetComponent<SpriteRenderer>().sprite = SpecialItem2.instance.specialItem2UpgradeSprites.specialItem2Upgrade[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].sprites[0];
                        break;
                }
            }
            if (selectedObject.GetComponent<SpriteRenderer>())
            {
                // The held sprite gets sorting order 22. Takoyaki and gyoza plates also put child
                // 0 at 23, one above, so it draws over the plate. Soy sauce pickers get only the
                // order 22 change.
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 22;
                if (selectedObject.name.Contains("SoySauce_"))
                {
                }
                else if (selectedObject.name.Contains("Takoyaki_Plate") ||
                         selectedObject.name.Contains("Gyoza_Plate"))
                {
                    selectedObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 23;
                }

                for (int i = 0; i < selectedObject.transform.childCount; i++)
                {
                    // Child layering applies only to a held object named "Item" or "Item(Clone)",
                    // which is the bowl or plate content object.
                    if (selectedObject.transform.name.Equals("Item") ||
                        selectedObject.transform.name.Equals("Item(Clone)"))
                    {
                        // value is set once before the child loop. An active child whose name
                        // matches no case takes the order left by the previous active child, or 21
                        // if none came before it.
                        int value = 21;
                        for (int j = 0; j < selectedObject.transform.childCount; j++)
                        {
                            if (selectedObject.transform.GetChild(j).gameObject.activeSelf)
                            {
                                // The orders depend on where the item came from. If itemSelected's
                                // parent name lacks "Plate", bowl orders apply (noodles 24, nori
                                // 25, boiled egg 26, katsu 27, bowl image 21); otherwise plate
                                // orders apply (onigiri 23, egg rolls 24, katsu 25, soy sauce 26).
                                // Katsu therefore sits at 27 in a bowl but 25 on a plate.
                                if (!itemSelected.transform.parent.name.Contains("Plate"))
                                {
                                    switch (selectedObject.transform.GetChild(j).name)
                                    {
                                        case "Noodles":
                                            value = 24;
                                            break;
                                        case "Nori":
                                            value = 25;
                                            break;
                                        case "BoiledEgg":
                                            value = 26;
                                            break;
                                        case "Katsu":
                                            value = 27;
                                            break;
                                        case "BowlImage":
                                            value = 21;
                                            break;
                                    }
                                }
                                else
                                {
                                    Debug.Log("00000000000000000000000000000000000000" + selectedObject.transform.GetChild(j).name);
                                    switch (selectedObject.transform.GetChild(j).name)
                                    {
                                        case "Onigiri":
                                            value = 23;
                                            break;

                                        case "EggRolls":
                                            value = 24;
                                            break;

                                        case "SoySauce":
                                            value = 26;
                                            break;

                                        case "Katsu":
                                            value = 25;
                                            break;
                                    }
                                }

                                // Only active children get an order, so hidden toppings keep
                                // whatever order they had.
                                selectedObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sortingOrder =
                                    value;
                            }
                        }
                    }
                }
            }
        }
        #region XXXX
        if (tempMatchingCustomer != null && wrongDelivery == true)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_SOUP_RETURN);
        }
        if (tempMatchingProduct != null && wrongDelivery == true)
        {
            switch (tempMatchingProduct.GetComponent<ProductDetails>().ID)
            {
                case (int)ProductIDs.RAMEN_BOWLS:
                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);

                    break;
                case (int)ProductIDs.ONIGIRI:
                case (int)ProductIDs.GYOZA:
                case (int)ProductIDs.POTATO_WEDGES:
                case (int)ProductIDs.TAKOYAKI:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                    break;
                case (int)ProductIDs.KOMBUCHA_TEA:
                    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                    break;
            }
        }
        if (tempMatchingIngredient != null && wrongDelivery == true)
        {
            switch (tempMatchingIngredient.GetComponent<IngredientDetails>().ID)
            {
                case (int)IngredientIDs.NOODLES_SOUP:
                    break;
                case (int)IngredientIDs.ONIGIRI_RICE:
                case (int)IngredientIDs.GYOZA_PAN:
                case (int)IngredientIDs.TAKOYAKI_MACHINE:
                case (int)IngredientIDs.POTATO_WEDGES:
                case (int)IngredientIDs.POUR_BTN_BROTH:
                case (int)IngredientIDs.POUR_BTN_KOMBUCHA:
                case (int)IngredientIDs.REFILL_MOCHI_BTN:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                    break;
            }
        }
        // Every press that gets this far ends with wrongDelivery true, whatever the noodle branch
        // set earlier.
        wrongDelivery = true;
        if (selectedObject != null)
        {
            // destinationPos records where the held object stands at the end of this press.
            destinationPos = selectedObject.transform.position;
            if (selectedObject.GetComponent<SpriteRenderer>())
            {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 22;
                if (selectedObject.name.Contains("SoySauce_"))
                {

                }
                else if (selectedObject.name.Contains("Takoyaki_Plate") || selectedObject.name.Contains("Gyoza_Plate"))
                {
                    selectedObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 23;
                }
            }
        }
        // DisablePlateParticle runs at the end of every press not stopped by an early return (the
        // result screen, the background overlay, or a non-coin tap while entry is blocked).
        DisablePlateParticle();
        #endregion
    }
}
