/*
 * Turns one press in the kitchen into game actions: a ray from the main camera through the pointer
 * finds the nearest 3D collider, and that GameObject's name picks the action. Many of those names
 * end in an upgrade level read from UpgradeManager for Global.cityID. With nothing held, raw
 * ingredients start cooking in the first free pan of their range, and gold coins pay out and free
 * their seat. Other names start a machine, lift an item or hand one to a customer through
 * CheckProduct. Afterwards the held item gets its delivery sprite, position and sorting order, and
 * DisablePlateParticle runs.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Facebook.Unity;
using Firebase.Analytics;


public partial class LorraraKitchenManager : MonoBehaviour
{

    /// <summary>
    /// There are three early exits: the result screen, the overlay and the locked state. After them
    /// comes one name match against the raycast hit, then post-processing of whatever is held.
    /// Those early returns also skip the delivery-sprite swap and DisablePlateParticle at the end,
    /// so any step that must happen on every press has to sit before them.
    /// </summary>
    public void OnMouseDownCustom()
    {
        // Both sound flags are cleared before the result-screen check, so even a press that is
        // ignored leaves them false.
        playPlatePutDownSound = false;  
        shouldPlaySFX = false;      

        // While the result screen is showing, the press changes nothing beyond the two flags
        // above: no raycast, no pickup and no particle reset.
        if (resultScreen.activeSelf) {
            return;
        }
        // isObjScaled is reset on every press that gets past the result-screen check, whether or
        // not the ray hits anything.
        isObjScaled = false;

        Global.isTapped = true; //Lets know player if he has made some interactions with system or not.
        GameObject itemNotDelivered = null;
        GameObject itemDelivered = null;
        GameObject ingredientDelivered = null;

        // Physics.Raycast only hits 3D colliders, so every tappable sprite needs one, such as a
        // BoxCollider. Only the nearest collider along the ray is reported, so a collider closer
        // to the camera hides the ones behind it.
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //Basic method to convert the point you have clicked in 3D space to a ray
                                                                     //This is just basic stuff that you would have to do to use raycast on the point you click

        if (Physics.Raycast(ray, out hit)) //Does the ray intersect any objects?
        {

            // The refill flag is set without returning, so a tap on this button still runs every
            // check below, including the popup close that follows.
            if(hit.collider.gameObject.name.Equals("ChurrosRefillButton"))
            {
                isRefillButtonPressed = true;
            }

            // A hit on the overlay ends the press at once: nothing under it can be tapped, and the
            // post-processing at the end of the method does not run.
            if (hit.collider.gameObject.name.Equals("BG Overlay"))
            {
                return;
            }

            // Any hit other than the popup itself closes an open refill popup through
            // DisableRefillPopupNotPurchased, and the press then carries on with the same hit.
            if (!hit.collider.gameObject.name.Equals("Refill_Popup"))
            {
                if (InGameState.instance.refillPopup.activeSelf)
                {
                    InGameState.instance.DisableRefillPopupNotPurchased();
                }
            }

            // While GameManager.canGoInside is false, gold coins are the only thing that can be
            // tapped; every other hit returns here.
            if(!GameManager.canGoInside)
            {
                if (!hit.collider.gameObject.name.Equals("Coin_Gold"))
                    return;
            }
            // Everything from here to the end of the switch runs only when no object was held at
            // the start of the press. The raw-ingredient and coin checks below do not assign
            // selectedObject, so it is still null when the switch is reached.
            if (selectedObject == null) //To pickup an item if mouse is not have any other item
            {
                    // The raw names carry the current upgrade level of that ingredient. For
                    // example, with ingredientUpgrade[0] at level 2 only an object named
                    // Ingredient_Quesadilla_Raw_2 matches, and a raw item named for another level
                    // falls through to the switch instead.
                    if (hit.collider.gameObject.name.Equals("Ingredient_Quesadilla_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)) //Regulate Quesedilla Object pick up.
                    {

                        // Pan capacity comes from applianceUpgrade[1] at its own upgrade level.
                        // Below it is used as the exclusive upper index into fryingPan.
                        ApplianceUpgrade fryingPanApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
                        int quesadillaMakerCookApacity = fryingPanApplianceUpgrade.capacity[fryingPanApplianceUpgrade.upgradeLevel];

                        wrongDelivery = false;

                        // sound_ID is a static field set just before PlaySFX, so it holds 1 while
                        // that call runs. The sound plays before the pan search, so it plays even
                        // when no pan is free.
                        SoundManager.sound_ID = 1;
                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);

                        // Scans pans 0 up to capacity - 1 and fills only the first one that is
                        // active, empty and unlocked. The break stops after one pan, so each tap
                        // starts one quesadilla. With capacity 3 and pan 0 busy, pan 1 is used if
                        // it is free, otherwise pan 2.
                        for (int index = 0; index < quesadillaMakerCookApacity; index++)
                        {
                            if (fryingPan[index].gameObject.activeSelf)
                            {
                                FryingPanDetails fryingPanDetails = fryingPan[index].GetComponent<FryingPanDetails>();

                                if (fryingPanDetails.IsEmpty && fryingPanDetails.IsUnlocked)
                                {
                                    // IsEmpty is cleared and the component is enabled before
                                    // startNow is called, so the scan on a later tap skips this
                                    // pan.
                                    fryingPanDetails.IsEmpty = false;
                                    fryingPanDetails.enabled = true;
                                    fryingPanDetails.startNow();

                                    // Child 0 of the pan is the food shown on it. It is made
                                    // visible, renamed to the tapped sprite's name plus "Cooking",
                                    // and given frame 0 of the quesadilla sprite set for the
                                    // current ingredient level.
                                    fryingPan[index].GetChild(0).gameObject.SetActive(true);
                                    fryingPan[index].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
                                    fryingPan[index].GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = fryingPanQuesadillaCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].sprite[0];

                                    break;
                                }
                            }
                        }
                    }
                    else if (hit.collider.gameObject.name.Equals("Ingredient_ChickenSteak_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
                    {
                        // Chicken steak reads its capacity from applianceUpgrade[5] and its
                        // sprites from the set for ingredientUpgrade[1].
                        ApplianceUpgrade fryingPanApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
                        int chickenSteakMakerCookApacity = fryingPanApplianceUpgrade.capacity[fryingPanApplianceUpgrade.upgradeLevel];

                        wrongDelivery = false;

                        SoundManager.sound_ID = 5;
                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);

                        // The scan starts at index 4, so capacity acts as an end index rather than
                        // a count. Capacity 6 searches pans 4 and 5, and a capacity of 4 or less
                        // searches none.
                        for (int index = 4; index < chickenSteakMakerCookApacity; index++)
                        {
                            if (fryingPan[index].gameObject.activeSelf)
                            {
                                FryingPanDetails fryingPanDetails = fryingPan[index].GetComponent<FryingPanDetails>();

                                if (fryingPanDetails.IsEmpty && fryingPanDetails.IsUnlocked)
                                {
                                    fryingPanDetails.IsEmpty = false;
                                    fryingPanDetails.enabled = true;
                                    fryingPanDetails.startNow();

                                    fryingPan[index].GetChild(0).gameObject.SetActive(true);
                                    fryingPan[index].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
                                    fryingPan[index].GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = fryingPanChickenSteakCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].sprite[0];

                                    break;
                                }
                            }
                        }
                    }
                    else if (hit.collider.gameObject.name.Equals("Ingredient_Chimichanga_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
                    {
                        // Chimichanga reads its capacity from applianceUpgrade[6] and its sprites
                        // from the set for ingredientUpgrade[2].
                        ApplianceUpgrade fryingPanApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6];
                        int chickenChimichangaMakerCookApacity = fryingPanApplianceUpgrade.capacity[fryingPanApplianceUpgrade.upgradeLevel];

                        wrongDelivery = false;

                        SoundManager.sound_ID = 6;
                        SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);

                        // The scan starts at index 8. Capacity 10 searches pans 8 and 9, and as
                        // above only the first active, empty, unlocked pan is filled.
                        for (int index = 8; index < chickenChimichangaMakerCookApacity; index++)
                        {
                            if (fryingPan[index].gameObject.activeSelf)
                            {
                                FryingPanDetails fryingPanDetails = fryingPan[index].GetComponent<FryingPanDetails>();

                                if (fryingPanDetails.IsEmpty && fryingPanDetails.IsUnlocked)
                                {
                                    fryingPanDetails.IsEmpty = false;
                                    fryingPanDetails.enabled = true;
                                    fryingPanDetails.startNow();

                                    fryingPan[index].GetChild(0).gameObject.SetActive(true);
                                    fryingPan[index].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
                                    fryingPan[index].GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = fryingPanChickenChimichangaCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].sprite[0];

                                    break;
                                }
                            }
                        }
                    }
                    else if (hit.collider.gameObject.name.Equals("Coin_Gold")) //To pickup Golden Coin.
                    {
                        // Coins can be collected whenever onboarding is off; during onboarding,
                        // only while the firstEarningMsg step is current. Because && binds tighter
                        // than ||, the test reads as "not playing, or playing and on that step".
                        if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg)
                        {
                            // The coin's parent is the seat it belongs to. It is matched against
                            // placeDetails below to find which place and customer the coin
                            // settles.
                            Transform targetP = hit.collider.gameObject.transform.parent;
                            GameObject coinObj = hit.collider.gameObject;
                            CoinValue coinValue = coinObj.GetComponent<CoinValue>();
                            GenerateCollectableCoins.instance.isMenuHUD = false;

                            // A coin under C1, C2, C3 or C4 spawns 10 collectable coins that fly
                            // from the coin to targetPosForCollectable. A coin under any other
                            // parent spawns none but is still credited below.
                            if (coinObj.transform.parent.transform.name.Equals("C1"))
                            {
                                GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                            }
                            else if (coinObj.transform.parent.transform.name.Equals("C2"))
                            {
                                GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                            }
                            else if (coinObj.transform.parent.transform.name.Equals("C3"))
                            {
                                GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                            }
                            else if (coinObj.transform.parent.transform.name.Equals("C4"))
                            {
                                GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                            }
                            // The pick sound plays even when no place matches the coin's parent
                            // and nothing gets credited.
                            SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);

                            // Only the first place whose PlaceTransform is this coin's parent is
                            // settled. The break after it means a coin pays out once per tap.
                            for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
                            {
                                if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == targetP)
                                {

                                    // Gold and XP come from the coin's CoinValue. Both XP counters
                                    // are raised before CalculatePlayerExperience runs, so that
                                    // call sees the new total.
                                    GameManager.coinsCollected += coinValue.amount;

                                    PlayerExperience.PX += coinValue.XP;
                                    Global.totalXPEarned += coinValue.XP;

                                    // coinIndex tracks an unbroken left-to-right run of pickups by
                                    // placeID. Starting from -1, coins with placeID 0, 1, 2 and 3
                                    // move it to 0, 1, 2 and 3. An out-of-order coin, such as 2
                                    // right after 0, drops it back to -1, and that coin does not
                                    // start a new run.
                                    if (coinValue.placeID == coinIndex + 1)
                                    {
                                        coinIndex = coinValue.placeID;
                                    }
                                    else
                                    {
                                        coinIndex = -1;
                                    }

                                    // CheckMissions runs once the run reaches index 3, which means
                                    // four seats were collected in order. A run already at 3 drops
                                    // back to -1 on the next coin, because no placeID equals 4 in
                                    // the sequence it tracks.
                                    if (coinIndex == 3)
                                    {
                                        Global.isCollectMoneyOf4PeopleFromLeftToRight = true;
                                        MissionSystemManager.instance.CheckMissions();
                                    }

                                
                                    PlayerExperience.CalculatePlayerExperience();
                                    // The place is freed for a new customer. IsCoinCollected is
                                    // set through CustomerID before CustomerID is cleared to -1
                                    // below, so these steps must keep this order or the wrong
                                    // customer entry would be read.
                                    CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
                                    CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = targetP;
                                    CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;

                                    // The amount and placeID are cleared before the coin object is
                                    // hidden, so a reused coin cannot pay twice or extend the run
                                    // with a stale seat.
                                    coinValue.amount = 0;
                                    coinValue.placeID = -1;
                                    coinObj.SetActive(false);

                                    // Child 0 of the coin is hidden as well if it was showing.
                                    if (coinObj.transform.GetChild(0).gameObject.activeSelf)
                                    {
                                        coinObj.transform.GetChild(0).gameObject.SetActive(false);
                                    }

                                    CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

                                    // Collecting the first coin during onboarding ends that step.
                                    // The message is hidden, onboarding stops, the timer and the
                                    // second customer's spawn are released, and the dustbin
                                    // collider is switched on.
                                    if (OnBoarding.instance.onBoardingPlaying)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
                                        OnBoarding.instance.onBoardingPlaying = false;
                                        OnBoarding.instance.disableTimer = false;
                                        OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
                                        dustbin.GetComponent<BoxCollider>().enabled = true;
                                        // startTime is back-dated so the customer clock counts the
                                        // time before onboarding plus 2 seconds as already passed.
                                        // With Time.time at 100 and timeBeforeOnBoarding at 30,
                                        // startTime becomes 68, giving 32 seconds elapsed.
                                        CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2;
                                    }

                                    break;
                                }
                            }
                        }
                    }

                // The switch has a case only for InputType.SelectAndPut, so any other input type
                // does nothing here. Inside the case the tests form one else-if chain: the first
                // matching name wins and their order matters. For example, any name containing
                // "Plate" is taken before every later test, and Equals("Quesadilla") is checked
                // ahead of Contains("Quesadilla_Burnt").
                switch (inputType)
                {
                    case InputType.SelectAndPut:
                    {
                        if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk")) //To touch Plates
                        {
                            if (selectedObject != null && !selectedObject.name.Contains("Item"))
                            {
                                PutSelectedToTarget(hit.collider.transform);
                            }
                            else
                            {
                                    // A plate is picked only when its child 0 holds a product,
                                    // shown by a non-empty spriteName or an assigned sprite. The
                                    // plate's own renderer is then hidden, and SelectItemFromSlab
                                    // takes over with that child.
                                    if (!string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName) || hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite!=null)
                                    {
                                        hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
                                        SelectItemFromSlab(hit.collider.transform.GetChild(0));
                                    }
                                }
                        }
                        else if (hit.collider.gameObject.name.Equals("PlateChunk_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel)) //To touch plate chunks
                        {
                            ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
                            int platesCount = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];

                            // The number of slab slots searched is the capacity of
                            // applianceUpgrade[0] at its level. Only the first active, empty,
                            // unlocked slot gets the plate.
                            for (int i = 0; i < platesCount; i++)
                            {
                                if (slab[i].gameObject.activeSelf)
                                {
                                    Transform bgTransform = slab[i].transform;
                                    bool isPlateEmpty = bgTransform.GetComponent<PlateDetails>().isEmpty;
                                    bool isPlateUnlocked = bgTransform.GetComponent<PlateDetails>().isUnlocked;

                                    if (isPlateEmpty && isPlateUnlocked)
                                    {
                                        // The slot is marked full, and its Item child shows the
                                        // stack's sprite and accepts ingredients. Its starting
                                        // price is the capacity entry of applianceUpgrade[3] at
                                        // the plate level, so that table also serves as the plate
                                        // price.
                                        bgTransform.GetComponent<PlateDetails>().isEmpty = false;
                                        bgTransform.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
                                        bgTransform.Find("Item").GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
                                        bgTransform.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
                                        int plateUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
                                        bgTransform.Find("Item").GetComponent<ProductManager>().productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[plateUpgrade];

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                                        // One plate per tap. If no slot is free, the tap does
                                        // nothing and plays no sound.
                                        break;
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("SourCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
                                hit.collider.gameObject.name.Equals("Salad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) ||
                                hit.collider.gameObject.name.Equals("Rice_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)) //To touch ingredients {Sour cream, salad and rice}
                        {
                                // Each of these three branches creates a new copy of the prefab
                                // for the current level, at the prefab's own position, and makes
                                // it selectedObject; the prefab itself is left untouched. scaleX
                                // and scaleY keep the copy's starting scale.
                                if (hit.collider.gameObject.name.Equals("SourCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
                                {
                                    if (selectedObject == null)
                                    {
                                        // The z value scaleOffset is what ScreenToWorldPoint
                                        // treats as the distance in front of the camera wherever
                                        // mousePositionPressed is turned into a world position.
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                        moved = false;
                                        selectedObject = Instantiate(sourCream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], sourCream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);

                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                    }
                                }
                                else if (hit.collider.gameObject.name.Equals("Salad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                        moved = false;
                                        selectedObject = Instantiate(salad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], salad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity);

                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                    }
                                }
                                else if (hit.collider.gameObject.name.Equals("Rice_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                                {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    selectedObject = Instantiate(rice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], rice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity);

                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;

                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                    }
                                }
                        }
                        else if (hit.collider.gameObject.name.Equals("Quesadilla"))
                        {
                            // Cooked items are picked up as the object itself, not as a copy.
                            // itemPos records where it stood, and the object jumps to the pointer
                            // at scaleOffset depth.
                            if (selectedObject == null)
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                moved = false;
                                itemPos = hit.collider.transform.position;
                                selectedObject = hit.collider.gameObject;

                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;

                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                // If the item sat in a pan, the pan is told the food is in hand.
                                // If it sat in a slot whose name contains Storage, that slot's
                                // child 1 is hidden instead. At most one of the two applies, and
                                // neither applies when the item has no parent.
                                if (selectedObject.transform.parent != null)
                                {
                                    if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                    {
                                        hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                    }
                                    else if (selectedObject.transform.parent.name.Contains("Storage"))
                                    {
                                        selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
                                    }
                                }

                                SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("ChickenSteak"))
                        {
                                // Same pickup as the quesadilla branch, for the cooked chicken
                                // steak.
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    itemPos = hit.collider.transform.position;
                                    selectedObject = hit.collider.gameObject;

                                    scaleX = hit.collider.transform.localScale.x;
                                    scaleY = hit.collider.transform.localScale.y;

                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                    if (selectedObject.transform.parent != null)
                                    {
                                        if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                        }
                                        else if (selectedObject.transform.parent.name.Contains("Storage"))
                                        {
                                            selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
                                        }
                                    }

                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                }
                        }
                        else if (hit.collider.gameObject.name.Equals("Chimichanga"))
                        {
                                // Same pickup as the quesadilla branch, for the cooked
                                // chimichanga.
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    itemPos = hit.collider.transform.position;
                                    selectedObject = hit.collider.gameObject;

                                    scaleX = hit.collider.transform.localScale.x;
                                    scaleY = hit.collider.transform.localScale.y;

                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                    if (selectedObject.transform.parent != null)
                                    {
                                        if (hit.collider.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                        }
                                        else if (selectedObject.transform.parent.name.Contains("Storage"))
                                        {
                                            selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
                                        }
                                    }

                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
                                }
                        }
                        else if (hit.collider.gameObject.name.Equals("SourCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
                        {
                            if(!OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    selectedObject = Instantiate(sourCream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], sourCream[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);

                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Salad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
                        {
                            if(!OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    selectedObject = Instantiate(salad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel], salad[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity);

                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Rice_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                        {
                            if(!OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    selectedObject = Instantiate(rice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel], rice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].transform.position, Quaternion.identity);

                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                }
                            }
                        }
                        else if(hit.collider.gameObject.name.Contains("Storage"))
                        {
                            if (!OnBoarding.instance.onBoardingPlaying)
                            {
                                Transform item = hit.collider.transform;

                                if (selectedObject != null && !selectedObject.name.Contains("Item"))
                                {
                                    if (selectedObject.name.Equals("Quesadilla"))
                                    {
                                        GameObject childItem = item.GetChild(0).gameObject;

                                        hit.collider.enabled = false;
                                        childItem.SetActive(true);
                                        childItem.name = "Quesadilla";
                                        childItem.GetComponent<IngredientDetails>().ID = 14;
                                        IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                                        childItem.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                                        childItem.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                        }
                                }
                                    else if (selectedObject.name.Equals("ChickenSteak"))
                                    {
                                        GameObject childItem = item.GetChild(0).gameObject;

                                        hit.collider.enabled = false;
                                        childItem.SetActive(true);
                                        childItem.name = "ChickenSteak";
                                        childItem.GetComponent<IngredientDetails>().ID = 15;
                                        IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                                        childItem.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                                        childItem.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                        }
                                    }
                                    else if (selectedObject.name.Equals("Chimichanga"))
                                    {
                                        GameObject childItem = item.GetChild(0).gameObject;

                                        hit.collider.enabled = false;
                                        childItem.SetActive(true);
                                        childItem.name = "Chimichanga";
                                        childItem.GetComponent<IngredientDetails>().ID = 16;
                                        IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                                        childItem.GetComponent<IngredientDetails>().price = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
                                        childItem.GetComponent<SpriteRenderer>().sprite = selectedObject.GetComponent<SpriteRenderer>().sprite;

                                        if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                                        {
                                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                                        }
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Quesadilla_Burnt"))
                        {
                                // Burnt items are matched by substring and taken as the object
                                // itself. Unlike the cooked branches, moved is left as it was and
                                // the object is not moved to the pointer here.
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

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
                        else if (hit.collider.gameObject.name.Contains("ChickenSteak_Burnt"))
                        {
                                // Same handling as the burnt quesadilla, for a burnt chicken
                                // steak.
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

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
                        else if (hit.collider.gameObject.name.Contains("Chimichanga_Burnt"))
                        {
                                // Same handling as the burnt quesadilla, for a burnt chimichanga.
                                if (selectedObject == null)
                                {

                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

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
                            // A name containing DustBin that no earlier test took is passed to
                            // HandleDustBin.
                            HandleDustBin();
                        }
                        else if (hit.collider.gameObject.name.Equals("Main Beverage"))
                        {
                                // The tapped drink is copied to be dragged. The copy is renamed
                                // because Instantiate appends "(Clone)" to names, and the
                                // delivery-sprite switch after the raycast matches on the exact
                                // name "Main Beverage".
                                if (selectedObject == null)
                                {
                                    Transform siteBasket = hit.collider.transform;
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    selectedObject = Instantiate(siteBasket.gameObject, siteBasket.position, Quaternion.identity);

                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;

                                    selectedObject.name = "Main Beverage";

                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                    // The original stays in place as itemSelected with its
                                    // renderer turned off, so it looks lifted. It is shown again
                                    // if a customer tap does not produce a match.
                                    isItemSelected = true;
                                    itemSelected = siteBasket.gameObject;
                                    itemSelected.transform.position = siteBasket.position;
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;

                                    // The parent's child 2 is hidden, and so is a child named
                                    // Shadow. The Shadow step is skipped when Find returns null.
                                    if (siteBasket.transform.parent != null)
                                    {
                                        siteBasket.transform.parent.GetChild(2).gameObject.SetActive(false);
                                        if (siteBasket.transform.parent.Find("Shadow") != null)
                                        {
                                            siteBasket.transform.parent.Find("Shadow").gameObject.SetActive(false);
                                        }
                                    }

                                    isItemSelected = true;
                                    // canMatchWithCustomers allows exactly one CheckProduct call
                                    // on the next customer tap.
                                    canMatchWithCustomers = true;

                                    // scaleX and scaleY were read before this reset to 1, so they
                                    // still hold the tapped object's own scale.
                                    selectedObject.transform.localScale = new Vector3(1, 1, 1);

                                    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);
                                }
                        }
                        else if (hit.collider.gameObject.name.Equals("Side Beverage1"))
                        {
                            if (selectedObject == null)
                            {
                                // The IcedTea component sits two levels above the tapped cup. A
                                // tap on an idle dispenser calls StartNow(0) and picks nothing up.
                                // A tap while isFilling[0] is set does nothing. Only a dispenser
                                // that is busy but not filling yields a cup.
                                IcedTea icedTea = hit.collider.transform.parent.parent.GetComponent<IcedTea>();

                                if (!icedTea.icedTeaDispencer[0].isBusy)
                                {
                                    icedTea.StartNow(0);
                                }
                                else if (!icedTea.isFilling[0])
                                {
                                    // During onboarding the cup can be taken only on the
                                    // lemonTeaReadyToServe step, while starting the dispenser
                                    // above is allowed at any step.
                                    if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.lemonTeaReadyToServe)
                                    {
                                        Transform siteBasket = hit.collider.transform;
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                        moved = false;
                                        selectedObject = Instantiate(siteBasket.gameObject, siteBasket.position, Quaternion.identity);

                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;

                                        selectedObject.name = "Side Beverage1";

                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                        isItemSelected = true;
                                        itemSelected = siteBasket.gameObject;
                                        itemSelected.transform.position = siteBasket.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;

                                        isItemSelected = true;
                                        canMatchWithCustomers = true;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Side Beverage2"))
                        {
                            // The second dispenser is blocked for the whole of onboarding, both
                            // starting and pickup. Otherwise it follows the same idle, filling and
                            // ready rules as the first, using index 1.
                            if (!OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    IcedTea icedTea = hit.collider.transform.parent.parent.GetComponent<IcedTea>();

                                    if (!icedTea.icedTeaDispencer[1].isBusy)
                                    {
                                        icedTea.StartNow(1);
                                    }
                                    else if (!icedTea.isFilling[1])
                                    {
                                        Transform siteBasket = hit.collider.transform;
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                        moved = false;
                                        selectedObject = Instantiate(siteBasket.gameObject, siteBasket.position, Quaternion.identity);

                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;

                                        selectedObject.name = "Side Beverage2";

                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                        isItemSelected = true;
                                        itemSelected = siteBasket.gameObject;
                                        itemSelected.transform.position = siteBasket.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;

                                        isItemSelected = true;
                                        canMatchWithCustomers = true;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Appetizer") && !hit.collider.gameObject.name.Contains("Raw"))
                        {
                            // Names containing Raw were excluded by the test above, so
                            // Appetizer_Raw reaches its own branch further down. During onboarding
                            // a cooked appetizer can be picked up only on the garlicBreadReadyMsg
                            // step.
                            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg || !OnBoarding.instance.onBoardingPlaying)
                            {
                                if (selectedObject == null)
                                {
                                    Transform siteBasket = hit.collider.transform;
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                    moved = false;
                                    selectedObject = Instantiate(siteBasket.gameObject, siteBasket.position, Quaternion.identity);

                                    // The copy is shrunk to 0.8 before scaleX and scaleY are read,
                                    // so here they hold 0.8 rather than the tapped object's scale.
                                    selectedObject.transform.localScale = new Vector3(.8f, .8f, selectedObject.transform.localScale.z);

                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;

                                    selectedObject.name = "Appetizer";

                                    selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                    isItemSelected = true;
                                    itemSelected = siteBasket.gameObject;
                                    itemSelected.transform.position = siteBasket.position;
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                    // Both the appetizer and its parent's sprite are hidden while
                                    // the copy is held.
                                    itemSelected.transform.parent.transform.GetComponent<SpriteRenderer>().enabled = false;
                                    isItemSelected = true;
                                    canMatchWithCustomers = true;

                                    SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
                                    // On the first garlic bread order in onboarding, picking it up
                                    // moves the hint from garlicBreadReadyMsg to
                                    // dropGarlicBreadMsg.
                                    if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Customer") )
                        {
                        // A customer tap acts only while an item is marked selected. CheckProduct
                        // runs at most once per pickup because canMatchWithCustomers is cleared
                        // right after it.
                        if(isItemSelected)
                            {
                            Transform customer = hit.collider.transform;

                            if (canMatchWithCustomers)
                            {
                                CheckProduct(customer, itemSelected.transform);
                            }
                            canMatchWithCustomers = false;
                            // matched is read after CheckProduct and cleared at the end of this
                            // block, so each attempt starts from false. When it stays false, the
                            // original item is shown again and the dragged copy is restored to its
                            // recorded scale and destroyed. scaleX and scaleY then go back to 0
                            // and doScale is set.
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

                            matched = false;
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Appetizer_Raw"))
                        {
                            // Tapping the raw appetizer only starts PotatoWedgesManager; nothing
                            // is picked up.
                            PotatoWedgesManager.instance.StartNow();
                        }
                        else if (hit.collider.gameObject.name.Equals("SpecialItem Parent")) //To touch Churros
                        {
                            // Churros can be taken only while ChurrosCount is non-zero. The child
                            // to take is childCount - ChurrosCount, clamped at 0. With 6 children
                            // and 4 churros left it is child 2, so children are used up from the
                            // front.
                            if (selectedObject == null && Global.ChurrosCount != 0)
                            {

                                int lastIndex = hit.collider.transform.childCount - Global.ChurrosCount;
                                if (lastIndex < 0)
                                {
                                    lastIndex = 0;
                                }

                                Transform siteBasket = hit.collider.transform.GetChild(lastIndex);
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset); //Takes the mouse coordinates for styling.

                                moved = false;
                                selectedObject = Instantiate(siteBasket.gameObject, siteBasket.position, Quaternion.identity);

                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;

                                // The copy is renamed so the churros delivery sprite is applied
                                // after the raycast. selectedPeace records the original child for
                                // SpecialItem2.
                                selectedObject.name = "SpecialItem2";
                                SpecialItem2.instance.selectedPeace = siteBasket;

                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed); //Assigns the styled object to that position.

                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                selectedObject.transform.localScale = new Vector3(1, 1, selectedObject.transform.localScale.z);

                                isItemSelected = true;
                                itemSelected = siteBasket.gameObject;
                                itemSelected.transform.position = siteBasket.position;
                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;

                                // The shadow under the taken churro is hidden and the next one is
                                // shown, unless this was the last shadow. With 6 shadows and
                                // lastIndex 5, no further shadow is shown.
                                SpecialItem2.instance.shadowObj[lastIndex].gameObject.SetActive(false);

                                if (lastIndex < SpecialItem2.instance.shadowObj.Length - 1)
                                {
                                    SpecialItem2.instance.shadowObj[lastIndex + 1].gameObject.SetActive(true);
                                }

                                isItemSelected = true;
                                canMatchWithCustomers = true;
                            }
                        }
                        else if (selectedObject != null)
                        {
                            if (selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)) //Not to Destroy the item
                            {

                            }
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

                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);

                                Destroy(selectedObject);

                                scaleX = 0;
                                scaleY = 0;
                                doScale = true;
                                selectedObject = null;
                            }
                        }
                    }
                    break;
                    }
            
            }
        }

        // This runs on whatever is held after the press, including an object kept from an earlier
        // press, since a hit while holding skips the switch above.
        if (selectedObject != null)
        {
            // Items carrying a ProductManager take a delivery sprite chosen by the index stored
            // for their spriteName. A spriteName missing from productIDsDictionary leaves the
            // sprite and scale as they were.
            if (selectedObject.GetComponent<ProductManager>())
            {
                var spriteName = selectedObject.GetComponent<ProductManager>().spriteName;

                if (productIDsDictionary.ContainsKey(spriteName))
                {
                    var spriteIndex = productIDsDictionary[spriteName];

                    // Indices below 8 pick from the table chosen by the levels of
                    // ingredientUpgrade[0] and [3], while 8 and above pick from the one chosen by
                    // [4] and [6]. The same index is used in both cases, so spriteIndex 9 reads
                    // sprite[9].
                    if (spriteIndex < 8 ) 
                    {
                        selectedObject.GetComponent<SpriteRenderer>().sprite = mainDishDeliverySprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].
                                                                                mainDishDeliveryDishCombinations[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].sprite[spriteIndex];
                    }
                    else
                    {
                        selectedObject.GetComponent<SpriteRenderer>().sprite = mainDishDeliverySprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].
                                                                                mainDishDeliveryDishCombinations[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].sprite[spriteIndex]; 
                    }

                    // Delivery dishes are drawn at 0.75 scale in x and y, with z kept.
                    selectedObject.transform.localScale = new Vector3(.75f, .75f, selectedObject.transform.localScale.z);
                }
            }
            else
            {
                // Other held items are told apart by name, which is why the pickup branches rename
                // their copies. Main Beverage and SpecialItem2 get the sprite for their product
                // upgrade level, and any other name keeps the sprite copied from the counter.
                switch (selectedObject.name)
                {
                    case "Main Beverage":
                    selectedObject.GetComponent<SpriteRenderer>().sprite = smoothieDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
                    break;

                    case "SpecialItem2":
                    selectedObject.GetComponent<SpriteRenderer>().sprite = churrosDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
                    break;

                }
            }
        }

        if (itemNotDelivered != null && wrongDelivery)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
        }

        if (itemDelivered != null && wrongDelivery)
        {
            switch (itemDelivered.GetComponent<ProductDetails>().ID)
            {
                case 7:
                case 11:
                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                break;

                case 4:
                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                break;
            }
        }

        if (ingredientDelivered != null && wrongDelivery)
        {
            switch (ingredientDelivered.GetComponent<IngredientDetails>().ID)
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

        // wrongDelivery is set back to true on every press that gets this far, so the false set by
        // a raw-ingredient tap lasts only for the rest of that press.
        wrongDelivery = true;

        if (selectedObject != null)
        {
            // destinationPos starts at the held item's current position. The sorting order of 14
            // draws it over sprites with a lower order on the same sorting layer.
            destinationPos = selectedObject.transform.position;
            if (selectedObject.GetComponent<SpriteRenderer>())
            {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
            }
        }

        // This runs on every press that passes the early returns, whether or not the ray hit
        // anything.
        DisablePlateParticle();
    }
}
