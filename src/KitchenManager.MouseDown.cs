using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

/// <summary>
/// Kitchen manager class manages all the player actions when he taps or drag and drop
/// </summary>

public partial class KitchenManager : MonoBehaviour
{
    /// <summary>
    /// Called when tapped on screen and there are objects with off mesh collider on tapped position
    /// </summary>
    public void OnMouseDownCustom()
    {
        // While the result screen is shown every tap is ignored, including the hourglass move and
        // the tapped flag.
        if (resultScreen.activeSelf == true)
        {
            return;
        }
        if ((!OnBoarding.instance.hourGlassObject.activeSelf) && (OnBoarding.instance.onBoardingPlaying))
        {
            // During onboarding, while the hourglass is hidden, it is parked 0.8 world units above
            // the tap point so it appears next to the finger.
            Vector3 WorldPos = Vector3.zero;
            WorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            OnBoarding.instance.hourGlassObject.transform.position = new Vector3(WorldPos.x, WorldPos.y + 0.8f, 0);
        }

          // This flag is set for any tap that gets past the result screen check, even one that
          // hits nothing.
          Global.isTapped = true;           // If player has tapped

        GameObject obj = null;
        GameObject appetizerObj = null;
        GameObject ingredientObj = null;

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.name.Equals("CheeseCakeRefillButton"))
            {
                // The refill flag is set before the background and lock checks, so it stays set
                // even if the tap then returns early.
                isRefillButtonPressed = true;
            }
            if (hit.collider.gameObject.name.Equals("BG Overlay"))          // If background is tapped
            {
                // Returning here also skips resetting wrongDelivery and disabling plate particles
                // at the end of the method.
                return;
            }
            // Until the inside is opened, only the gold coin passes this check. Every other tap
            // returns before any cooking, serving or cleanup below.
            if (!GameManager.canGoInside)       // If Customer's inside are not opened
            {
                if (!hit.collider.gameObject.name.Equals("Coin_Gold"))      // Only the gold coin can be tapped
                {
                    return;
                }
            }
            if (selectedObject == null)         // If no object is selected is drag and drop or no product is in hand
            {
                // Red sauce ---------------------------------------------------------------------//

                if (hit.collider.gameObject.name.Equals("Ingredient1_Raw" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                    ingredientUpgrade[1].upgradeLevel))    // If red sauce is tapped
                {
                    // During onboarding the red sauce can only be started on its own tutorial
                    // step. Outside onboarding it is always allowed.
                    if (((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnRedSauceMsg) || (!OnBoarding.instance.onBoardingPlaying))
                )
                    {
                        ApplianceUpgrade appUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].
                                applianceUpgrade[1];
                        // Pan capacity is looked up by the current appliance level, so count must
                        // never be more than the number of fryingPan entries.
                        int count = appUpgrade.capacity[appUpgrade.upgradeLevel];

                        // This tap cooked something, so the wrong-delivery sounds at the end are
                        // suppressed. wrongDelivery is set back to true at the end of every tap.
                        wrongDelivery = false;

                        // Only the first active, empty, unlocked pan is filled. The break keeps
                        // one tap to one pan.
                        for (int i = 0; i < count; i++)
                        {
                            if (fryingPan[i].gameObject.activeSelf)                       
                            {
                                FryingPanDetails det = fryingPan[i].GetComponent<FryingPanDetails>();
                                if (det.IsEmpty && det.IsUnlocked)                         // If frying pan is empty
                                {
                                    det.IsEmpty = false;                                   // It is not empty anymore
                                    // The pan script is enabled before startNow so its timing can
                                    // run from this tap.
                                    det.enabled = true;                                    // Enable script of frying pan
                                    det.startNow();
                                    fryingPan[i].GetChild(0).gameObject.SetActive(true);   // Set child which displays ingredient active

                                    IngredientUpgrade ingred = UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                        ingredientUpgrade[1];
                                    // The pan's child is renamed with a "Cooking" suffix so it
                                    // never equals the raw button name "Ingredient1_Raw" plus
                                    // level. A tap on a pan that is already cooking therefore does
                                    // not start another pan. FryingPanDetails is expected to
                                    // rename it again when the sauce turns cooked or burnt.
                                    fryingPan[i].GetChild(0).gameObject.name = "Ingredient1_Raw" + ingred.upgradeLevel + "Cooking";
                                    fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = redSaucePan[appUpgrade.upgradeLevel];
                                    // Order 4 for the pan and 5 for the sauce inside it keep the
                                    // sauce drawn on top of the pan.
                                    fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                    fryingPan[i].GetChild(0).Find("RedSauce").gameObject.SetActive(true);
                                    fryingPan[i].GetChild(0).Find("RedSauce").GetComponent<SpriteRenderer>().sprite = redSauceRaw[ingred.upgradeLevel];
                                    fryingPan[i].GetChild(0).Find("RedSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;

                                    // The tutorial moves on only during the first pasta order.
                                    // This is checked after the pan is filled, so a tap with no
                                    // free pan does not advance the tutorial.
                                    if (((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedPastaFirstTime == true)))
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnRedSauceMsg);
                                        OnBoarding.instance.
                                            DisplayInGameOnBoarding(InGameBoardingIDs.sauceWillNeedSomeTimeMsg);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                // White sauce ----------------------------------------------------------------//

                else if (hit.collider.gameObject.name.Equals("Ingredient5_Raw" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                    ingredientUpgrade[5].upgradeLevel))     // If white sauce is clicked
                {
                    if (((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnWhiteSauce) ||
                        (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnWhiteSauceAgain) || (!OnBoarding.instance.onBoardingPlaying)))
                    {
                        ApplianceUpgrade appUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].
                           applianceUpgrade[5];
                        int count = appUpgrade.capacity[appUpgrade.upgradeLevel];
                        wrongDelivery = false;

                        // White sauce pans start at index 4, so only pans from index 4 up to the
                        // current capacity take white sauce. With capacity 5 only pan 4 is tried.
                        // With a capacity of 4 or less the loop never runs and the tap does
                        // nothing.
                        for (int i = 4; i < count; i++)                         // For frying pans from index 4 onwards
                        {
                            if (fryingPan[i].gameObject.activeSelf)
                            {
                                FryingPanDetails det = fryingPan[i].GetComponent<FryingPanDetails>();
                                if (det.IsEmpty && det.IsUnlocked)
                                {
                                    det.IsEmpty = false;
                                    det.enabled = true;
                                    det.startNow();
                                    fryingPan[i].GetChild(0).gameObject.SetActive(true);
                                    IngredientUpgrade ingred = UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                        ingredientUpgrade[5];
                                    // White sauce uses "_0Cooking" so the name cannot match the
                                    // raw button or the cooked name. The cooked name carries both
                                    // the ingredient level and the appliance level, for example
                                    // "Ingredient5_Cooked2_1".
                                    fryingPan[i].GetChild(0).gameObject.name = "Ingredient5_Raw" + ingred.upgradeLevel + "_0Cooking";
                                    fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = whiteSaucePan[appUpgrade.upgradeLevel];
                                    fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                    fryingPan[i].GetChild(0).Find("WhiteSauce").gameObject.SetActive(true);
                                    fryingPan[i].GetChild(0).Find("WhiteSauce").GetComponent<SpriteRenderer>().sprite = whiteSauceRaw[ingred.upgradeLevel];
                                    fryingPan[i].GetChild(0).Find("WhiteSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;
                                    // The same white sauce tap leads to different tutorial steps
                                    // depending on whether this is the first or the second white
                                    // sauce step.
                                    if (OnBoarding.instance.onBoardingPlaying == true)
                                    {
                                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnWhiteSauce)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnWhiteSauce);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.whiteSauceIsCooking);
                                        }
                                        else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnWhiteSauceAgain)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnWhiteSauceAgain);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.extraWhiteSauce);
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
                // Coin ----------------------------------------------------------------------//

                else if (hit.collider.gameObject.name.Equals("Coin_Gold"))           // If coin
                {
                    // During onboarding a coin can only be collected on the first earning step.
                    if ((!OnBoarding.instance.onBoardingPlaying) || (((OnBoarding.instance.onBoardingPlaying)) && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg))
                    {
                        // The first tip pick-up is recorded only once, and later taps leave the
                        // flag set.
                        if (!Global.IsFTUECustomer01TipPickupEventRegistered)
                        {
                            Global.IsFTUECustomer01TipPickupEventRegistered = true;
                        }
                        Transform parent = hit.collider.gameObject.transform.parent;                    // Store parent of coin
                        GameObject coinObject = hit.collider.gameObject;                                // Store coin object
                        CoinValue coinValue = coinObject.GetComponent<CoinValue>();                     // Get its coin values

                        GenerateCollectableCoins.instance.isMenuHUD = false;
                        // Every seat C1 to C4 spawns the same 10 flying coins. This is only the
                        // visual effect, and it does not depend on the coin's amount.
                        if (coinObject.transform.parent.transform.name.Equals("C1"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);

                        }
                        else if (coinObject.transform.parent.transform.name.Equals("C2"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);

                        }
                        else if (coinObject.transform.parent.transform.name.Equals("C3"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);

                        }
                        else if (coinObject.transform.parent.transform.name.Equals("C4"))
                        {
                            GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);

                        }



                        SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);            // Play sound of coin

                        // The coin is linked to its seat only by parent transform. If no seat has
                        // this transform, no reward is given and the coin stays active.
                        for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
                        {
                            if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == parent)                  // Find the seat the coin belongs to
                            {
                                // The reward is read from CoinValue here, before its amount is set
                                // to 0 further down. Moving the reset above this line would award
                                // nothing.
                                GameManager.coinsCollected += coinValue.amount;                                      // Increment coins collected
                                if (!ServerDataHandler.OpenDemoLevel)
                                {
                                    PlayerExperience.PX += coinValue.XP;                                                 // Increment Px for player exp
                                    Global.totalXPEarned += coinValue.XP;                                                 // Increment Px for player exp
                                    PlayerExperience.CalculatePlayerExperience();
                                }


                                CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;                        // Seat is empty now 
                                CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = parent;               // Keep the seat's transform
                                // The seat's CustomerID is still valid at this point and is only
                                // set to -1 afterwards. Marking the customer's coin as collected
                                // has to stay before that reset.
                                CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.
                                    placeDetails[i].CustomerID].IsCoinCollected = true;                                       // Customer's coin is collected

                                coinValue.amount = 0;
                                // placeID -1 and amount 0 mark the pooled coin as free before it
                                // is hidden.
                                coinValue.placeID = -1;                                                            // Set the coin values to below values
                                coinObject.SetActive(false);                                                             // Deactivate cash object
                                // The coin's first child is hidden together with the coin, so it
                                // does not show up the next time the coin is reused.
                                if (coinObject.transform.GetChild(0).gameObject.activeSelf)
                                {
                                    coinObject.transform.GetChild(0).gameObject.SetActive(false);                 // If child object is active, deactivate it
                                }
                                CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;         // Set customer ID of seat details as -1

                                if (OnBoarding.instance.onBoardingPlaying == true)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
                                    OnBoarding.instance.disableTimer = false;
                                    OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
                                    // The dustbin collider is switched on only after the first
                                    // tutorial coin, so it cannot be tapped before that step.
                                    dustbin.GetComponent<BoxCollider>().enabled = true;
                                    // The spawn start time is pushed back by the onboarding wait
                                    // plus 2 seconds, so the second tutorial customer becomes due
                                    // almost at once instead of a full interval later.
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2;
                                }
                                break;
                            }
                        }
                    }
                    // This check runs on every coin tap in the demo level, even when onboarding
                    // blocked the pick-up above. It restarts onboarding to point at the level
                    // result once all customers are done.
                    if (ServerDataHandler.OpenDemoLevel && GameManager.instance.allCustDone)
                    {
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.LevelResultHandOnBoarding);
                        OnBoarding.instance.onBoardingPlaying = true;
                    }
                }

                // The switch runs after the sauce and coin checks for every hit. A tap on a sauce
                // button or a coin also passes through these name checks, but none of them match
                // those names.
                switch (inputType)
                {
                    // Select and put two step process //---------------------------------------------------------------------------------------//
                    case InputType.SelectAndPut:
                        {
                            // Slab -------------------------------------------------------------------//

                            if (hit.collider.gameObject.name.Contains("Plate"))					// If it is slab
                            {
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pastaReadyToServeMsg || !OnBoarding.instance.onBoardingPlaying)
                                {
                                    // A held object whose name contains "Item" is not put onto a
                                    // plate. A tapped plate that already has food is picked up
                                    // instead.
                                    if ((selectedObject != null) && (!selectedObject.name.Contains("Item")))       // If there is any object on hand / drag and drop
                                    {
                                        PutSelectedToTarget(hit.collider.transform);                               // put the selected object to tapped target
                                    }
                                    else if ((!string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName)) || (hit.collider.transform.GetChild(0).GetComponent<ProductManager>().productID != -1))
                                    {
                                        // If player tabs a filled slab while there is no object on hand / drag and drop, it should move to hand / drag and drop for movinf to customers seat

                                        if (hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                                        {
                                            hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;          // Don't show the tray pic
                                        }
                                        SelectItemFromSlab(hit.collider.transform.GetChild(0));
                                                                                                            // Make the selection
                                    }
                                }
                            }

                            // Ingredients -----------------------------------------------------------//

                            // Pasta-------------------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Ingredient0_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[0].upgradeLevel))			// If Pasta is tapped
                            {
                                if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPastaMsg) || (!OnBoarding.instance.onBoardingPlaying))
                                {
                                    ApplianceUpgrade appUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].
                                        applianceUpgrade[0];
                                    // Capacity follows the pasta appliance upgrade level. Each tap
                                    // fills only the first active, empty, unlocked slab, starting
                                    // from slab 0.
                                    int count = appUpgrade.capacity[appUpgrade.upgradeLevel];                           // Get total count of appliance (4 or 5)
                                    for (int i = 0; i < count; i++)
                                    {
                                        if (slab[i].gameObject.activeSelf)                                  // If respective slab is active
                                        {
                                            Transform containerTransform = slab[i];
                                            bool isEmpty = containerTransform.GetComponent<PlateDetails>().isEmpty;              // Check if slab is empty
                                            bool isSlabUnlocked = containerTransform.GetComponent<PlateDetails>().isUnlocked;   // Check if slab is unlocked

                                            if (isEmpty && isSlabUnlocked)                                                  // If slab is empty and unlocked
                                            {
                                                containerTransform.GetComponent<PlateDetails>().isEmpty = false;            // It is not empty now
                                                // The slab is filled with the ID of the tapped
                                                // ingredient, so the ingredient's collider object
                                                // must carry IngredientDetails.
                                                containerTransform.GetChild(0).GetComponent<ProductManager>().SetPlateItems(hit.collider.transform.GetComponent<IngredientDetails>().ID);  // Fill slab with the respective ingredient

                                                if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedPastaFirstTime == true))
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnPastaMsg);
                                                    // The red sauce hint is shown after a 1 second
                                                    // delay, started here as a coroutine on this
                                                    // component.
                                                    StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.tapOnRedSauceMsg, 1.0f));
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // White Pasta------------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Ingredient4_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[4].upgradeLevel))    // If SA+ is tapped
                            {
                                if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.youCanServeWhiteSaucePasta) || (!OnBoarding.instance.onBoardingPlaying))
                                {
                                    ApplianceUpgrade appUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].
                                        applianceUpgrade[4];
                                    int count = appUpgrade.capacity[appUpgrade.upgradeLevel];                          // Check total slab count whether 4 or 5

                                    // White pasta plates start at slab index 3, so only slabs 3 up
                                    // to the current capacity are tried. With capacity 5 that is
                                    // slabs 3 and 4, and the lower slabs are left for red sauce
                                    // pasta.
                                    for (int i = 3; i < count; i++)                                                     // Check for all slabs from index 3 onwards
                                    {
                                        if (slab[i].gameObject.activeSelf)
                                        {
                                            Transform containerTransform = slab[i];
                                            bool isEmpty = containerTransform.GetComponent<PlateDetails>().isEmpty;
                                            bool isSlabUnlocked = containerTransform.GetComponent<PlateDetails>().isUnlocked;

                                            if (isEmpty && isSlabUnlocked)
                                            {
                                                containerTransform.GetComponent<PlateDetails>().isEmpty = false;
                                                containerTransform.GetChild(0).GetComponent<ProductManager>().SetPlateItems(hit.collider.transform.GetComponent<IngredientDetails>().ID);
                                                if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.youCanServeWhiteSaucePasta))
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.youCanServeWhiteSaucePasta);
                                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapOnWhiteSauce);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Red sauce cooked --------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[1].upgradeLevel))			// If red sauce is Tapped
                            {
                                if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapNPourRedSauceMsg) || (!OnBoarding.instance.onBoardingPlaying))
                                {
                                    if (selectedObject == null)					// If no object is in hand
                                    {
                                        // The z value is the distance from the camera used by
                                        // ScreenToWorldPoint. Without it the object would be
                                        // placed on the camera plane.
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);  // Get z scale of object
                                        moved = false;
                                        // The tapped pan's own sauce object is moved into the
                                        // hand, so itemPos keeps its start position for putting it
                                        // back.
                                        itemPos = hit.collider.transform.position;           // Get tapped position
                                        selectedObject = hit.collider.gameObject;            // Object on hand is the object tapped

                                        scaleX = hit.collider.transform.localScale.x;        // Get x scale of object
                                        scaleY = hit.collider.transform.localScale.y;        // Get y scale of object

                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);       // Change object position to mouse position

                                        if (selectedObject.transform.parent != null)		// If the object tapped is parented
                                        {
                                            // Flag the pan so it knows its sauce is being carried
                                            // and not sitting in it.
                                            if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())  // If it is child of frying pan 
                                            {
                                                hit.collider.transform.parent.GetComponent<FryingPanDetails>().
                                                    isIngredientInHand = true;					// The ingredient of the frying pan is in hand now
                                            }
                                            else if (selectedObject.transform.parent.name.Contains("Storage"))		// If it is child of storage fridge
                                            {
                                                // The storage's second child is hidden to show the
                                                // item has been taken out.
                                                selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);	// Display to player that ingredient is removed from fridge
                                            }
                                        }
                                        if (((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedPastaFirstTime == true)))
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapNPourRedSauceMsg);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pourRedSauceHereMsg);

                                        }
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK_PAN);		// Play pan pickup sound
                                    }
                                }
                            }

                            // White sauce Cooked -------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Ingredient5_Cooked" +
                                UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[5].upgradeLevel + "_" +
                                UpgradeManager.applianceUpgradePerCity[Global.cityID].
                                applianceUpgrade[5].upgradeLevel))		// If White sauce is tapped
                            {
                                if (((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.whiteSauceIsReady) ||
                                        (OnBoarding.instance.currentBoardingID ==
                                        InGameBoardingIDs.savedByFoodWarmer) || (!OnBoarding.instance.onBoardingPlaying)))

                                {

                                    if (selectedObject == null)					// If no object in hand
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);   // Get z scale of object
                                        moved = false;
                                        itemPos = hit.collider.transform.position;           // Get tapped position
                                        selectedObject = hit.collider.gameObject;			  // Object on hand is the object tapped

                                        scaleX = hit.collider.transform.localScale.x;        // Get x scale of object
                                        scaleY = hit.collider.transform.localScale.y;        // Get y scale of object

                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);			// Change object position to mouse position

                                        if (selectedObject.transform.parent != null)		// If the object tapped is parented
                                        {
                                            if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())		// If it is child of frying pan 
                                            {
                                                hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                            }
                                            else if (selectedObject.transform.parent.name.Contains("Storage"))		// If it is child of storage fridge
                                            {
                                                selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);	// Display to player that ingredient is removed from fridge
                                            }
                                        }
                                        if (OnBoarding.instance.onBoardingPlaying == true)
                                        {
                                            // The white sauce pick-up leads to one of two tutorial
                                            // messages depending on whether the first white sauce
                                            // part is done.
                                            if (isWhiteSauceOnBoardingPart1Done == false)
                                            {
                                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.whiteSauceIsReady);
                                                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pourWhiteSauceHere);
                                            }
                                            else
                                            {
                                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.savedByFoodWarmer);
                                                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.foodWarmerIntro);
                                            }
                                        }

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK_PAN);		// Play pan pickup sound
                                    }
                                }
                            }

                            // Cheese ----------------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Ingredient2_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[2].upgradeLevel))			// If cheese is tapped
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)							// If no object on hand
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);  // Get z scale of object
                                        moved = false;

                                        // Create a copy of tapped ingredient object and name it as selected object
                                        selectedObject = Instantiate(
                                            sandwichCheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel],
                                            sandwichCheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].transform.position,
                                            Quaternion.identity);

                                        scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                        scaleY = selectedObject.transform.localScale.y;     // Get y scale of object

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);			// Play select ingredient sound
                                    }
                                }
                            }

                            // Lettuce ---------------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Ingredient3_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[3].upgradeLevel))    // If lettuce is tapped
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)						// If no object is present in hand
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);  // Get z scale of object
                                        moved = false;

                                        // Create a copy of tapped ingredient object and name it as selected object
                                        selectedObject = Instantiate(sandwichLettuce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel],
                                    sandwichLettuce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);

                                        scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                        scaleY = selectedObject.transform.localScale.y;     // Get y scale of object

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);			// Play select ingredient sound
                                    }

                                }
                            }

                            // White pasta ----------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Ingredient6_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[6].upgradeLevel))		// If SA+ is tapped
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)						// If no object is present in hand
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);  // Get z scale of object
                                        moved = false;

                                        // Create a copy of tapped ingredient object and name it as selected object
                                        selectedObject = Instantiate(
                                            whitePastaBasil[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel],
                                        whitePastaBasil[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].transform.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                        scaleY = selectedObject.transform.localScale.y;     // Get y scale of object

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);			// Play select ingredient sound
                                    }

                                }
                            }

                            // Erase Sauce Red Burnt -------------------------------------------------//

                            else if (hit.collider.gameObject.name.Contains("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[1].upgradeLevel))			// If red sauce is tapped
                            {
                                if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.sauceBurnedMsg) || (!OnBoarding.instance.onBoardingPlaying))
                                {
                                    // Burnt sauce is carried as the real pan child and not as a
                                    // copy. It is meant to be dropped in the dustbin.
                                    if (selectedObject == null)							// If no object is present in hand
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);  // Get z scale of object
                                        selectedObject = hit.collider.gameObject;               // Object on hand is the object tapped

                                        scaleX = hit.collider.transform.localScale.x;           // Get x scale of object
                                        scaleY = hit.collider.transform.localScale.y;           // Get y scale of object
                                        itemPos = hit.collider.transform.position;              // Get tapped position

                                        // The burnt sauce is assumed to sit under a frying pan,
                                        // because parent is read without a null check.
                                        if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())     // If it is child of frying pan 
                                        {
                                            hit.collider.transform.parent.GetComponent<FryingPanDetails>().
                                                isIngredientInHand = true;							// The ingredient of the frying pan is in hand now
                                        }

                                        if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.burnedPastaFirstTime == true))
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.sauceBurnedMsg);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropSauceInDustbinMsg);
                                        }
                                    }
                                }
                            }

                            // Erase Sauce white Burnt ----------------------------------------------//

                            else if (hit.collider.gameObject.name.Contains("Ingredient5_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[5].upgradeLevel +
                                "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].
                                applianceUpgrade[5].upgradeLevel))		// If White sauce is tapped
                            {
                                if (((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.sauceBurnedMsg) || (!OnBoarding.instance.onBoardingPlaying)))
                                {
                                    if (selectedObject == null)							// If no object is present in hand
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);   // Get z scale of object
                                        selectedObject = hit.collider.gameObject;       // Object on hand is the object tapped

                                        scaleX = hit.collider.transform.localScale.x;   // Get x scale of object
                                        scaleY = hit.collider.transform.localScale.y;   // Get y scale of object
                                        itemPos = hit.collider.transform.position;          // Get tapped position

                                        if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())     // If it is child of frying pan
                                        {
                                            hit.collider.transform.parent.GetComponent<FryingPanDetails>().
                                                isIngredientInHand = true;     						// The ingredient of the frying pan is in hand now
                                        }

                                        if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.burnedPastaFirstTime == true))
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.sauceBurnedMsg);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropSauceInDustbinMsg);
                                        }
                                    }
                                }
                            }

                            // Dust bin -------------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Contains("DustBin"))			// If dust bin is tapped
                            {
                                HandleDustBin();													// Start routine for tagging dust bin
                            }

                            // Beverage -------------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Main Beverage"))		// If beverage hot coffee is tapped
                            {
                                if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.coffeeReadyTapAndHandOverMsg) || (!OnBoarding.instance.onBoardingPlaying))
                                {
                                    if (selectedObject == null)						// If no object is present in hand
                                    {
                                        // The drink in hand is a copy. The original is only
                                        // hidden, and itemSelected keeps it so it can be shown
                                        // again if the delivery fails.
                                        Transform beverage = hit.collider.transform;    // Store the transform in which coffee is tapped
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);  // Get z scale of object
                                        moved = false;

                                        // Create a copy of tapped beverage object and name it as selected object
                                        selectedObject = Instantiate(beverage.gameObject, beverage.position, Quaternion.identity);

                                        scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                        scaleY = selectedObject.transform.localScale.y;     // Get y scale of object
                                        // Instantiate names the copy with a "(Clone)" suffix. The
                                        // name is reset because the customer matching code and the
                                        // sprite switch after the raycast both look objects up by
                                        // exact name.
                                        selectedObject.name = "Main Beverage";              // The name of copied object will be main beverage

                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                        isItemSelected = true;
                                        itemSelected = beverage.gameObject;                 // Store it for deactivating it from parent
                                        itemSelected.transform.position = beverage.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;		// Because we are displaying the beverage in hand/dragnd drop object instead of the parent object

                                        if (beverage.transform.parent != null)
                                        {
                                            // The parent's third child is hidden while the coffee
                                            // is carried.
                                            beverage.transform.parent.GetChild(2).gameObject.SetActive(false);	// Deactivate froth of the tapped object
                                        }
                                        isItemSelected = true;
                                        // Only the first customer tap after picking up may try a
                                        // match. The customer branch clears this flag.
                                        canMatchWithCustomers = true;                   // It will find a match for that customer in which it is dropped

                                        if (((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedCoffeeFirstTime == true)))
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(
                                                InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);

                                        }
                                        SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);			// Play beverage select sound
                                    }
                                }
                            }

                            // Side Beverage 1 Lemon Iced tea---------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Side Beverage1"))			// If iced tea 1 object is clicked
                            {
                                if (selectedObject == null)							// If no object is present in hand
                                {
                                    // IcedTea sits two levels above the tapped glass. Dispenser 0
                                    // is lemon tea and dispenser 1 is lime soda.
                                    IcedTea icedTea = hit.collider.transform.parent.parent.GetComponent<IcedTea>(); // Get its parent icedTea class

                                    // A tap on the glass goes through three states. An idle
                                    // dispenser starts filling. A busy dispenser that has finished
                                    // filling is picked up. A glass that is still filling ignores
                                    // the tap.
                                    if (!icedTea.icedTeaDispencer[0].isBusy)		// If there is no tea present in glass
                                    {
                                        if ((!OnBoarding.instance.onBoardingPlaying) || (
                                            OnBoarding.instance.currentBoardingID == InGameBoardingIDs.newlemonIcedTeatoMenu))
                                        {
                                            icedTea.StartNow(0);		// Start the process of filling lemon iced tea in glass

                                            if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedLemonTeaFirstTime == true) && (Global.isLemonTeaOnBoardingDone == false))
                                            {
                                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.newlemonIcedTeatoMenu);
                                                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.waitForLemonTeaToFill);

                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (!icedTea.isFilling[0])			// If the jug is not filling and tea is present in jug
                                        {
                                            if ((!OnBoarding.instance.onBoardingPlaying) || (
                                            OnBoarding.instance.currentBoardingID == InGameBoardingIDs.lemonTeaReadyToServe))
                                            {

                                                Transform beverage = hit.collider.transform;    // Store the transform in which tea is tapped
                                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                                // Get z scale of object
                                                moved = false;

                                                // Create a copy of tapped tea object and name it as selected object
                                                selectedObject = Instantiate(beverage.gameObject, beverage.position, Quaternion.identity);

                                                scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                                scaleY = selectedObject.transform.localScale.y;     // Get y scale of object
                                                selectedObject.name = "Side Beverage1";             // The name of the copy will be Side Beverage 1

                                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);		// Drag drop the copied objec according to mouse position

                                                isItemSelected = true;
                                                itemSelected = beverage.gameObject;           // Store it for deactivating it from parent
                                                itemSelected.transform.position = beverage.position;
                                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;        // Because we are displaying the beverage in hand/dragnd drop object instead of the parent object

                                                isItemSelected = true;
                                                canMatchWithCustomers = true;       // It will find a match for customer on droppping the tea the customer

                                                SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);			// Play beverage select sound
                                                if (OnBoarding.instance.onBoardingPlaying == true && OnBoarding.instance.orderedLemonTeaFirstTime == true)
                                                {
                                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.lemonTeaReadyToServe);
                                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropLemonTeaHere);

                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Side beverage 2 Sweet Lime Soda -------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Side Beverage2"))			// If Sweet lime soda is tapped
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    if (selectedObject == null)							// If no object is present in hand
                                    {
                                        IcedTea icedTea = hit.collider.transform.parent.parent.GetComponent<IcedTea>(); // Get its parent icedTea class

                                        if (!icedTea.icedTeaDispencer[1].isBusy)	// If there is no soda present in glass
                                        {
                                            icedTea.StartNow(1);		// Start the filling process of sweet lime soda
                                        }
                                        else if (!icedTea.isFilling[1])		// If the glass is not filling and soda is present in glass
                                        {
                                            Transform beverage = hit.collider.transform;    // Store the transform in which tea is tapped
                                            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                            // Get z scale of object
                                            moved = false;

                                            // Create a copy of tapped tea object and name it as selected object
                                            selectedObject = Instantiate(beverage.gameObject, beverage.position, Quaternion.identity);

                                            scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                            scaleY = selectedObject.transform.localScale.y;     // Get y scale of object
                                            selectedObject.name = "Side Beverage2";			    // The name of the copy will be Side Beverage 2

                                            selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                            isItemSelected = true;
                                            itemSelected = beverage.gameObject;           // Store it for deactivating it from parent
                                            itemSelected.transform.position = beverage.position;
                                            itemSelected.GetComponent<SpriteRenderer>().enabled = false;        // Because we are displaying the beverage in hand/dragnd drop object instead of the parent object

                                            isItemSelected = true;
                                            canMatchWithCustomers = true;       // It will find a match for customer on droppping the tea the customer
                                            SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);			// Play beverage select sound

                                        }
                                    }
                                }
                            }

                            // Appetizers ----------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Contains("Appetizer") && !hit.collider.gameObject.name.Contains("Raw"))	// If garlic bread in presses
                            {
                                if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg) || (!OnBoarding.instance.onBoardingPlaying))
                                {
                                    if (selectedObject == null)							// If no object is present in hand
                                    {
                                        Transform beverage = hit.collider.transform;    // Store the transform in which appetizer is tapped
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        // Get z scale of object
                                        moved = false;

                                        // Create a copy of tapped appetizer object and name it as selected object
                                        selectedObject = Instantiate(beverage.gameObject, beverage.position, Quaternion.identity);
                                        // The appetizer copy is shrunk to 0.8 before scaleX and
                                        // scaleY are stored. A cancelled delivery restores 0.8,
                                        // not the scale of the source object.
                                        selectedObject.transform.localScale = new Vector3(0.8f, 0.8f, selectedObject.transform.localScale.z);

                                        scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                        scaleY = selectedObject.transform.localScale.y;     // Get y scale of object

                                        selectedObject.name = "Appetizer";                  // The name of the copy will be Appetizer

                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

                                        isItemSelected = true;
                                        itemSelected = beverage.gameObject;         // Store it for deactivating it from parent
                                        itemSelected.transform.position = beverage.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;        // Because we are displaying the garlic bread in hand/dragnd drop object instead of the parent object

                                        // The appetizer's parent tray is hidden as well, and it
                                        // stays hidden until the item is restored or served.
                                        itemSelected.transform.parent.transform.GetComponent<SpriteRenderer>().enabled = false;

                                        isItemSelected = true;
                                        canMatchWithCustomers = true;           // It will find a match for customer on droppping appetizer the customer

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK3);			// Play appetizer select sound

                                        if (OnBoarding.instance.onBoardingPlaying == true && OnBoarding.instance.orderedGarlicBreadFirstTime == true)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);

                                        }
                                    }
                                }
                            }

                            // Finding customers ---------------------------------------------------//

                            else if (hit.collider.gameObject.name.Contains("Customer"))		// If customer is clicked
                            {
                                // Tapping a customer does nothing unless a copied item is in hand.
                                if (isItemSelected)					// If there is object selected in hand
                                {
                                    Transform customerTransform = hit.collider.transform;		// Store the transform of tapped customer
                                    if (canMatchWithCustomers == true)
                                    {
                                        // CheckProduct is expected to set matched when this
                                        // customer ordered the carried item.
                                        CheckProduct(customerTransform, itemSelected.transform);		// Check for matching products that customer ordered
                                    }

                                    canMatchWithCustomers = false;										// For next customer, it can no longer match

                                    // On a failed match the original item is shown again and the
                                    // copy is destroyed, so the player has to pick it up again.
                                    if (matched == false)													// If material donot match
                                    {

                                        if (isItemSelected)
                                        {
                                            itemSelected.SetActive(true);                                   // Activate the product that wass not matched with customer
                                            // Plate items named "Item" hid their parent tray when
                                            // picked up, so the tray is shown again. Other items
                                            // hid their own sprite, so that sprite is shown again.
                                            if (itemSelected.transform.name.Equals("Item"))
                                            {
                                                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;    // Again enable the tray
                                            }
                                            else
                                            {
                                                itemSelected.GetComponent<SpriteRenderer>().enabled = true;    // Again enable the tray
                                            }

                                            itemSelected = null;
                                        }
                                        isItemSelected = false;

                                        if (selectedObject != null)
                                        {
                                            selectedObject.transform.localScale = new Vector3(scaleX,
                                                scaleY, selectedObject.transform.localScale.z);

                                            Destroy(selectedObject);            // Destroy the copied dragged object

                                            scaleX = 0;
                                            scaleY = 0;
                                            doScale = true;
                                            selectedObject = null;
                                        }
                                    }
                                    // matched is cleared after each customer tap so the next tap
                                    // starts unmatched.
                                    matched = false;
                                }
                            }

                            // Special Items -------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("Appetizer_Raw"))		// If garlic bread in presses
                            {
                                // This only starts the garlic bread cooking. The bread is picked
                                // up later through the "Appetizer" branch.
                                if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.makeGarlicBreadMsg) || (!OnBoarding.instance.onBoardingPlaying))
                                {
                                    PotatoWedgesManager.instance.StartNow();            // Start the filling process of garlic bread
                                    if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedGarlicBreadFirstTime == true))
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.makeGarlicBreadMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.waitTillGarlicBreaReadyMsg);

                                    }

                                }
                            }

                            // Cheese Cake --------------------------------------------------------//

                            else if (hit.collider.gameObject.name.Equals("SpecialItem2"))		// If cheese cake button is clicked
                            {
                                if (!OnBoarding.instance.onBoardingPlaying)
                                {
                                    // A cheese cake count of zero blocks the pick-up, which keeps
                                    // the index above from pointing past the last slice.
                                    if (selectedObject == null && Global.SI_2_Count != 0)		// If no object is present in hand
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;

                                        // Cheese cake slices are taken from the front of the
                                        // parent's children as the count drops. With 6 children
                                        // and 4 slices left, index is 6 - 4 = 2. If the count is
                                        // larger than the number of children, the index is clamped
                                        // to 0 so GetChild stays in range.
                                        int index = hit.collider.transform.parent.childCount - Global.SI_2_Count;
                                        if (index < 0)
                                        {
                                            index = 0;
                                        }

                                        Transform specialItem2Transform = hit.collider.transform.parent.GetChild(index);

                                        // Create a copy of tapped special item object and name it as selected object
                                        selectedObject = Instantiate(specialItem2Transform.gameObject, specialItem2Transform.position,
                                            Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;     // Get x scale of object
                                        scaleY = selectedObject.transform.localScale.y;     // Get y scale of object

                                        selectedObject.name = "SpecialItem2";

                                        SpecialItem2.instance.selectedPeace = specialItem2Transform;            // Store it as new special items for finding its position

                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);			// Play special item select sound

                                        // The scale is forced to 1 only after scaleX and scaleY
                                        // are stored, so a cancelled pick-up restores the slice's
                                        // original scale and not 1.
                                        selectedObject.transform.localScale = new Vector3(1, 1, selectedObject.transform.localScale.z);

                                        isItemSelected = true;
                                        itemSelected = specialItem2Transform.gameObject;            // Store it for deactivating it from parent
                                        itemSelected.transform.position = specialItem2Transform.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;        // Because we are displaying the special item in hand/dragnd drop object instead of the parent object

                                        // The shadow under the slice just taken is hidden, and the
                                        // shadow moves on to the next slot unless this was the
                                        // last one. shadowObj needs at least as many entries as
                                        // the largest index reached here.
                                        SpecialItem2.instance.shadowObj[index].gameObject.SetActive(false);
                                        if (index < SpecialItem2.instance.shadowObj.Length - 1)
                                        {
                                            SpecialItem2.instance.shadowObj[index + 1].gameObject.SetActive(true);
                                        }

                                        isItemSelected = true;
                                        canMatchWithCustomers = true;           // It will find a match for customer on droppping appetizer the customer
                                    }
                                }
                            }
                            else if (selectedObject != null)
                            {
                                // Cooked or burnt red sauce stays in hand when something unrelated
                                // is tapped. Every other held item is dropped here.
                                if ((selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[1].upgradeLevel)) || (selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].
                                ingredientUpgrade[1].upgradeLevel)))	// If the object on hand / draganddrop is red sauce no need to destory
                                {

                                }
                                else
                                {
                                    // Tapping an unrelated object cancels the carry. The original
                                    // item is shown again and the copy is destroyed.
                                    if (isItemSelected)				// If the object on hand/ drag and drop is isItem Selected (Which is a clone of item tapped)
                                    {
                                        isItemSelected = false;

                                        canMatchWithCustomers = false;

                                        itemSelected.SetActive(true);           // Activate the product that is not needed
                                        if (itemSelected.transform.name.Equals("Item"))
                                        {
                                            itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;    // Again enable the tray
                                        }
                                        else
                                        {
                                            itemSelected.GetComponent<SpriteRenderer>().enabled = true;    // Again enable the tray
                                        }

                                        itemSelected = null;
                                    }

                                    // The stored scale is applied before Destroy, so it only
                                    // affects the object being destroyed.
                                    selectedObject.transform.localScale = new Vector3(scaleX,
                                                scaleY, selectedObject.transform.localScale.z);

                                    Destroy(selectedObject);            // Destroy the copied dragged object

                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;

                                    // Each tutorial drop hint is turned back into its pick-up
                                    // hint, so the player is asked to pick the item up again after
                                    // a cancel.
                                    if (((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedPastaFirstTime == true)))
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropPastaHereMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pastaReadyToServeMsg);

                                    }
                                    if (((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedCoffeeFirstTime == true)))
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropCoffeeHereMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(
                                            InGameBoardingIDs.coffeeReadyTapAndHandOverMsg);

                                    }
                                    if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedLemonTeaFirstTime == true))
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropLemonTeaHere);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.lemonTeaReadyToServe);

                                    }
                                    if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.orderedGarlicBreadFirstTime == true))
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        if (selectedObject != null)
        {
            // Plates moved through ProductManager already show their own sprite, so they are
            // excluded from the sprite swap.
            if (selectedObject.GetComponent<ProductManager>())      // We have instantiated the product so that we can move it with player
            {

            }
            else
            {
                // Only copies whose name was reset to an exact value get a delivery sprite here.
                // Main Beverage uses product upgrade 0 and SpecialItem2 uses product upgrade 5.
                // Any other name keeps its sprite.
                switch (selectedObject.name)
                {
                    case "Main Beverage":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = coffeeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].
                            productUpgrade[0].upgradeLevel];
                        break;
                    case "SpecialItem2":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = cheeseCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].
                            productUpgrade[5].upgradeLevel];
                        break;
                }
            }
            ChangeSortingOrder();
        }
        if (obj != null)
        {
            if (wrongDelivery)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);		// Play selected plate drop sound
            }
        }

        if (appetizerObj != null)
        {
            if (wrongDelivery)
            {
                switch (appetizerObj.GetComponent<ProductDetails>().ID)
                {
                    case 7:
                    case 11:
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);		// Play select product sound
                        break;
                    case 4:
                        SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);			// Play drop product sound
                        break;
                }
            }
        }
        if (ingredientObj != null)
        {
            if (wrongDelivery)
            {
                switch (ingredientObj.GetComponent<IngredientDetails>().ID)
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
        }
       
        // wrongDelivery defaults to true for the next tap. Only the sauce branches set it to
        // false.
        wrongDelivery = true;

        if (selectedObject != null)
        {
            // destinationPos is taken after any move above, so it holds the held object's position
            // after this tap.
            destinationPos = selectedObject.transform.position;
        }

        // Plate highlight particles are cleared on every tap that reaches this point. Taps that
        // returned early leave them as they are.
        DisablePlateParticle();
    }
}
