/*
 * Handles a single press in the waffle kitchen. It raycasts from the pointer into 3D physics and
 * branches on the hit object's name to start the waffle maker, collect a customer's coin, or pick
 * up plates, waffles, syrups, toppings, milkshakes, the main beverage and bonus items. Most
 * pickups instantiate a clone as selectedObject, record its scale in scaleX and scaleY and the
 * press in mousePositionPressed, and keep the hidden original in itemSelected with isItemSelected
 * so other handlers can drop, match or restore it. Many branches are gated by the onboarding
 * singleton's current step, and several advance that tutorial by hiding one step and showing the
 * next. The pickup dispatch runs only when nothing was selected at the start of the press. After
 * it, any held object gets its delivery sprite and sorting orders, and plate particles are
 * switched off.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class WaffleKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Reads Input.mousePosition and Camera.main itself rather than taking parameters, so the
    /// caller decides when a press counts. Camera.main needs a camera tagged MainCamera in the
    /// scene. There are three early exits: the result screen, the overlay, and a locked kitchen.
    /// Otherwise the method dispatches on the raycast hit and finishes by updating the held
    /// object's sprite, sorting and position.
    /// </summary>
    public void OnMouseDownCustom()
    {
        // Both sound flags are cleared at the start of every press, before any early return, so a
        // value left from an earlier press cannot carry into this one.
        playPlatePutDownSound = false;
        shouldPlaySFX = false;
        // While the result screen is up every press is ignored. This return comes before
        // Global.isTapped is set and before DisablePlateParticle, so neither of them runs.
        if (resultScreen.activeSelf)
        {
            return;
        }

        // During onboarding, while the hourglass is hidden, it is moved to the press. The raw
        // mouse position goes through ScreenToWorldPoint, then y is raised by 0.8 world units and
        // z is forced to 0. For example, a press mapping to (1.2, -0.5) puts the hourglass at
        // (1.2, 0.3, 0).
        if (OnBoarding.instance.hourGlassObject.activeSelf == false && OnBoarding.instance.onBoardingPlaying)
        {
            Vector3 v = Vector3.zero;
            v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            OnBoarding.instance.hourGlassObject.transform.position = new Vector3(v.x, v.y + 0.8f, 0);
        }

        // Set before the raycast, so it is true even when the ray hits nothing.
        Global.isTapped = true;
        GameObject usedSlab = null, usedPlateChunk = null, itemName = null;
        // Physics.Raycast only sees 3D colliders and reports the nearest hit. Every tappable
        // object therefore needs a 3D collider, and the frontmost one decides the branch. On a
        // miss, none of the dispatch below runs.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            // The refill flag is set without returning, so the rest of the dispatch still runs for
            // the same hit.
            if (hit.collider.gameObject.name.Equals("CupCakeRefillButton"))
            {
                isRefillButtonPressed = true;
            }
            // The overlay swallows the press. Like the other early returns, this skips the
            // end-of-press steps, including the wrongDelivery reset and DisablePlateParticle.
            if (hit.collider.gameObject.name.Equals("BG Overlay"))
            {
                return;
            }

            // When GameManager.canGoInside is false, the gold coin is the only object that can
            // still be tapped; every other hit returns here.
            if (!GameManager.canGoInside && !hit.collider.gameObject.name.Equals("Coin_Gold"))
            {
                return;
            }

            // Only an object named exactly "Waffle" plays this sound. The "Waffle_" objects
            // handled further down match by Contains and play their own pick sound.
            if (hit.collider.gameObject.name.Equals("Waffle"))
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_PLATE_PICK);
            }
            // All pickup and collection logic is nested in this check. A press while something is
            // already selected skips it and goes straight to the sprite and sorting steps after
            // the raycast block.
            if (selectedObject == null)
            {
                if (hit.collider.gameObject.name.Equals("WaffleMaker"))
                {
                    // The waffle maker starts in three cases: when the tutorial is off, at the
                    // TapOnWaffleMaker step while it plays, or whenever the current step is
                    // PrepareSomeWaffle_Level15. That last case does not look at onBoardingPlaying
                    // at all.
                    if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnWaffleMaker && OnBoarding.instance.onBoardingPlaying) ||
                        OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PrepareSomeWaffle_Level15 ||
                        !OnBoarding.instance.onBoardingPlaying)
                    {
                        startWafflemaker = true;
                        WaffleMaker.instance.StartNow();
                    }
                }

                else if (hit.collider.gameObject.name.Equals("Coin_Gold"))
                {
                    // Coins can be collected outside onboarding, or during it only at the
                    // firstEarningMsg step.
                    if (!OnBoarding.instance.onBoardingPlaying ||
                        (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg))
                    {
                        // The coin's parent is the place it sits on. It is compared with each
                        // PlaceTransform below to find the place to credit.
                        Transform tempPlace = hit.collider.gameObject.transform.parent;
                        GameObject gameobj1 = hit.collider.gameObject;
                        CoinValue tempCoinValue = gameobj1.GetComponent<CoinValue>();
                        GenerateCollectableCoins.instance.isMenuHUD = false;

                        // Each of the four parents C1 to C4 generates 10 collectable coins from
                        // the tapped coin's position toward targetPosForCollectable. A coin under
                        // any other parent generates none, but is still credited below if its
                        // parent is a known place. isMenuHUD is cleared before any of these calls.
                        if (gameobj1.transform.parent.transform.name.Equals("C1"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }
                        else if (gameobj1.transform.parent.transform.name.Equals("C2"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }
                        else if (gameobj1.transform.parent.transform.name.Equals("C3"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }
                        else if (gameobj1.transform.parent.transform.name.Equals("C4"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }

                        // The coin sound plays for every accepted coin tap, before it is known
                        // whether any place matches.
                        SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);
                     
                        // coinIndex tracks a streak of picks. A streak that began more than 5
                        // seconds ago is reset to 0. Only a streak starting from 0 stamps
                        // coinPickStartTime, so the 5-second window runs from the first pick, not
                        // the latest one.
                        if (Time.time - coinPickStartTime > 5)
                            coinIndex = 0;
                       
                        if (coinIndex == 0)
                        {
                            coinPickStartTime = Time.time;
                        }
                        coinIndex++;
                        
                        // Linear search over the places. Only the first place whose transform is
                        // the coin's parent is credited. If none matches, nothing is credited and
                        // the coin stays active.
                        for (int i = 0; i < (int)CustomerSpawnHandler.instance.placeDetails.Count; i++)
                        {
                            if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == tempPlace)
                            {
                                // Amount and XP are added here, before the coin's own fields are
                                // zeroed further down; the two steps must stay in this order.
                                GameManager.coinsCollected += tempCoinValue.amount;
                                PlayerExperience.PX += tempCoinValue.XP;
                                Global.totalXPEarned += tempCoinValue.XP;
                                
                                // Worked trace: from coinIndex 0 the press raises it to 1, so only
                                // placeID 2 keeps the sequence and coinIndex becomes 2. The next
                                // press raises it to 3, so placeID 4 keeps it again and it becomes
                                // 4. Any other placeID sets -1. The following press lifts -1 to 0
                                // without restamping the time and then compares against placeID 1.
                                if (tempCoinValue.placeID == coinIndex + 1)
                                    coinIndex = tempCoinValue.placeID;
                                else
                                    coinIndex = -1;
                                
                                // Recomputes the player's experience state from PX right after the
                                // XP has been added.
                                PlayerExperience.CalculatePlayerExperience();
                                CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
                                CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = tempPlace;
                                // The customer is found through the place's CustomerID before that
                                // ID is cleared to -1 a few lines down. Swapping these steps would
                                // index customerDetails with -1.
                                CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;
                                // Zeroing amount and placeID and deactivating the coin stops the
                                // same object from being credited again until it is set up anew.
                                // The coin's first child is hidden too when it was showing.
                                tempCoinValue.amount = 0;
                                tempCoinValue.placeID = -1;
                                gameobj1.SetActive(false);
                                if (gameobj1.transform.GetChild(0).gameObject.activeSelf)
                                    gameobj1.transform.GetChild(0).gameObject.SetActive(false);
                                CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

                                // Collecting the first coin ends that onboarding step. The message
                                // is hidden, the tutorial and its timer are switched off, the
                                // second customer is allowed to spawn, and the dustbin's
                                // BoxCollider is enabled so raycasts can hit it.
                                if (OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
                                    OnBoarding.instance.onBoardingPlaying = false;
                                    OnBoarding.instance.disableTimer = false;
                                    OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
                                    
                                    dustbin.GetComponent<BoxCollider>().enabled = true;
                                    
                                    // Sets startTime so that Time.time - startTime equals
                                    // timeBeforeOnBoarding + 2. For example, with Time.time at 50
                                    // and timeBeforeOnBoarding at 10, startTime becomes 38, which
                                    // gives 12 seconds elapsed.
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2;
                                }

                                // Stops after the first matching place, so a coin is credited at
                                // most once per press.
                                break;

                            }
                        }
                    }
                }

                // picking waffle/syrup/Plate/Ice_Cream scoops
                switch (inputType)
                {
                    // Only the SelectAndPut mode is handled; with any other inputType nothing
                    // happens past the waffle maker and coin handling. The else-if chain below is
                    // tested in order on the hit object's name. An earlier, broader test such as
                    // Contains "Plate", "Slab", "Storage" or "Customer" therefore wins over any
                    // later test the same name would also pass.
                    case InputType.SelectAndPut:
                        // Names containing "Plate" are plates, unless they also contain
                        // "PlateChunk"; the plate stack is handled further down.
                        if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            // Plates respond outside onboarding, or at one of the five listed
                            // serve and place-on-plate steps.
                            if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragIceCreamDishToCustomer ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ServeWaffleToCustomer ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ServeWaffleToCustomer_level15 ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate_level15)
                                || !OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject != null && selectedObject.name.Contains("Item") == false)
                                {
                                    PutSelectedToTarget(hit.collider.transform);
                                }
                                else
                                {
                                    // A plate's first child carries its ProductManager. It is
                                    // lifted only if it has a spriteName or a sprite, that is,
                                    // only when something is on the plate. The plate's own
                                    // SpriteRenderer is disabled before SelectItemFromSlab takes
                                    // that child.
                                    Transform t = hit.collider.transform.GetChild(0);
                                    ProductManager ingr = t.GetComponent<ProductManager>();
                                    if (!String.IsNullOrEmpty(ingr.spriteName) || t.GetComponent<SpriteRenderer>().sprite != null)
                                    {
                                        hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
                                        SelectItemFromSlab(hit.collider.transform.GetChild(0));
                                    }

                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Slab"))
                        {
                            // Slabs respond outside onboarding or at the three listed drag steps.
                            // A slab is lifted through SelectItemFromWaffleSlab only when its
                            // ProductManager lists at least one ingredient; an empty slab ignores
                            // the press.
                            if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragIceCreamDishToCustomer ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleToPlate ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleToPlate_level15)
                                || !OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject != null && !selectedObject.name.Contains("Slab"))
                                {
                                    PutSelectedToTarget(hit.collider.transform);
                                }
                                else if (hit.collider.gameObject.GetComponent<ProductManager>().ingredientIDs.Count > 0 && selectedObject == null)
                                {
                                    SelectItemFromWaffleSlab(hit.collider.transform);

                                    // Lifting the waffle advances the tutorial from
                                    // DragWaffleToPlate to PlaceWaffleOnPlate, and from the
                                    // level-15 drag step to its level-15 place step.
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleToPlate
                                         && OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragWaffleToPlate);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceWaffleOnPlate);
                                    }

                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleToPlate_level15
                                       && OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragWaffleToPlate_level15);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceWaffleOnPlate_level15);
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("PlateChunk_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel))
                        {
                            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragIceCreamDishToCustomer ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnWafflePlate ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPlateChuck_level15 ||
                                !OnBoarding.instance.onBoardingPlaying)
                            {
                                // applianceUpgrade[3] decides how many slab slots are scanned,
                                // through its capacity at the current upgrade level. The slab
                                // array must hold at least that many entries.
                                ApplianceUpgrade tempAppliance = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
                                int maxPlates = tempAppliance.capacity[(int)tempAppliance.upgradeLevel];

                                // Places one plate in the first slot that is active, empty and
                                // unlocked, then stops; inactive slots are skipped. For example,
                                // with three slots where slot 0 is filled and slot 1 inactive,
                                // slot 2 receives the plate. When no slot qualifies, nothing is
                                // placed and no sound plays.
                                for (int i = 0; i < maxPlates; i++)
                                {
                                    if (slab[i].gameObject.activeSelf)
                                    {
                                        Transform tempTransform = slab[i].transform;
                                        bool isEmpty = tempTransform.GetComponent<PlateDetails>().isEmpty;
                                        bool isUnlocked = tempTransform.GetComponent<PlateDetails>().isUnlocked;

                                        if (isEmpty && isUnlocked)
                                        {
                                            // The slot is marked filled. Its "Item" child shows
                                            // the stack's sprite, accepts ingredients and is
                                            // re-centred on the slot. It takes its productPrice
                                            // from applianceUpgrade[2].capacity at the plate
                                            // level, so that capacity table is what sets the
                                            // plate's price.
                                            tempTransform.GetComponent<PlateDetails>().isEmpty = false;
                                            tempTransform.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
                                            tempTransform.Find("Item").GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;

                                            tempTransform.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
                                            tempTransform.Find("Item").transform.localPosition = Vector3.zero;
                                            int upgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
                                            tempTransform.Find("Item").GetComponent<ProductManager>().productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].capacity[upgradeLevel];
                                            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                                            break;
                                        }
                                    }
                                }
                                // Tapping the stack advances TapOnWafflePlate to
                                // DragWaffleToPlate, and the level-15 tap step to its level-15
                                // drag step.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnWafflePlate &&
                                    OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnWafflePlate);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragWaffleToPlate);
                                }

                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPlateChuck_level15 &&
                                   OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnPlateChuck_level15);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragWaffleToPlate_level15);
                                }
                            }
                        }

                        /// hit - waffle syrup on dispenser

                        else if (hit.collider.gameObject.name.Equals("ChocolateSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
                           hit.collider.gameObject.name.Equals("StrawberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) ||
                           hit.collider.gameObject.name.Equals("MapleSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel) ||
                        hit.collider.gameObject.name.Equals("BlueberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel))
                        {
                            if (hit.collider.gameObject.name.Equals("ChocolateSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
                            {
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrup ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrupOnWaffle
                                    || !OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)
                                    {
                                        // This is the pickup pattern shared by the branches below.
                                        // mousePositionPressed keeps the press in screen space
                                        // with z set to scaleOffset for later ScreenToWorldPoint
                                        // calls, and moved is cleared for the new press. A clone
                                        // of the level's prefab becomes selectedObject at the
                                        // prefab's own position. scaleX and scaleY keep the
                                        // clone's starting scale so it can be restored before it
                                        // is destroyed.
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(chocolateSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel], chocolateSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].transform.position, Quaternion.identity);
                                        selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                        // The picker on the dispenser is hidden while the cloned
                                        // syrup is held.
                                        chocolateSyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].SetActive(false);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_SYRUP_PICK);
                                        // Picking chocolate syrup at DragChocolateSyrup moves the
                                        // tutorial to DragChocolateSyrupOnWaffle. Picking it at
                                        // that later step is allowed but advances nothing here.
                                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrup &&
                                         OnBoarding.instance.onBoardingPlaying)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragChocolateSyrup);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragChocolateSyrupOnWaffle);
                                        }
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("StrawberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                            {
                                // Strawberry syrup is allowed at either of its two level-15 steps.
                                // The pick advances only from the drag step to the place step.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragStrawberySyrupOnTable_Level15 ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15 ||
                                    !OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(strawberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel],
                                            strawberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity);
                                        selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                        strawberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].SetActive(false);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_SYRUP_PICK);
                                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragStrawberySyrupOnTable_Level15 &&
                                            OnBoarding.instance.onBoardingPlaying)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragStrawberySyrupOnTable_Level15);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15);
                                        }
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("MapleSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
                            {
                                // Maple syrup has no tutorial step, so it is blocked for the whole
                                // of onboarding.
                                if (OnBoarding.instance.onBoardingPlaying == false)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(mappleSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel], mappleSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        mappleSyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].SetActive(false);
                                        selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_SYRUP_PICK);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("BlueberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel))
                            {
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrup ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrupOnTable ||
                                    !OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(blueberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel], blueberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                        blueberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].SetActive(false);
                                        SoundManager.instance.PlaySFX(SoundState.SFX_SYRUP_PICK);
                                    }
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrup &&
                                    OnBoarding.instance.onBoardingPlaying)

                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragBlueberrySyrup);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragBlueberrySyrupOnTable);
                                    }
                                }
                            }
                        }

                        //hit - Pick up Topping from 4 bowl
                        else if (hit.collider.gameObject.name.Equals("StrawBerry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
                            hit.collider.gameObject.name.Equals("Banana_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
                            hit.collider.gameObject.name.Equals("Blackberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
                        {
                            // Toppings use ingredientUpgrade[3] for strawberry, [2] for banana and
                            // [4] for blackberry. They are blocked during onboarding. Unlike the
                            // syrups, they hide no picker and do not force the clone's
                            // SpriteRenderer on, so the clone shows whatever the prefab's renderer
                            // state is.
                            if (hit.collider.gameObject.name.Equals("StrawBerry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
                            {
                                if (OnBoarding.instance.onBoardingPlaying == false)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(strawberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], strawberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("Banana_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
                            {
                                if (OnBoarding.instance.onBoardingPlaying == false)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(banana[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel], banana[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("Blackberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))

                            {
                                if (OnBoarding.instance.onBoardingPlaying == false)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(blackberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], blackberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                                    }
                                }
                            }
                        }

                        /// Hit - Pick up Milkshake from Menu
                        else if (hit.collider.gameObject.name.Equals("VanilaMilkShake_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel))
                        {
                            // Milkshakes use productUpgrade[1] for vanilla and [2] for chocolate.
                            // Besides the clone, they set canMatchWithCustomers and
                            // isItemSelected, which the Customer branch checks before calling
                            // CheckProduct. itemSelected is set to the prefab array entry itself
                            // rather than to the tapped object.
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null) && OnBoarding.instance.onBoardingPlaying == false)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(vanilaMilkShake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel], vanilaMilkShake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].transform.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = vanilaMilkShake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel];

                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_PICK);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("ChocolateMilkShake_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null) && OnBoarding.instance.onBoardingPlaying == false)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(chocolateMilkShake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel], chocolateMilkShake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].transform.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = chocolateMilkShake[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_PICK);
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("StrawBerry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(strawberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], strawberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Banana_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(banana[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel], banana[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].transform.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Blackberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))

                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(blackberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], blackberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("ChocolateSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
                        {
                            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrup ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrupOnWaffle
                                    || !OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(chocolateSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel], chocolateSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].transform.position, Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    selectedObject.GetComponent<SpriteRenderer>().enabled = true;

                                }

                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrup &&
                                    OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragChocolateSyrup);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragChocolateSyrupOnWaffle);
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("StrawberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                        {
                            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragStrawberySyrupOnTable_Level15 ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15 ||
                                !OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(strawberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], strawberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    strawberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].SetActive(false);
                                    selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                }

                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragStrawberySyrupOnTable_Level15 &&
                                    OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragStrawberySyrupOnTable_Level15);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15);
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("MapleSyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))

                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(mappleSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel], mappleSyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].transform.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                mappleSyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].SetActive(false);

                                selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("BlueberrySyrup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel))
                        {
                            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrup ||
                              OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrupOnTable
                              || !OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(blueberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel], blueberrySyrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].transform.position, Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                    blueberrySyrupPickerOn_Syrup[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].SetActive(false);
                                }
                            }
                        }

                        // hit - Pick up IceCream from IceCreamMachine
                        else if (hit.collider.gameObject.name.Equals("IceCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel))
                        {
                            // Ice cream is never held. A tap adds the tapped ingredient's ID
                            // straight to WaffleSlab's product through SetPlateItemsForWaffle,
                            // then reorders that slab's layers with ReorderSyrypOnStack. It works
                            // outside onboarding and at the two ice-cream tap steps.
                            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnIceCream_Level15 ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnIceCreamAgain
                                || !OnBoarding.instance.onBoardingPlaying)
                            {
                                Transform tempIceCream = hit.collider.gameObject.transform;
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK_WAFFLE_ICECREAM);
                                WaffleSlab.GetComponent<ProductManager>().SetPlateItemsForWaffle(hit.collider.gameObject.GetComponent<IngredientDetails>().ID);
                                ReorderSyrypOnStack(WaffleSlab.transform);

                                // TapOnIceCream_Level15 shows PrepareSomeWaffle_Level15 after 0.7
                                // seconds, through a coroutine started on this component.
                                // TapOnIceCreamAgain shows DragBlueberrySyrup at once.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnIceCream_Level15
                                        && OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnIceCream_Level15);
                                    StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.PrepareSomeWaffle_Level15, 0.7f));
                                }

                                else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnIceCreamAgain &&
                                       OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnIceCreamAgain);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragBlueberrySyrup);
                                }
                            }
                        }

                        // hit - Waffle/IceCream/Syrups From Stackable Storage
                        else if (hit.collider.gameObject.name.Contains("Storage"))
                        {
                            // StorageDetails is read before the onboarding test, so every object
                            // whose name contains "Storage" needs that component.
                            int storageID = hit.collider.gameObject.GetComponent<StorageDetails>().ID;
                            if (OnBoarding.instance.onBoardingPlaying == false)
                            {
                                Transform storage = hit.collider.transform;
                                if (selectedObject != null)
                                {
                                    if (selectedObject.name.Contains("Slab"))
                                    {
                                        List<int> ingredientIDs = selectedObject.GetComponent<ProductManager>().ingredientIDs;
                                        // A held slab is stored only when its ingredient list
                                        // contains one of the IDs 62, 63, 65 or 58. In that case
                                        // the storage's first child is shown, the slab is put
                                        // there and the held list is cleared afterwards. Anything
                                        // else sets shouldMove instead.
                                        if (ingredientIDs.Contains(62) || ingredientIDs.Contains(63)
                                            || ingredientIDs.Contains(65) || ingredientIDs.Contains(58))
                                        {
                                            hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(true);
                                            PutSelectedToTarget(hit.collider.transform);
                                            ingredientIDs.Clear();
                                        }
                                        else
                                        {
                                            shouldMove = true;
                                        }
                                    }
                                    else
                                    {
                                        shouldMove = true;
                                    }
                                }
                                else if (storage.GetChild(0).GetComponent<ProductManager>().ingredientIDs.Count > 0 && selectedObject == null)
                                {
                                    SelectItemFromWaffleSlab(hit.collider.transform.GetChild(0).transform);
                                }
                            }
                        }

                        ///hit - Trash Bin
                        else if (hit.collider.gameObject.name.Contains("DustBin"))
                        {
                            // All trash handling is in HandleDustBin, and any name containing
                            // "DustBin" reaches it.
                            HandleDustBin();
                        }
                        ///hit - Main Beverage
                        else if (hit.collider.gameObject.name.Equals("Main Beverage"))
                        {
                            // The main beverage clone is given the fixed name "Main Beverage"
                            // instead of keeping Instantiate's "(Clone)" suffix. The sprite switch
                            // after the raycast needs that exact name to give it the delivery
                            // sprite. The clone is tilted -10 degrees around z, while the original
                            // stays in place with its renderer off and is remembered in
                            // itemSelected for restoring.
                            if (OnBoarding.instance.onBoardingPlaying == false && selectedObject == null)
                            {
                                Transform t = hit.collider.transform;
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(t.gameObject, t.position, Quaternion.identity);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                selectedObject.name = "Main Beverage";
                                selectedObject.transform.eulerAngles = new Vector3(0, 0, -10);
                                // Because mousePositionPressed carries scaleOffset as its z,
                                // ScreenToWorldPoint puts the clone at the press point,
                                // scaleOffset world units in front of the camera.
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                 
                                isItemSelected = true;
                                itemSelected = t.gameObject;
                                itemSelected.transform.position = t.position;
                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                
                                // If the original has a parent, the parent's child at index 2 and
                                // any child named "Shadow" are hidden too, so such a parent needs
                                // at least three children.
                                if (t.transform.parent != null)
                                {
                                    t.transform.parent.GetChild(2).gameObject.SetActive(false);

                                    if (t.transform.parent.Find("Shadow") != null)
                                    {
                                        t.transform.parent.Find("Shadow").gameObject.SetActive(false);
                                    }
                                }

                                isItemSelected = true;
                                canMatchWithCustomers = true;

                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);
                            }
                        }

                        ///hit - Waffle
                        else if (hit.collider.gameObject.name.Contains("Waffle_"))
                        {
                            // Waffles can be picked up outside onboarding, or at the four listed
                            // drag and place-on-table steps.
                            if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnTable ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleToTable ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleOnTable_Level15 ||
                                OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleToTable_Level15)
                                || !OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    Transform t = hit.collider.transform;
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    // The clone is forced fully opaque through its alpha channel
                                    // and ends at the press point. isItemSelected is set false
                                    // here, unlike for beverages and milkshakes, so the Customer
                                    // branch's matching does not run for a held waffle.
                                    selectedObject = Instantiate(t.gameObject, t.position, Quaternion.identity);
                                    selectedObject.transform.localRotation = t.localRotation;
                                    selectedObject.transform.GetComponent<SpriteRenderer>().color = new Color(selectedObject.transform.GetComponent<SpriteRenderer>().color.r, selectedObject.transform.GetComponent<SpriteRenderer>().color.g, selectedObject.transform.GetComponent<SpriteRenderer>().color.b, 1f);
                                    selectedObject.gameObject.transform.localRotation = Quaternion.Euler(selectedObject.gameObject.transform.localRotation.x, selectedObject.gameObject.transform.localRotation.y, 0.47f);
                                    selectedObject.gameObject.transform.localPosition = new Vector3(-0.55f, 0.23f, selectedObject.transform.localPosition.z);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                    // The original waffle stays in place with its renderer off and
                                    // is kept in itemSelected so it can be shown again.
                                    itemSelected = t.gameObject;
                                    itemSelected.transform.position = t.position;
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                    isItemSelected = false;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK_WAFFLE_ICECREAM);
                                    // Picking a waffle moves DragWaffleToTable to
                                    // PlaceWaffleOnTable, and the level-15 drag step to its
                                    // level-15 place step.
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleToTable &&
                                        OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragWaffleToTable);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceWaffleOnTable);
                                    }
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWaffleOnTable_Level15 &&
                                        OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragWaffleOnTable_Level15);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceWaffleToTable_Level15);
                                    }
                                }
                            }
                        }
                        // hit - Customer
                        else if (hit.collider.gameObject.name.Contains("Customer"))
                        {
                            // Matching needs a selected product. The hit customer's transform and
                            // the original item, not the clone, are passed to CheckProduct.
                            // canMatchWithCustomers is cleared right after, so CheckProduct runs
                            // at most once per selection.
                            if (isItemSelected)
                            {
                                Transform tableTransform = hit.collider.transform;
                                if (canMatchWithCustomers)
                                {
                                    CheckProduct(tableTransform, itemSelected.transform);
                                }
                                canMatchWithCustomers = false;
                                // When matched is still false after the check, the original item
                                // is shown again and the selection flags are cleared. The held
                                // clone, if any, is set back to its recorded scale and destroyed,
                                // scaleX, scaleY and selectedObject are reset, and doScale is set.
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
                                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                        Destroy(selectedObject);
                                        scaleX = 0;
                                        scaleY = 0;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                }
                                // matched is cleared at the end of every customer press with a
                                // selection, so the next check starts from false. When it was
                                // true, itemSelected and selectedObject are not touched here.
                                matched = false;
                            }
                        }

                        // hit - Bonus IceCream
                        else if (hit.collider.gameObject.name.Equals("SpecialItem Parent"))
                        {
                            // Bonus items are taken from the parent's children by count: index =
                            // childCount - CupCakeCount, clamped at 0. With 5 children and 3 left
                            // it takes child 2; as the count falls to 1 it reaches child 4. A
                            // count above childCount takes child 0, and nothing happens when the
                            // count is 0. The count itself is not changed here.
                            if (selectedObject == null && Global.CupCakeCount != 0)
                            {
                                int index = hit.collider.transform.childCount - Global.CupCakeCount;
                                if (index < 0)
                                {
                                    index = 0;
                                }

                                Transform t = hit.collider.transform.GetChild(index);
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(t.gameObject, t.position, Quaternion.identity);
                                // The clone gets the delivery sprite for the cupcake level and is
                                // renamed "SpecialItem2" for the sprite switch below. It is shrunk
                                // to 0.8 only after scaleX and scaleY were taken, so a restore
                                // returns it to the original's scale rather than to 0.8.
                                selectedObject.GetComponent<SpriteRenderer>().sprite = cupCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel];
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                selectedObject.name = "SpecialItem2";
                                // SpecialItem2's selectedPeace records which child was taken.
                                SpecialItem2.instance.selectedPeace = t;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                                selectedObject.transform.localScale = new Vector3(0.8f, 0.8f, selectedObject.transform.localScale.z);
                                isItemSelected = true;
                                itemSelected = t.gameObject;
                                itemSelected.transform.position = t.position;
                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                // The taken child's shadow is hidden and the next one shown.
                                // shadowObj needs an entry for every index this can reach; at the
                                // last index there is no next shadow to show.
                                SpecialItem2.instance.shadowObj[index].gameObject.SetActive(false);
                                if (index < SpecialItem2.instance.shadowObj.Length - 1)
                                {
                                    SpecialItem2.instance.shadowObj[index + 1].gameObject.SetActive(true);
                                }
                                isItemSelected = true;
                                canMatchWithCustomers = true;
                            }
                        }
                        else if (selectedObject != null)
                        {
                            if (selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
                                selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
                            {
                                break;
                            }

                            if (isItemSelected)
                            {
                                isItemSelected = false;
                                canMatchWithCustomers = false;
                                itemSelected.SetActive(true);
                                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                itemSelected = null;
                            }

                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }

                        break;
                }
            }
        }

        // Delivery sprite and sorting of the selected item
        if (selectedObject != null)
        {
            // Objects without a ProductManager get a delivery sprite chosen by their exact name:
            // Main Beverage uses productUpgrade[0]'s level and SpecialItem2 uses
            // productUpgrade[3]'s. Any other name keeps its sprite.
            if (!selectedObject.GetComponent<ProductManager>())
            {
                switch (selectedObject.name)
                {
                    case "Main Beverage":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = redVelvetChocolateDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                        break;
                    case "SpecialItem2":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = cupCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel];
                        break;
                }
            }

            // Plates ("Item" or its clone) are layered with the plate at 18 and each active child
            // by name: W 19, the syrups Chs, Bs, Ms and Ss 20, I 21, B 23, Str 24 and Bb 25.
            // sortingOrder carries over between children, so an unlisted name reuses the previous
            // child's value; for example, W, Chs, X gives 19, 20, 20.
            if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
            {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 18;
                int sortingOrder = 19;
                for (int i = 0; i < selectedObject.transform.childCount; i++)
                {
                    Transform child = selectedObject.transform.GetChild(i);
                    if (child.gameObject.activeSelf)
                    {
                        // When itemSelected sits under a parent whose name contains "Tray", the
                        // name switch is skipped and every active child gets 19. itemSelected and
                        // its parent must exist whenever an Item is held.
                        if (!itemSelected.transform.parent.name.Contains("Tray"))
                        {
                            switch (child.name)
                            {
                                case "W":
                                    sortingOrder = 19;
                                    break;
                                case "Chs":
                                case "Bs":
                                case "Ms":
                                case "Ss":
                                    sortingOrder = 20;
                                    break;
                                case "I":
                                    sortingOrder = 21;
                                    break;
                                case "B":
                                    sortingOrder = 23;
                                    break;
                                case "Str":
                                    sortingOrder = 24;
                                    break;
                                case "Bb":
                                    sortingOrder = 25;
                                    break;
                            }
                        }
                        child.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
                        if (child.childCount > 0)
                        {
                            child.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 22;
                        }
                    }
                }
            }
        }

        if (usedSlab != null)
        {
            if (wrongDelivery)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
            }

        }
        if (itemName != null)
        {
            if (wrongDelivery)
            {
                switch (itemName.GetComponent<ProductDetails>().ID)
                {
                    case 7:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    case 11:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        break;
                    case 4:
                        SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                        break;
                }
            }

        }
        if (usedPlateChunk != null)
        {

            if (wrongDelivery)
            {
                int ID = usedPlateChunk.GetComponent<IngredientDetails>().ID;
            }

        }

        // wrongDelivery is set back to true at the end of each press that gets this far, after the
        // checks above have read it.
        wrongDelivery = true;

        if (selectedObject != null)
        {
            // destinationPos takes the held object's current position. For a fresh pick that is
            // the clone's spawn point or, for the main beverage, waffles and bonus items, the
            // press point.
            destinationPos = selectedObject.transform.position;
            if (selectedObject.GetComponent<SpriteRenderer>())
            {
                // The held object's own renderer ends at sortingOrder 14. For plates this replaces
                // the 18 set above, while their children keep 19 and up.
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
            }

        }
        // Plate particles are switched off at the end of every press that reaches here; the early
        // returns above skip this step.
        DisablePlateParticle();
    }
}
