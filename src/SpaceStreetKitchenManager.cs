/*
 * Handles a press on the kitchen screen by raycasting from the pointer and acting on whichever
 * collider is hit, chosen by the GameObject's name. While nothing is held, a tap can start cooking
 * a raw ingredient on the first free pan, lay an empty plate on the first free slab, collect a
 * customer's coin and credit money and experience, or pick up a cooked, burnt, served or special
 * item by setting selectedObject, often to a fresh clone. Many collider names are built from
 * per-city upgrade levels in UpgradeManager, so only the object for the current level responds.
 * Several taps are gated by the current step in OnBoarding, and some of them advance it. The
 * fields set here (selectedObject, itemSelected, itemPos, scaleX, scaleY, mousePositionPressed,
 * isItemSelected, canMatchWithCustomers) stay set for the rest of the drag.
 */
using UnityEngine;

public partial class SpaceStreetKitchenManager : MonoBehaviour
{

    /// <summary>
    /// Runs once per press. Three early returns leave the method before its tail, which restores
    /// wrongDelivery and calls DisablePlateParticle: the result screen is shown, the background
    /// overlay is hit, or the kitchen is closed and the hit is not a coin. Every other path reaches
    /// that tail, including a raycast that hits nothing.
    /// </summary>
    public void OnMouseDownCustom()
    {
        // Both sound flags are cleared before any early return, so even an ignored press leaves
        // them false.
        playPlatePutDownSound = false;
        shouldPlaySFX = false;
        // While the result screen is up, every press is ignored before Global.isTapped or any
        // held-item state is touched.
        if (resultScreen.activeSelf)
        {
            return;
        }

        // isObjScaled is reset and Global.isTapped is raised on every press that gets past the
        // result-screen check, whether or not the ray hits anything.
        isObjScaled = false;
        Global.isTapped = true;
        GameObject tempObj = null;
        GameObject tempObj2 = null;
        GameObject tempObj3 = null;

        // The ray goes from the main camera through the pointer and only reports 3D colliders, so
        // a sprite without a collider cannot be tapped. When nothing is hit, only the held-item
        // handling after this block runs.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            // The refill button only raises isRefillButtonPressed. There is no return here, so the
            // same hit still goes through all the checks below.
            if (hit.collider.gameObject.name.Equals("TessaractChurrosRefillButton"))
            {
                isRefillButtonPressed = true;
            }
            // A hit on the overlay ends the press at once, so an open refill popup stays open and
            // DisablePlateParticle is not called.
            if (hit.collider.gameObject.name.Equals("BG Overlay"))
            {
                return;
            }

            // While the refill popup is open, a hit on any collider other than the popup's own
            // closes it as not purchased, and processing of the hit then continues.
            if(!hit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
            {
                InGameState.instance.DisableRefillPopupNotPurchased();
            }
            // With GameManager.canGoInside false, coins are the only thing that can still be
            // tapped, and every other hit returns here.
            if (!GameManager.canGoInside && !hit.collider.gameObject.name.Equals("Coin_Gold"))
            {
                return;
            }
            // The raw-food and coin branches and the switch below run only when nothing is held; a
            // held item is placed, served or sent back on release (OnMouseUpCustom).
            if (selectedObject == null)
            {
                // The raw star steak only answers under its current-level name. At ingredient
                // upgrade level 2 the collider must be named Ingredient_StarSteak_Raw_2, so raw
                // items of other levels are ignored.
                if (hit.collider.gameObject.name.Equals("Ingredient_StarSteak_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
                {
                    // Outside onboarding this always passes. During onboarding, only the
                    // tapOnStarSteak step lets the steak be cooked.
                    if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnStarSteak)
                    {
                        // The pan count for star steak comes from appliance entry 1 at its current
                        // level, and pans 0 to capacity - 1 are scanned.
                        var starSteakCapacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
                        var capacity = starSteakCapacity.capacity[starSteakCapacity.upgradeLevel]; //coster 
                        wrongDelivery = false;
                        // The sound id is set and the effect plays before the pan search, so the
                        // sound plays even when every pan is busy and nothing starts cooking.
                        SoundManager.sound_ID = 1;
                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                        // The first pan that is active, empty and unlocked takes the ingredient,
                        // and the loop then breaks, so one tap cooks at most one piece.
                        for (int i = 0; i < capacity; i++)
                        {
                            if (fryingPan[i].gameObject.activeSelf)
                            {
                                FryingPanDetails tempDetails = fryingPan[i].GetComponent<FryingPanDetails>();
                                if (tempDetails.IsEmpty && tempDetails.IsUnlocked)
                                {
                                    // IsEmpty is cleared so the next tap's search skips this pan.
                                    // The component is enabled before startNow is called on it.
                                    tempDetails.IsEmpty = false;
                                    tempDetails.enabled = true;
                                    tempDetails.startNow();


                                    // Child 0 of the pan is the cooking sprite. Its name becomes
                                    // the tapped sprite's name plus Cooking, so a sprite named S
                                    // gives SCooking. Its first frame comes from the star steak
                                    // sprite set for the current ingredient level.
                                    fryingPan[i].GetChild(0).gameObject.SetActive(true);
                                    fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
                                    fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = this.fryingPanStarSteakCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].sprite[0];
                                    break;
                                }
                            }
                        }
                        // Onboarding moves on to the wait-to-cook step after the search, whether
                        // or not a pan was found.
                        if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnStarSteak)
                        {
                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnStarSteak);
                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.waitForStarSteakToCook);
                        }
                    }
                }
                else if (hit.collider.gameObject.name.Equals("Ingredient_GrilledSpaceCrab_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
                {
                    // Crab pans use appliance entry 5, and the loop starts at pan 4, so the
                    // capacity value works as an end index rather than a count. A capacity of 6
                    // scans pans 4 and 5, and a capacity of 4 or less scans none. Unlike star
                    // steak, this tap is not gated by onboarding.
                    var crabCapacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
                    var capacity = crabCapacity.capacity[crabCapacity.upgradeLevel];
                    wrongDelivery = false;
                    SoundManager.sound_ID = 5;
                    SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                    for (int i = 4; i < capacity; i++)
                    {
                        if (fryingPan[i].gameObject.activeSelf)
                        {
                            FryingPanDetails tempDetails = fryingPan[i].GetComponent<FryingPanDetails>();
                            if (tempDetails.IsEmpty && tempDetails.IsUnlocked)
                            {
                                tempDetails.IsEmpty = false;
                                tempDetails.enabled = true;
                                tempDetails.startNow();


                                // The pan is set up the same way as for star steak. The first
                                // frame comes from the crab sprite set for the current level of
                                // ingredient entry 1.
                                fryingPan[i].GetChild(0).gameObject.SetActive(true);
                                fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
                                fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = this.fryingPanGrilledSpaceCrabCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].sprite[0];
                                break;
                            }
                        }
                    }
                }
                else if (hit.collider.gameObject.name.Equals("Ingredient_AstroBurrito_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
                {
                    // Burrito pans use appliance entry 6, and the scan starts at pan 8. A capacity
                    // of 10 scans pans 8 and 9, and a capacity of 8 or less scans none.
                    var burritoCapacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6];
                    var capacity = burritoCapacity.capacity[burritoCapacity.upgradeLevel];
                    wrongDelivery = false;
                    SoundManager.sound_ID = 6;
                    SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                    for (int i = 8; i < capacity; i++)
                    {
                        if (fryingPan[i].gameObject.activeSelf)
                        {
                            FryingPanDetails tempDetails = fryingPan[i].GetComponent<FryingPanDetails>();
                            if (tempDetails.IsEmpty && tempDetails.IsUnlocked)
                            {
                                tempDetails.IsEmpty = false;
                                tempDetails.enabled = true;
                                tempDetails.startNow();


                                // The first frame comes from the burrito sprite set for the
                                // current level of ingredient entry 2.
                                fryingPan[i].GetChild(0).gameObject.SetActive(true);
                                fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
                                fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = this.fryingPanAstroBurritoCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].sprite[0];
                                break;
                            }
                        }
                    }
                }
                else if (hit.collider.gameObject.name.Equals("Coin_Gold"))
                {
                    // During onboarding, coins can be collected only at the firstEarningMsg step.
                    // The closed-kitchen check above already let coin hits through.
                    if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg)
                    {
                        // The coin's parent is a customer place transform. It is used below to
                        // find which place the coin belongs to.
                        Transform parentTransform = hit.collider.gameObject.transform.parent;
                        GameObject coinHit = hit.collider.gameObject;
                        CoinValue coinValue = coinHit.GetComponent<CoinValue>();

                        // Coins under places named C1 to C4 each spawn ten flying coins toward
                        // targetPosForCollectable. A coin under any other parent spawns none but
                        // can still be credited below.
                        GenerateCollectableCoins.instance.isMenuHUD = false;
                        if (coinHit.transform.parent.transform.name.Equals("C1"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position,
                                targetPosForCollectable.position);
                        }
                        else if (coinHit.transform.parent.transform.name.Equals("C2"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position,
                                                    targetPosForCollectable.position);
                        }
                        else if (coinHit.transform.parent.transform.name.Equals("C3"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position,
                                                    targetPosForCollectable.position);
                        }
                        else if (coinHit.transform.parent.transform.name.Equals("C4"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position,
                                                    targetPosForCollectable.position);
                        }

                        // The pick sound plays before the place search, so it plays even if no
                        // place matches.
                        SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);

                        // Only a place whose PlaceTransform is this coin's parent credits the
                        // coin. With no match, nothing is added and the coin stays visible. The
                        // break after the first match credits a coin only once.
                        for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
                        {
                            if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == parentTransform)
                            {
                                // The coin's amount is added to the session coins. Its XP is added
                                // to both player experience and the lifetime XP total.
                                GameManager.coinsCollected += coinValue.amount;
                                PlayerExperience.PX += coinValue.XP;
                                Global.totalXPEarned += coinValue.XP;
                                // coinIndex counts coins collected in place order. A coin whose
                                // placeID is one past coinIndex extends the run, and any other
                                // coin resets it to -1. Starting at -1, collecting placeIDs 0, 1,
                                // 2, 3 in order steps coinIndex up to 3. Collecting 0 and then 2
                                // resets it to -1 at the second coin.
                                if (coinValue.placeID == coinIndex + 1)
                                {
                                    coinIndex = coinValue.placeID;
                                }
                                else
                                {
                                    coinIndex = -1;
                                }

                                // Reaching 3 sets the global flag and asks the mission system to
                                // check missions at once.
                                if (coinIndex == 3)
                                {
                                    Global.isCollectMoneyOf4PeopleFromLeftToRightSpaceStreet = true;
                                    MissionSystemManager.instance.CheckMissions();
                                }

                                // Experience is recalculated after PX has already been increased
                                // by this coin.
                                PlayerExperience.CalculatePlayerExperience();
                                // The place is freed, and its customer is marked as paid using the
                                // place's CustomerID before that ID is cleared below. Clearing the
                                // ID first would make this lookup use -1.
                                CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
                                CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = parentTransform;
                                CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;

                                // The coin's value and placeID are zeroed and it is hidden, so an
                                // inactive coin cannot be hit and credited a second time.
                                coinValue.amount = 0;
                                coinValue.placeID = -1;
                                coinHit.gameObject.SetActive(false);

                                // The coin's child 0 is hidden as well if it was showing.
                                if (coinHit.transform.GetChild(0).gameObject.activeSelf)
                                {
                                    coinHit.transform.GetChild(0).gameObject.SetActive(false);
                                }

                                CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

                                // Because of the gate above, this runs only at the firstEarningMsg
                                // step. It ends in-game onboarding, sets
                                // spawnSecondCustomerForOnBoarding and enables the dustbin's
                                // collider. It also moves CustomerHandler.startTime back by
                                // timeBeforeOnBoarding plus 2 seconds. With a timeBeforeOnBoarding
                                // of 5, startTime becomes the current time minus 7.
                                if (OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
                                    OnBoarding.instance.onBoardingPlaying = false;
                                    OnBoarding.instance.disableTimer = false;
                                    OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
                                    dustbin.GetComponent<BoxCollider>().enabled = true;
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2.0f;
                                }
                                break;
                            }
                        }
                    }
                }
                // This switch runs only while nothing is held, so its selectedObject checks and its
                // last else-branch are not reached from here.
                switch (inputType)
                {
                    // SelectAndPut is the only input type handled. For any other inputType, this
                    // switch does nothing.
                    case InputType.SelectAndPut:  //dragPlate
                        if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (selectedObject != null && !selectedObject.name.Contains("Item"))
                            {
                                //actual place where the item is put on the plate
                                PutSelectedToTarget(hit.collider.transform);
                            }
                            else
                            {
                                // A plate counts as filled when its child 0 has a ProductManager
                                // spriteName or any sprite. Then the plate's own renderer is
                                // hidden and the child item is passed to SelectItemFromSlab. An
                                // empty plate ignores the tap.
                                if (!string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName) || hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                                {
                                    hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false; //previousSprite

                                    SelectItemFromSlab(hit.collider.transform.GetChild(0));
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("PlateChunk_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel))
                        {
                            // The plate stack answers only under the name for the current level of
                            // appliance entry 3, such as PlateChunk_1 at level 1. It is open
                            // outside onboarding, or during the tapOnSpacePlate step.
                            if ((OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnSpacePlate) || !OnBoarding.instance.onBoardingPlaying)
                            {
                                // The number of slabs scanned comes from appliance entry 0 at its
                                // level. The plate's look and price come from appliance entry 3.
                                var starSteakCapacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
                                var upgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
                                var capacity = starSteakCapacity.capacity[starSteakCapacity.upgradeLevel]; //coster            
                                // The first slab that is active, empty and unlocked gets a plate,
                                // and the loop breaks, so one tap lays at most one plate.
                                for (int i = 0; i < capacity; i++)
                                {
                                    if (slab[i].gameObject.activeSelf)
                                    {
                                        Transform tempTrnf = slab[i].transform;
                                        bool isEmptyPlate = tempTrnf.GetComponent<PlateDetails>().isEmpty;
                                        bool isUnlockedPlate = tempTrnf.GetComponent<PlateDetails>().isUnlocked;
                                        if (isEmptyPlate && isUnlockedPlate)
                                        {
                                            tempTrnf.GetComponent<PlateDetails>().isEmpty = false;
                                            tempTrnf.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
                                            // A slab's index picks the plate sprite by its place
                                            // in a row of three. Slabs 0 and 3 use plate_R, 1 and
                                            // 4 use plate_M, and 2 and 5 use plate_L, each indexed
                                            // by the plate upgrade level.
                                            switch (i)
                                            {
                                                case 0:
                                                case 3:
                                                    {
                                                        tempTrnf.Find("Item").GetComponent<SpriteRenderer>().sprite = plate_R[upgradeLevel];

                                                        break;
                                                    }
                                                case 1:
                                                case 4:
                                                    {
                                                        tempTrnf.Find("Item").GetComponent<SpriteRenderer>().sprite = plate_M[upgradeLevel];

                                                        break;
                                                    }
                                                case 2:
                                                case 5:
                                                    {
                                                        tempTrnf.Find("Item").GetComponent<SpriteRenderer>().sprite = plate_L[upgradeLevel];

                                                        break;
                                                    }
                                            }
                                            // The Item child is allowed to take ingredients. Its
                                            // productPrice is read from the capacity table of
                                            // appliance entry 3 at the current plate level, so for
                                            // this entry the capacity value is used as a price.
                                            tempTrnf.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
                                            var plateUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
                                            tempTrnf.Find("Item").GetComponent<ProductManager>().productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[plateUpgradeLevel];
                                            // The put-down sound plays only when a slab was
                                            // actually filled.
                                            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);

                                            break;
                                        }
                                    }
                                }
                                // Onboarding moves on to dragging the steak onto the plate even
                                // when no slab was free.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnSpacePlate && OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnSpacePlate);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dragStarSteakOnPlate);
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("RanceSauce_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) || hit.collider.gameObject.name.Equals("SpaceSalad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) || hit.collider.gameObject.name.Equals("WhiteRiceWithChopStick_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                        {
                            // The three side items share one outer test and are told apart again
                            // here. A tap on any of them spawns a clone of the prefab for the
                            // current level at the prefab's own position, stores the clone's scale
                            // in scaleX and scaleY, and sets moved to false.
                            if (hit.collider.gameObject.name.Equals("RanceSauce_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
                            {
                                // Sauce and salad are blocked for the whole onboarding, but the
                                // rice branch below has no onboarding check.
                                if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                                {
                                    // The pressed point keeps scaleOffset as its z value. This is
                                    // the depth that other pickups use when converting the point
                                    // with ScreenToWorldPoint.
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(ranceSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], ranceSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("SpaceSalad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
                            {
                                if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(spaceSalad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], spaceSalad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("WhiteRiceWithChopStick_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(whiteRiceWithChopstick[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], whiteRiceWithChopstick[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("StarSteak")) //cooked item loarding
                        {
                            // A cooked item is picked up as the object itself, not a clone. Its
                            // position goes to itemPos so it can be put back, its scale goes to
                            // scaleX and scaleY, and it jumps to the pointer at depth scaleOffset.
                            if (selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                itemPos = hit.collider.transform.position;
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                // For an item sitting on a pan, that pan's isIngredientInHand is
                                // raised. For an item in a storage slot, the slot's child 1 is
                                // hidden while the item is carried.
                                if (selectedObject.transform.parent != null)
                                {
                                    //FryingPan
                                    if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                    {
                                        hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true; //when showing correct ingredients to customer while dragging we need this
                                    }
                                    //Storage
                                    else if (selectedObject.transform.parent.name.Contains("Storage"))
                                    {
                                        selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
                                    }
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("GrilledSpaceCrab")) //cooked item loarding
                        {
                            // This is the same pickup as the cooked star steak above, for the
                            // grilled crab; only the hit name differs.
                            if (selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                itemPos = hit.collider.transform.position;
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                if (selectedObject.transform.parent != null)
                                {
                                    //FryingPan
                                    if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                    {
                                        hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true; //when showing correct ingredients to customer while dragging we need this
                                    }
                                    //Storage
                                    else if (selectedObject.transform.parent.name.Contains("Storage"))
                                    {
                                        selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
                                    }
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("AstroBurrito")) //cooked item loarding
                        {
                            // This is the same pickup as the cooked star steak above, for the
                            // burrito; only the hit name differs.
                            if (selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                itemPos = hit.collider.transform.position;
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                if (selectedObject.transform.parent != null)
                                {
                                    //FryingPan
                                    if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                    {
                                        hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true; //when showing correct ingredients to customer while dragging we need this
                                    }
                                    //Storage
                                    else if (selectedObject.transform.parent.name.Contains("Storage"))
                                    {
                                        selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
                                    }
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("StarSteak_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)) //storage items loardings
                        {
                            if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(ranceSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], ranceSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("SpaceSalad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)) //storage items loardings
                        {
                            if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(spaceSalad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], spaceSalad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("WhiteRiceWithChopStick_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)) //storage items loardings
                        {
                            if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(whiteRiceWithChopstick[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], whiteRiceWithChopstick[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Storage")) //dropping it to the storage
                        {
                            if (!OnBoarding.instance.onBoardingPlaying)
                            {
                                Transform hitTransform = hit.collider.transform;
                                if (selectedObject != null && !selectedObject.name.Contains("Item"))
                                {
                                    if (selectedObject.name.Equals("StarSteak"))
                                    {
                                        GameObject storedObj = hitTransform.GetChild(0).gameObject;
                                        hit.collider.enabled = false;
                                        storedObj.SetActive(true);
                                        storedObj.name = "StarSteak";
                                        storedObj.GetComponent<IngredientDetails>().ID = 108;
                                        var itemLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                        storedObj.GetComponent<IngredientDetails>().price = itemLevel.price[itemLevel.upgradeLevel];
                                        storedObj.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                        }
                                    }
                                    else if (selectedObject.name.Equals("GrilledSpaceCrab"))
                                    {
                                        GameObject storedObj = hitTransform.GetChild(0).gameObject;
                                        hit.collider.enabled = false;
                                        storedObj.SetActive(true);
                                        storedObj.name = "GrilledSpaceCrab";
                                        storedObj.GetComponent<IngredientDetails>().ID = 109;
                                        var itemLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                                        storedObj.GetComponent<IngredientDetails>().price = itemLevel.price[itemLevel.upgradeLevel];
                                        storedObj.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                        }
                                    }
                                    else if (selectedObject.name.Equals("AstroBurrito"))
                                    {
                                        GameObject storedObj = hitTransform.GetChild(0).gameObject;
                                        hit.collider.enabled = false;
                                        storedObj.SetActive(true);
                                        storedObj.name = "AstroBurrito";
                                        storedObj.GetComponent<IngredientDetails>().ID = 110;
                                        var itemLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                                        storedObj.GetComponent<IngredientDetails>().price = itemLevel.price[itemLevel.upgradeLevel];
                                        storedObj.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;
                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                        }
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("StarSteak_Burnt")) //burnt icon
                        {
                            // Burnt items are matched with Contains, so any name that includes
                            // StarSteak_Burnt matches. The object itself is picked up, and itemPos
                            // keeps its place. Unlike cooked items, moved keeps its old value, and
                            // the object is not moved to the pointer here.
                            if (selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                itemPos = hit.collider.transform.position;
                                if (hit.collider.transform.parent.GetComponent<FryingPanDetails>()) //when showing correct ingredients to customer while dragging we need this
                                {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("GrilledSpaceCrab_Burnt"))
                        {
                            // This is the same burnt-item pickup as for star steak, matched on
                            // GrilledSpaceCrab_Burnt.
                            if (selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                itemPos = hit.collider.transform.position;
                                if (hit.collider.transform.parent.GetComponent<FryingPanDetails>()) //when showing correct ingredients to customer while dragging we need this
                                {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("AstroBurrito_Burnt"))
                        {
                            // This is the same burnt-item pickup as for star steak, matched on
                            // AstroBurrito_Burnt.
                            if (selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                itemPos = hit.collider.transform.position;
                                if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("DustBin"))
                        {
                            // Any collider whose name contains DustBin passes the press to
                            // HandleDustBin.
                            HandleDustBin();
                        }
                        else if (hit.collider.gameObject.name.Equals("Main Beverage"))
                        {
                            // The beverage is blocked for the whole onboarding. A clone follows
                            // the pointer. The tapped original stays in place with its renderer
                            // off and is kept in itemSelected, so it can be shown again if the
                            // delivery fails.
                            if (selectedObject == null && !OnBoarding.instance.onBoardingPlaying)
                            {
                                Transform hitTransform = hit.collider.transform;

                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);

                                moved = false;
                                selectedObject = Instantiate(hitTransform.gameObject, hitTransform.position, Quaternion.identity) as GameObject;
                                // scaleX and scaleY take the original scale before the clone is
                                // set to scale 1 below, so these fields hold the size to restore.
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                // Instantiate gives the copy a (Clone) suffix, so it is renamed to
                                // Main Beverage for the name switch after this block.
                                selectedObject.name = "Main Beverage";
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                isItemSelected = true;
                                itemSelected = hitTransform.gameObject;
                                itemSelected.transform.position = hitTransform.position;
                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                // The parent's child 2, and a child named Shadow if there is one,
                                // are hidden while the drink is carried.
                                if (hitTransform.transform.parent != null)
                                {
                                    hitTransform.transform.parent.GetChild(2).gameObject.SetActive(false);

                                    if (hitTransform.transform.parent.Find("Shadow") != null)
                                    {
                                        hitTransform.transform.parent.Find("Shadow").gameObject.SetActive(false);
                                    }
                                }
                                isItemSelected = true;
                                // canMatchWithCustomers lets the next customer hit run
                                // CheckProduct one time.
                                canMatchWithCustomers = true;
                                selectedObject.transform.localScale = new Vector3(1, 1, 1);

                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Appetizer") && !hit.collider.gameObject.name.Contains("Raw"))
                        {
                            // Appetizers other than the raw one can be picked up outside
                            // onboarding, or during the garlicBreadReadyMsg step.
                            if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg)
                            {
                                if (selectedObject == null)
                                {
                                    Transform hitTransform = hit.collider.transform;

                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);

                                    moved = false;

                                    selectedObject = Instantiate(hitTransform.gameObject, hitTransform.position, Quaternion.identity) as GameObject;

                                    // The clone is shrunk to 0.8 in x and y before its scale is
                                    // recorded, so scaleX and scaleY hold 0.8 here. The beverage,
                                    // by contrast, records its original scale.
                                    selectedObject.transform.localScale = new Vector3(0.8f, 0.8f, selectedObject.transform.localScale.z);

                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    selectedObject.name = "Appetizer";
                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                    isItemSelected = true;
                                    itemSelected = hitTransform.gameObject;
                                    itemSelected.transform.position = hitTransform.position;
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;

                                    // While the appetizer is carried, its parent's sprite is
                                    // hidden along with its own.
                                    itemSelected.transform.parent.transform.GetComponent<SpriteRenderer>().enabled = false;
                                    isItemSelected = true;
                                    canMatchWithCustomers = true;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
                                }

                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Customer"))
                        {
                            // A customer hit only matters while an item is marked selected.
                            // CheckProduct runs only if canMatchWithCustomers is still set, and
                            // that flag is cleared right after, so a selection is checked against
                            // customers at most once.
                            if (isItemSelected)
                            {
                                Transform hitTransform = hit.collider.transform;

                                if (canMatchWithCustomers)
                                {
                                    CheckProduct(hitTransform, itemSelected.transform);
                                }

                                canMatchWithCustomers = false;
                                // If CheckProduct left matched false, the original item is shown
                                // again. Any clone gets its recorded scale back and is destroyed,
                                // scaleX, scaleY and selectedObject are cleared, and doScale is
                                // raised.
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
                                        scaleX = 0f;
                                        scaleY = 0f;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                }

                                // matched is reset after every customer hit, so the next check
                                // starts from false.
                                matched = false;
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Appetizer_Raw"))
                        {
                            // Appetizer_Raw reaches this branch because the Appetizer branch above
                            // skips names that contain Raw. Tapping it starts PotatoWedgesManager.
                            PotatoWedgesManager.instance.StartNow();
                        }
                        else if (hit.collider.gameObject.name.Equals("SpecialItem Parent") && !OnBoarding.instance.onBoardingPlaying)
                        {
                            // Special items are blocked during onboarding and need at least one in
                            // stock.
                            if (selectedObject == null && Global.TessaractChurrosCount != 0)
                            {
                                // The child index is the child count minus the stock count. With 5
                                // children and a TessaractChurrosCount of 3, child 2 is taken. A
                                // stock count above the child count is clamped to child 0.
                                int SpecialItemNum = hit.collider.transform.childCount - Global.TessaractChurrosCount;
                                if (SpecialItemNum < 0)
                                {
                                    SpecialItemNum = 0;
                                }
                                Transform hitTransform = hit.collider.transform.GetChild(SpecialItemNum);

                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);

                                moved = false;
                                selectedObject = Instantiate(hitTransform.gameObject, hitTransform.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                // The clone is renamed SpecialItem2 so the name switch after this
                                // block gives it the delivery sprite. The taken child is stored in
                                // SpecialItem2.instance.selectedPeace.
                                selectedObject.name = "SpecialItem2";
                                SpecialItem2.instance.selectedPeace = hitTransform;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);


                                selectedObject.transform.localScale = new Vector3(1, 1, selectedObject.transform.localScale.z);

                                isItemSelected = true;
                                itemSelected = hitTransform.gameObject;
                                itemSelected.transform.position = hitTransform.position;
                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;

                                // The shadow under the taken child is hidden, and the next shadow
                                // is shown if there is one. In the example above, shadow 2 turns
                                // off and shadow 3 turns on.
                                SpecialItem2.instance.shadowObj[SpecialItemNum].gameObject.SetActive(false);

                                if (SpecialItemNum < SpecialItem2.instance.shadowObj.Length - 1)
                                {
                                    SpecialItem2.instance.shadowObj[SpecialItemNum + 1].gameObject.SetActive(true);
                                }
                                isItemSelected = true;
                                canMatchWithCustomers = true;
                            }
                        }
                        else if (selectedObject != null)
                        {
                            if (selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
                                break;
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
                            scaleX = 0f;
                            scaleY = 0f;
                            doScale = true;
                            selectedObject = null;
                        }
                        break;
                }
            }
            else
            {
            }
        }

        // This runs after the raycast even when nothing was hit, so an item that is already held
        // gets its delivery sprite on every press. Items with a ProductManager keep their current
        // sprite.
        if (selectedObject != null)
        {
            //when selectedObject is holding

            if (selectedObject.GetComponent<ProductManager>())
            {
                string selectedSpriteName = selectedObject.GetComponent<ProductManager>().spriteName;
            }
            else
            {
                switch (selectedObject.name)
                {
                    // A carried beverage shows the delivery sprite for the current level of
                    // product entry 0. A carried special item uses product entry 2.
                    case "Main Beverage":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = this.neutronZingDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                        break;
                    case "SpecialItem2":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = this.tessaractChurrosDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                        break;
                }
            }
        }

        //IF A PRODUCT IS DROPPEND IN PLATE
        if (tempObj != null && wrongDelivery)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
        }
        //GIVING PRODUCT TO CUSTOMER
        if (tempObj2 != null && wrongDelivery)
        {
            switch (tempObj2.GetComponent<ProductDetails>().ID)
            {
                case 7:
                case 11: SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER); break;
                case 4: SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY); break;
            }
        }

        //IF A PRODUCT IS PICKED UP BY SCREEN TOUCH
        if (tempObj3 != null && wrongDelivery)
        {
            switch (tempObj3.GetComponent<IngredientDetails>().ID)
            {
                case 1:
                    SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
                    break;

                case 2:
                case 3:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                    break;
            }

        }


        // wrongDelivery goes back to true at the end of every press that passes the early returns,
        // so the false set by a raw-ingredient tap lasts only for this call.
        wrongDelivery = true;

        if (selectedObject != null)
        {

            // destinationPos records where the held item is now. Its sprite gets sorting order 14,
            // so it draws in front of sprites with a lower order in the same layer.
            destinationPos = selectedObject.transform.position;
            //this means that the item is selected so that it offsets the item above the sprite selected
            if (selectedObject.GetComponent<SpriteRenderer>())
            {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
            }

        }

        // Plate particles are turned off at the end of every press that did not return early.
        DisablePlateParticle();
    }
}
