/*
 * Handles each tap on the bakery kitchen screen: it casts a ray from the pointer and routes the
 * tap by the hit collider's GameObject name. A gold coin pays the player and frees its seat. Base
 * ingredients fill the first free plate. Toppings, beverages, appetizers and donuts spawn a drag
 * copy in selectedObject. Tapping a customer while an item is held tries a delivery through
 * CheckProduct. The scene-wide singletons (OnBoarding, CustomerSpawnHandler, CustomerHandler,
 * UpgradeManager, Global) gate and advance the tutorial and hold the game state these branches
 * change, and upgrade levels pick both the expected collider name and the prefab to copy.
 */
using AssemblyCSharp;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class BakeryKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Tap entry point; a caller must invoke it on each press. It reads Input.mousePosition and
    /// Camera.main directly, and it only picks things up while selectedObject is null.
    /// </summary>
    public void OnMouseDownCustom()
    {
        // Cleared before the result-screen check, so it is reset even for taps that are then
        // ignored.
        shouldPlaySFX = false;

        // No kitchen interaction while the result screen is up; isObjScaled and every later step
        // are left untouched.
        if (resultScreen.activeSelf)
        {
            return;
        }
        isObjScaled = false;

        // During onboarding, while the hourglass is hidden, it is moved 0.8 world units above the
        // tap point with z forced to 0, so it shows at the touch once it is made visible.
        if (!OnBoarding.instance.hourGlassObject.activeSelf && OnBoarding.instance.onBoardingPlaying) {
            Vector3 mouse = Vector3.zero;
            mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            OnBoarding.instance.hourGlassObject.transform.position = new Vector3(mouse.x, mouse.y + 0.8f, 0);
        }

        // Raised on every tap that gets past the result-screen check, even when the ray hits
        // nothing.
        Global.isTapped = true;
        // These three locals only feed the wrong-delivery sound block near the end of the method.
        GameObject selectedPlate = null;
        GameObject selectedMain = null;
        GameObject selectedApp = null;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        // A 3D physics raycast, so only objects with 3D colliders can be tapped. Only the nearest
        // hit is used, and nothing after this block runs for the hit when the ray misses.
        if (Physics.Raycast(ray, out hit))
        {
            // Sets the flag without returning, so the refill button tap still goes through the
            // checks below.
            if (hit.collider.gameObject.name.Equals("RefillDonutButton"))
            {
                isRefillButtonPressed = true;
            }
            // A tap on the background overlay ends handling here. The sprite swap, destinationPos
            // update and particle reset at the end of the method are skipped too.
            if (hit.collider.gameObject.name.Equals("BG Overlay"))
            {
                return;
            }
            // Any tap other than on the popup closes an open refill popup as not purchased, and
            // turns the Platform box collider back on first.
            if (!hit.collider.gameObject.name.Equals("Refill_Popup"))
            {
                if(InGameState.instance.refillPopup.activeSelf) {
                    GameObject.Find("Platform").gameObject.GetComponent<BoxCollider>().enabled = true;
                    InGameState.instance.DisableRefillPopupNotPurchased();
                }
            }
            // While GameManager.canGoInside is false, gold coins are the only thing that can be
            // tapped.
            if (!GameManager.canGoInside && !hit.collider.gameObject.name.Equals("Coin_Gold"))
            {
                return;
            }


            // Picking something up or collecting a coin happens only while nothing is held.
            if (selectedObject == null)
            {
                #region Select and Pick Coin

                if (hit.collider.gameObject.name.Equals("Coin_Gold"))
                {
                    // Outside onboarding coins can always be collected; during onboarding only at
                    // the collect-money step.
                    if (!OnBoarding.instance.onBoardingPlaying || 
                        (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzacollectMoneyMsg))
                    {
                        // Set once and never cleared here, so later coin taps leave it true.
                        if(!Global.IsFTUECustomer01TipPickupEventRegistered) {
                            Global.IsFTUECustomer01TipPickupEventRegistered = true;
                        }
                        // parenttransfrom is the seat transform that is matched against
                        // placeDetails below, while parentObj is the tapped coin object itself.
                        Transform parenttransfrom = hit.collider.gameObject.transform.parent;
                        GameObject parentObj = hit.collider.gameObject;

                        #region New changes
                        // The coin carries its payout: amount, XP and the placeID of the seat it
                        // was dropped at.
                        CoinValue coinValue = parentObj.GetComponent<CoinValue>();

                        GenerateCollectableCoins.instance.isMenuHUD = false;
                        // For coins under C1 to C4, 10 collectable coin visuals fly from the coin
                        // to targetPosForCollectable. A coin under any other parent spawns none,
                        // but the pick sound still plays.
                        if (parentObj.transform.parent.transform.name.Equals("C1"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }
                        else if (parentObj.transform.parent.transform.name.Equals("C2"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }
                        else if (parentObj.transform.parent.transform.name.Equals("C3"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }
                        else if (parentObj.transform.parent.transform.name.Equals("C4"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                        }
                        SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);
                        
                        #endregion
                        
                        // Finds the seat that owns this coin; the break below stops at the first
                        // match, so a coin is paid at most once per tap.
                        for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
                        {
                            if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == parenttransfrom)
                            {
                                // Coins and XP are credited before the seat is freed, using the
                                // values still stored on the coin.
                                GameManager.coinsCollected += coinValue.amount;
                                PlayerExperience.PX += coinValue.XP;
                                Global.totalXPEarned += coinValue.XP;
                                // Tracks coins collected in strict descending seat order. Starting
                                // from coinIndex 4, picking placeID 3, 2, 1 and then 0 moves
                                // coinIndex 4→3→2→1→0. Any out-of-order pick resets it to 4, for
                                // example placeID 1 while coinIndex is 3.
                                if (coinValue.placeID == coinIndex - 1)
                                {
                                    coinIndex = coinValue.placeID;
                                }
                                else
                                {
                                    coinIndex = 4;
                                }
                                // Reaching seat 0 through an unbroken run counts one right-to-left
                                // sweep and re-checks missions.
                                if (coinIndex == 0)
                                {
                                    Global.TotalNoOfCoinsCollectedFromRTtoLT++;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                                // Recomputed after PX changes so the level state includes the new
                                // XP.
                                PlayerExperience.CalculatePlayerExperience();
                                CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
                                CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = parenttransfrom;
                                // Reads CustomerID before it is reset to -1 below; swapping these
                                // lines would index customerDetails with -1.
                                CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;
                                // Zeroing the amount and placeID means a reused coin object pays
                                // nothing until it is set up again.
                                coinValue.amount = 0;
                                coinValue.placeID = -1;
                                // Hides the coin, and also its first child if that child is
                                // active.
                                parentObj.SetActive(false);
                                if (parentObj.transform.GetChild(0).gameObject.activeSelf)
                                {
                                    parentObj.transform.GetChild(0).gameObject.SetActive(false);
                                }
                                CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

                                // In the tutorial, collecting the first pizza tip moves the guide
                                // on to the chicken-wings cooking step.
                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzacollectMoneyMsg);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.chickenWingsCookingMsg);
                                }

                                break;
                            }
                        }
                    }
                }
                #endregion
                // SelectAndPut is the only handled input type; for any other inputType the tap
                // does nothing beyond the coin logic above.
                switch (inputType)
                {
                    #region Select And Put
                    case InputType.SelectAndPut:
                        {
                            // Checked first, so any collider whose name contains "Plate" is
                            // handled here, even if it also contains "Item" or "Customer".
                            if (hit.collider.gameObject.name.Contains("Plate"))
                            {
                                // Plates respond outside onboarding, or only at the two
                                // select-cake steps during it.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SelectTheButterCreamCake ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SelectTheGlazedButterCreamCake || !OnBoarding.instance.onBoardingPlaying)
                                {
                                    // A held non-Item object is put onto the tapped plate;
                                    // otherwise the plate's product is picked up.
                                    if (selectedObject != null && !selectedObject.name.Contains("Item"))
                                    {
                                        PutSelectedToTarget(hit.collider.transform);
                                    }
                                    else if (!string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName) ||
                                        hit.collider.transform.GetChild(0).GetComponent<ProductManager>().productID != -1)
                                    {
                                        if (hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                                        {
                                            // When the product has a sprite, the plate's own
                                            // sprite is hidden before the product is lifted with
                                            // SelectItemFromSlab.
                                            hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
                                        }
                                        SelectItemFromSlab(hit.collider.transform.GetChild(0));
                                    }
                                }
                            }

                            else if (hit.collider.gameObject.name.Equals("Ingredient_CakeBaseRound_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
                            {
                                // Round bases can't be placed during onboarding.
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
                                    int _capacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
                                    // Round bases use slab indices 3 up to the capacity of
                                    // appliance 1; with a capacity of 5 only slabs 3 and 4 are
                                    // checked. When the capacity is 3 or less, the loop does
                                    // nothing.
                                    for (int i = 3; i < _capacity; i++)
                                    {
                                        if (slab[i].gameObject.activeSelf)
                                        {
                                            Transform plate = slab[i].transform;
                                            bool isEmpty = plate.GetComponent<PlateDetails>().isEmpty;
                                            bool isUnlocked = plate.GetComponent<PlateDetails>().isUnlocked;
                                            // Only an active plate that is both empty and unlocked
                                            // takes the base.
                                            if (isEmpty && isUnlocked)
                                            {
                                                // The plate is marked filled and its product child
                                                // is turned on and opened for toppings, seeded with
                                                // the tapped ingredient's ID.
                                                plate.GetComponent<PlateDetails>().isEmpty = false;
                                                plate.GetChild(0).gameObject.SetActive(true);
                                                plate.GetChild(0).GetComponent<ProductManager>().canPutIngredients = true;
                                                plate.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBakery(hit.collider.transform.GetComponent<IngredientDetails>().ID);
                                                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);

                                                // Stops after the first free plate, so one tap fills
                                                // exactly one plate.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (hit.collider.gameObject.name.Equals("Ingredient_CakeBaseSquare_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
                            {
                                // Square bases can be placed outside onboarding or at either
                                // tap-square-base step.
                                if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnSquareBaseCake
                                    || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnSquareBaseCakeAgain)
                                {
                                    ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
                                    int _capacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
                                    // Square bases scan from slab 0 up to the capacity of
                                    // appliance 0, so with a capacity of 3 slabs 0 to 2 are
                                    // checked.
                                    for (int i = 0; i < _capacity; i++)
                                    {
                                        if (slab[i].gameObject.activeSelf)
                                        {
                                            Transform plate = slab[i].transform;
                                            bool isEmpty = plate.GetComponent<PlateDetails>().isEmpty;
                                            bool isUnlocked = plate.GetComponent<PlateDetails>().isUnlocked;
                                            if (isEmpty && isUnlocked)
                                            {
                                                plate.GetComponent<PlateDetails>().isEmpty = false;
                                                plate.GetChild(0).gameObject.SetActive(true);
                                                plate.GetChild(0).GetComponent<ProductManager>().canPutIngredients = true;
                                                plate.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForBakery(hit.collider.transform.GetComponent<IngredientDetails>().ID);
                                                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
                                                // In the tutorial, placing the base moves the guide
                                                // to the matching butter-cream step: the plain cake
                                                // flow or the glazed cake flow.
                                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnSquareBaseCake)
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnSquareBaseCake);
                                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnButterCream);
                                                }
                                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGlazedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnSquareBaseCakeAgain)
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnSquareBaseCakeAgain);
                                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnButterCreamAgain);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (hit.collider.gameObject.name.Equals("ButterCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
                            {
                                // Butter cream can be taken outside onboarding, or at either
                                // tap-butter-cream step.
                                if (!OnBoarding.instance.onBoardingPlaying ||
                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnButterCream
                                    || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnButterCreamAgain)
                                {
                                    if (selectedObject == null)
                                    {
                                        // The z of scaleOffset is the camera distance that
                                        // ScreenToWorldPoint uses later when the drag position is
                                        // turned into world space.
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        // The drag copy comes from the butterCream prefab for the
                                        // current upgrade level, at that prefab's position. The
                                        // same index chooses the expected collider name above, so
                                        // the name and the prefab stay in step.
                                        selectedObject = Instantiate(butterCream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel], butterCream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].transform.position, Quaternion.identity);
                                        // The starting scale is stored so that a failed delivery
                                        // can restore it before the copy is destroyed.
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_CREAM_PICK);
                                    }
                                    // The guide only moves on when the tutorial is on the matching
                                    // step; it switches from tapping to dragging the cream.
                                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnButterCream)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnButterCream);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragOnButterCream);
                                    }
                                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGlazedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnButterCreamAgain)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnButterCreamAgain);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragOnButterCreamAgain);
                                    }
                                }
                            }

                            else if (hit.collider.gameObject.name.Equals("Glaze_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
                            {
                                // Glaze can be taken outside onboarding, or at the tap-glaze step.
                                if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnGlaze)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(glaze[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], glaze[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_CREAM_PICK);
                                    }
                                    // In the glazed cake tutorial, the guide switches from tapping
                                    // the glaze to dragging it onto the cake.
                                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGlazedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnGlaze)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnGlaze);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragGlazeOnCake);
                                    }
                                }

                            }
                            else if (hit.collider.gameObject.name.Equals("Raspberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)) // Strawberry
                            {
                                // Raspberry, cherry, gems and orange toppings can only be taken
                                // outside onboarding. Each spawns a drag copy from its
                                // level-indexed prefab array in the same way as the butter cream
                                // branch.
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(strawberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], strawberry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("Cherry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(cherry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel], cherry[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("Gems_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel))
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(kiwi[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel], kiwi[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("Orange_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(pineapple[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], pineapple[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                    }
                                }
                            }

                            else if (hit.collider.gameObject.name.Contains("DustBin"))
                            {
                                // Tapping the dust bin is left wholly to HandleDustBin.
                                HandleDustBin();
                            }

                            else if (hit.collider.gameObject.name.Equals("Main Beverage"))
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    // The tapped beverage is copied to follow the pointer, while
                                    // the original stays in place with its sprite hidden.
                                    Transform mainBev = hit.collider.transform;
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(mainBev.gameObject, mainBev.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        // The copy is renamed so that the sprite swap after the
                                        // raycast can recognise it by name.
                                        selectedObject.name = "Main Beverage";
                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                        isItemSelected = true;
                                        itemSelected = mainBev.gameObject;
                                        itemSelected.transform.position = mainBev.position;
                                        // The original's sprite renderer is disabled, but its
                                        // GameObject stays active, so a failed delivery only has
                                        // to turn the sprite back on.
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                        // When the beverage has a parent, that parent's child at
                                        // index 2 is hidden, and so is any child named Shadow.
                                        if (mainBev.transform.parent != null)
                                        {
                                            mainBev.transform.parent.GetChild(2).gameObject.SetActive(false);
                                            if (mainBev.transform.parent.Find("Shadow") != null)
                                            {
                                                mainBev.transform.parent.Find("Shadow").gameObject.SetActive(false);
                                            }
                                        }
                                        isItemSelected = true;
                                        // Allows one CheckProduct attempt against the next
                                        // customer that is tapped.
                                        canMatchWithCustomers = true;
                                        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedCoffeeFirstTime)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);
                                        }
                                        SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Contains("Appetizer") && !hit.collider.gameObject.name.Contains("Raw"))
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    Transform tempDatumApp = hit.collider.transform;
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = (Instantiate(tempDatumApp.gameObject, tempDatumApp.position, Quaternion.identity));
                                        // The copy is scaled to 0.8 before scaleX and scaleY are
                                        // stored, so a later restore returns it to 0.8 and not to
                                        // the original's scale.
                                        selectedObject.transform.localScale = new Vector3(0.8f, 0.8f, selectedObject.transform.localScale.z);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        selectedObject.name = "Appetizer";
                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                        isItemSelected = true;
                                        itemSelected = tempDatumApp.gameObject;
                                        itemSelected.transform.position = tempDatumApp.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                        // Both the appetizer and its parent's sprite are hidden
                                        // while the copy is held.
                                        itemSelected.transform.parent.transform.GetComponent<SpriteRenderer>().enabled = false;
                                        isItemSelected = true;
                                        canMatchWithCustomers = true;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
                                        // At the make-waffles step of the first square-cake order,
                                        // picking up a cooked appetizer ends the tutorial: the
                                        // timer comes back on, the flags are cleared and the dust
                                        // bin collider is enabled.
                                        if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapHereToMakeWaffels) {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapHereToMakeWaffels);
                                            OnBoarding.instance.disableTimer = false;
                                            OnBoarding.instance.onBoardingPlaying = false;
                                            OnBoarding.instance.orderedSquareCake = false;
                                            Global.isBakerFirstOrderOnBoardingDone = true;
                                            dustbin.GetComponent<BoxCollider>().enabled = true;
                                        }                                           
                                    }
                                }
                            }
                            else if (hit.collider.gameObject.name.Contains("Customer"))
                            {
                                // A customer tap does something only while an item is held.
                                if (isItemSelected)
                                {
                                    Transform customer = hit.collider.transform;
                                    // canMatchWithCustomers is cleared after one attempt, so each
                                    // pickup gets one CheckProduct call; later customer taps skip
                                    // it.
                                    if (canMatchWithCustomers)
                                    {
                                        CheckProduct(customer, itemSelected.transform);
                                    }
                                    canMatchWithCustomers = false;
                                    // When CheckProduct did not set matched, the original item is
                                    // shown again and the drag copy is destroyed after its stored
                                    // scale is put back.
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
                                    // Reset after every customer tap so the next delivery starts
                                    // from false.
                                    matched = false;
                                }
                            }
                            else if(hit.collider.gameObject.name.Equals("Appetizer_Raw"))
                            {
                                // Raw appetizers start cooking outside onboarding, or at the
                                // make-waffles step.
                                if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapHereToMakeWaffels)
                                {
                                    PotatoWedgesManager.instance.StartNow();
                                    if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapHereToMakeWaffels) {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapHereToMakeWaffels);
                                        // Pushes startTime back so the customer timer counts the
                                        // time before onboarding plus 2 seconds. For example, with
                                        // Time.time 100 and timeBeforeOnBoarding 30, startTime
                                        // becomes 68, and the timer reads 32 seconds elapsed.
                                        CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
                                        OnBoarding.instance.disableTimer = false;
                                        OnBoarding.instance.onBoardingPlaying = false;
                                        OnBoarding.instance.orderedSquareCake = false;
                                        Global.isBakerFirstOrderOnBoardingDone = true;
                                        dustbin.GetComponent<BoxCollider>().enabled = true;
                                    }
                                }
                            }

                            #region Select and Put Donut
                            else if (hit.collider.gameObject.name.Equals("Donut Parent"))
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    // Nothing is picked up when no donuts are left
                                    // (Global.DonutCount is 0).
                                    if (selectedObject == null && Global.DonutCount != 0)
                                    {
                                        // Picks the first child that is still stocked. With 6
                                        // children and 4 donuts left, temp2 is 2, so children 0
                                        // and 1 count as used. The clamp keeps the index at 0 when
                                        // DonutCount is more than childCount.
                                        int temp2 = hit.collider.transform.childCount - Global.DonutCount < 0 ? 0 : hit.collider.transform.childCount - Global.DonutCount;
                                        Transform selected = hit.collider.transform.GetChild(temp2);
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = (Instantiate(selected.gameObject, selected.position, Quaternion.identity));
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        // The name SpecialItem2 makes the sprite swap below use
                                        // the donut delivery sprite.
                                        selectedObject.name = "SpecialItem2";
                                        // The chosen source donut is recorded on the SpecialItem2
                                        // singleton.
                                        SpecialItem2.instance.selectedPeace = selected;
                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                        // The copy is set to scale 1 after scaleX and scaleY were
                                        // stored, so a restore uses the source donut's scale.
                                        selectedObject.transform.localScale = new Vector3(1f, 1f, selectedObject.transform.localScale.z);
                                        isItemSelected = true;
                                        itemSelected = selected.gameObject;
                                        itemSelected.transform.position = selected.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                        // shadowObj uses the same index as the donut children, so
                                        // the shadow under the chosen donut is hidden.
                                        SpecialItem2.instance.shadowObj[temp2].gameObject.SetActive(false);
                                        isItemSelected = true;
                                        canMatchWithCustomers = true;
                                    }
                                }
                            }
                            #endregion

                            #region Donut , Donut Raw , Donut Load
                            else if (hit.collider.gameObject.name.Contains("Item"))
                            {
                                // Names containing "Item" go to SelectItemFromOven; this check
                                // comes after "Plate" and the ingredient names, so those names
                                // match first.
                                SelectItemFromOven(hit.collider.transform);
                            }
                            #endregion
                            else if (selectedObject != null)
                            {
                                // Held objects whose name contains "Item" are kept; any other held
                                // copy is dropped after its stored scale is restored.
                                if (!selectedObject.name.Contains("Item"))
                                {
                                    if (isItemSelected)
                                    {
                                        isItemSelected = false;
                                        canMatchWithCustomers = false;
                                        // The original was deactivated or only hidden, so it is
                                        // made visible again before the reference is cleared.
                                        itemSelected.SetActive(true);
                                        itemSelected = null;
                                    }
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    // doScale is set to true each time a copy is destroyed, and
                                    // the stored scale is zeroed.
                                    doScale = true;
                                    selectedObject = null;
                                }
                            }
                        }
                        break;
                    #endregion
                }
            }


        }

        // Runs after the raycast, so a copy created on this tap gets its delivery look at once.
        if (selectedObject != null)
        {
            switch (selectedObject.name)
            {
                case "Main Beverage":
                    // The held beverage takes the delivery sprite for product upgrade 0's current
                    // level; the donut takes the one for product upgrade 2.
                    selectedObject.GetComponent<SpriteRenderer>().sprite = hotChocolateDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                    break;
                case "SpecialItem2":
                    selectedObject.GetComponent<SpriteRenderer>().sprite = donutDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    break;
            }
            // Sorting order 24 draws the held copy over sprites with a lower order in the same
            // sorting layer.
            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;
        }



        #region Play Sound If Wrong Selection
        if (selectedPlate != null && wrongDelivery)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_WOOD);
        }
        if (selectedMain != null && wrongDelivery)
        {
            switch (selectedMain.GetComponent<ProductDetails>().ID)
            {
                case 7:
                    break;
                case 11:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                    break;
                case 4:
                    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                    break;
            }

        }
        if (selectedApp != null && wrongDelivery)
        {
            switch (selectedApp.GetComponent<IngredientDetails>().ID)
            {
                case 1:
                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK_PAN);
                    break;
                case 2:
                case 3:
                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                    break;
            }
        }
        #endregion


        // Reset to true at the end of every tap that reaches this point.
        wrongDelivery = true;
        if (selectedObject != null)
        {
            // destinationPos starts at the copy's current spot, which is the tap point for copies
            // placed with ScreenToWorldPoint above.
            destinationPos = selectedObject.transform.position;
        }
        // The plate highlight particles are turned off at the end of every tap that reaches this
        // point.
        DisablePlateParticle();
    }
}
