/*
 * Turns one tap or click in the bubble tea kitchen into a game action: a ray from the main camera
 * through the pointer finds a collider, and the hit object's name decides what happens. Gold coins
 * are collected and credited to the customer place they sit on. Blender jars, the pretzel oven and
 * the boba steamer are started. Products, juices, toppings, boba and fortune cookies are picked up
 * by cloning them into selectedObject for dragging, and a customer hit hands the held item to
 * CheckProduct. Selection state lives in fields shared with the rest of the partial class, and a
 * closing pass sets sprite sorting orders on whatever is held.
 */
using UnityEngine;
using System;
using System.Linq;

public partial class BubbleTeaKitchenManager: MonoBehaviour {

    /// <summary>
    /// Returns early when the result screen is showing, when the background overlay is hit, or when
    /// canGoInside is false and the hit is not a gold coin. The whole pick-up dispatch sits inside
    /// a check that nothing is held yet, and only the SelectAndPut input type has handling.
    /// </summary>
    public void OnMouseDownCustom()
    { 
			// Both flags are cleared first, before the result-screen check, so they end up false
			// even on a tap that is then ignored.
			playPlatePutDownSound = false;
			shouldPlaySFX = false;
		
        // While the result screen is up the tap does nothing else: Global.isTapped is not set, no
        // raycast runs and the closing passes are not reached.
        if (resultScreen.activeSelf == true) 
		{
            return;
        }	


        // During onboarding the hourglass is moved to the tap only while it is hidden, so when it
        // is next shown it sits 0.8 world units above the last tap, on the z = 0 plane.
        if (OnBoarding.instance.hourGlassObject.activeSelf == false && OnBoarding.instance.onBoardingPlaying)
        {
            Vector3 mousePosition = Vector3.zero;

        mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        OnBoarding.instance.hourGlassObject.transform.position = new Vector3(mousePosition.x, mousePosition.y + 0.8f, 0);

        }

        // Set for every tap that gets past the result-screen check, even one whose ray then hits
        // nothing.
        Global.isTapped = true;

        GameObject tempObj = null;
        GameObject tempObj1 = null;
        GameObject tempObj2 = null;
        // Physics.Raycast sees only 3D colliders and reports the nearest hit; on a miss the whole
        // dispatch is skipped and control drops straight to the closing passes below.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
           

            // The refill button only raises isRefillButtonPressed here and does not return, so the
            // same hit continues through the checks below, and the flag is set even when
            // canGoInside then rejects the tap.
            if(hit.collider.gameObject.name.Equals("FortuneCookiesRefillButton"))
            {
                isRefillButtonPressed = true;
            }


            // A hit on the background overlay swallows the tap with an early return, which also
            // skips the closing sort-order pass and DisablePlateParticle.
            if (hit.collider.gameObject.name.Equals("BG Overlay"))
            {
                return;
            }

            // When canGoInside is false, gold coins stay collectable and any other hit ends the
            // tap here.
            if (GameManager.canGoInside == false && !hit.collider.gameObject.name.Equals("Coin_Gold"))
            {
                return;
            }

            // All pick-up and tap handling below runs only when nothing is held; with an item
            // already selected the tap skips straight to the closing passes.
            if (selectedObject == null)
            {

                // A coin's parent transform is the customer place it sits on, and that parent is
                // what the placeDetails search below matches against.
                if (hit.collider.gameObject.name.Equals("Coin_Gold"))
                {
                    Transform placeTransform = hit.collider.gameObject.transform.parent;

                    GameObject gameObj = hit.collider.gameObject;
                    // CoinValue carries the amount, XP and placeID that are credited below once
                    // the coin's place is found.
                    CoinValue tempCoinValue = hit.collider.gameObject.GetComponent<CoinValue>();

                    GenerateCollectableCoins.instance.isMenuHUD = false;

                    // For parents named C1 to C4, ten collectable coins fly from the tapped coin
                    // to targetPosForCollectable; a coin under any other parent gets no flying
                    // coins but can still be credited below.
                    if (gameObj.transform.parent.transform.name.Equals("C1"))
                    {
                        GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                    }
                    else if (gameObj.transform.parent.transform.name.Equals("C2"))
                    {
                        GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                    }
                    else if (gameObj.transform.parent.transform.name.Equals("C3"))
                    {
                        GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                    }
                    else if (gameObj.transform.parent.transform.name.Equals("C4"))
                    {
                        GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
                    }

                    SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);

                    
							// coinIndex tracks a run of coin picks. A gap of more than 5 seconds
							// since the run began resets it to 0, and a 0 index stamps the new
							// start time before the increment. Example: with the last run long
							// ago, a pick at t = 10 with placeID 2 goes index 0, start = 10, index
							// 1, and the placeID check below raises it to 2. A pick at t = 12 with
							// placeID 3 is 2 s in, index becomes 3, placeID is not 4, so index
							// drops to -1.
							if(Time.time - coinPickStartTime > 5f ){
							coinIndex = 0;
							}

							
							if(coinIndex == 0){
							coinPickStartTime = Time.time;
							}


							coinIndex++;

						// Only the first place whose PlaceTransform is this coin's parent is
						// settled, because of the break. A coin whose parent matches no place
						// still plays its sound and spawns flying coins but credits nothing, and
						// coinIndex keeps its incremented value.
						for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
						{
							if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == placeTransform)
							{
								// Coins go to GameManager.coinsCollected, and the coin's XP is
								// added both to PlayerExperience.PX and to the running
								// Global.totalXPEarned before the player's experience is
								// recomputed.
								GameManager.coinsCollected += tempCoinValue.amount;
								PlayerExperience.PX += tempCoinValue.XP;
								Global.totalXPEarned += tempCoinValue.XP;

								// The run continues only when the coin's placeID is exactly one
								// above the incremented index; any other placeID sets coinIndex to
								// -1, which the next pick raises back to 0 without restarting the
								// 5-second timer.
								if(tempCoinValue.placeID == coinIndex +1){
									coinIndex = tempCoinValue.placeID;
								}else{
								
								coinIndex = -1 ;
								}

								
								PlayerExperience.CalculatePlayerExperience();                                
								// The place is released for a new customer. The customer record is
								// looked up through the place's CustomerID before that ID is set
								// to -1 further down, so the lookup must stay ahead of the reset.
								CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
								CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = placeTransform;
								CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;

								// The coin component is emptied (amount 0, placeID -1) and the
								// coin hidden, so if the object is shown again it carries no value
								// until it is given a new amount.
								tempCoinValue.amount = 0;
								tempCoinValue.placeID = -1;

								hit.collider.gameObject.SetActive(false);

								// GetChild(0) requires the coin to have at least one child; that
								// child is hidden along with the coin when it is active.
								if(hit.collider.gameObject.transform.GetChild(0).gameObject.activeSelf){
								hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(false);

								}

								CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

                                // The first coin collected during onboarding ends that phase: the
                                // earnings message is hidden, onboarding and disableTimer are
                                // cleared, the dustbin collider is enabled and a second customer
                                // is requested. startTime is set so that Time.time minus startTime
                                // equals timeBeforeOnBoarding plus 2 at this moment; at Time.time
                                // 30 with timeBeforeOnBoarding 5 it becomes 23.
                                if (OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
                                    OnBoarding.instance.onBoardingPlaying = false;
                                    OnBoarding.instance.disableTimer = false;
                                    OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
                                    dustbin.GetComponent<BoxCollider>().enabled = true;
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding -2 ;
                                }
                                break;
							}
						}
					}

                // This switch runs after the coin handling above, so a coin tap also passes
                // through it; only InputType.SelectAndPut has a case, so any other input type does
                // nothing further here.
                switch (inputType)
				{
					case InputType.SelectAndPut:
						// Glass slot items match names containing Glass but not GlassChunk.
						// Outside onboarding any slot responds; during onboarding only the
						// ServerLimeTeaToCustomer step lets it through.
						if (hit.collider.gameObject.name.Contains("Glass") && !hit.collider.gameObject.name.Contains("GlassChunk"))
						{
                            if (OnBoarding.instance.onBoardingPlaying == false || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ServerLimeTeaToCustomer))
                            {
                                if (selectedObject != null && selectedObject.name.Contains("Item") == false)
                                {
                                    PutSelectedToTarget(hit.collider.transform);
                                    break;
                                }


                                // A slot counts as holding a drink when its first child's
                                // ProductManager has a spriteName or its SpriteRenderer has a
                                // sprite; both components must exist on that child. The slot's own
                                // sprite and its shadow, indexed by PlateDetails.ID, are hidden
                                // while the child goes to SelectItemFromSlab.
                                if ((string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName) == false) || (hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null))
                                {
                                    hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
                                   SelectItemFromSlab(hit.collider.transform.GetChild(0));
								   glassShadow[hit.collider.gameObject.GetComponent<PlateDetails>().ID].SetActive(false);
                                }
                            }

						}
                        else if (hit.collider.gameObject.name.Contains("GlassChunk_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel))
                        {

                            // Only the glass stack for the current level of appliance upgrade 1
                            // responds, because that level is part of the name searched for;
                            // outside onboarding or at the TapOnglass step a tap sets out one
                            // empty glass.
                            if (OnBoarding.instance.onBoardingPlaying == false || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnglass))
                            {

                                // Appliance upgrade 2's capacity at its current level sets how
                                // many entries of glass are scanned, so glass must have at least
                                // that many elements. The first active slot whose PlateDetails is
                                // both empty and unlocked is filled and the loop stops; with no
                                // such slot nothing is placed.
                                ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
                                int newCapacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
                                for (int i = 0; i < newCapacity; i++)
                                {
                                    if (glass[i].gameObject.activeSelf)
                                    {
                                        Transform targetTransform = glass[i].transform;

                                        bool isEmpty = targetTransform.GetComponent<PlateDetails>().isEmpty;
                                        bool isUnlocked = targetTransform.GetComponent<PlateDetails>().isUnlocked;
                                        if (isEmpty && isUnlocked)
                                        {
                                            // Marking the slot not empty first means the next tap
                                            // moves on to a later slot instead of refilling this
                                            // one.
                                            targetTransform.GetComponent<PlateDetails>().isEmpty = false;
											
											glassShadow[targetTransform.GetComponent<PlateDetails>().ID].SetActive(true);

                                            // The Item child is switched on, reset to the slot's
                                            // origin, made ready for ingredients, and ends up
                                            // showing glassEmptySprite for appliance upgrade 1's
                                            // level.
                                            targetTransform.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
                                            targetTransform.Find("Item").GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
                                            targetTransform.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
                                            targetTransform.Find("Item").transform.localPosition = Vector3.zero;
                                            targetTransform.Find("Item").transform.GetComponent<SpriteRenderer>().sprite = glassEmptySprite[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];

                                            int upgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
                                            // productPrice receives the same capacity value that
                                            // bounded the scan above.
                                            targetTransform.Find("Item").GetComponent<ProductManager>().productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].capacity[upgradeLevel];
                                            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
                                            break;
                                        }
                                    }
                                }
                                // The TapOnglass step advances to DragLimemtchaOnGlass whether or
                                // not a free slot was found.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnglass)
                                {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnglass);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.DragLimemtchaOnGlass);
                                }

                            }
                        }
                     
                        else if (hit.collider.gameObject.name.Contains("Blueberry_Blackberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel) ||
                            hit.collider.gameObject.name.Contains("Coconut_Vanila_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
                            hit.collider.gameObject.name.Contains("Strawberry_Raspberry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel) ||
                            hit.collider.gameObject.name.Contains("Taro_Lavender_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
                            hit.collider.gameObject.name.Contains("Lime_Matcha_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) || 
                            hit.collider.gameObject.name.Contains("Mango_PassionFruit_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
                        {
                            // The jar names above each carry the level of their own ingredient
                            // upgrade (indices 6, 3, 7, 2, 1 and 4 in the order listed), so only
                            // the jar for the current level matches. Outside onboarding, and once
                            // Global.Islevel_1_BubbleteaOnboardingDone is set, the
                            // IngredientDetails ID picks the blender.
                            string itemName = hit.collider.gameObject.name;
                            if ((OnBoarding.instance.onBoardingPlaying == false) && ( Global.Islevel_1_BubbleteaOnboardingDone))
                            {
                                int id = hit.collider.gameObject.GetComponent<IngredientDetails>().ID;
                                SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                                // ID to blender index: 82 gives 0, 79 gives 1, 83 gives 2, 78
                                // gives 3, 77 gives 4 and 80 gives 5. Any other ID still plays the
                                // pick sound but starts no blender.
                                switch (id)
                                {
                                    case 82://"Blueberry_Blackberry":
                                        StartBlender(0);
                                        break;
                                    case 79://"Lime_Matcha":
                                        StartBlender(1);
                                        break;
                                    case 83://"Strawberry_Raspberry":
                                        StartBlender(2);
                                        break;
                                    case 78://"Coconut_Vanila":
                                        StartBlender(3);
                                        break;
                                    case 77://"Taro_Lavender":
                                        StartBlender(4);
                                        break;
                                    case 80://"Mango_PassionFruit":
                                        StartBlender(5);
                                        break;
                                }
                            }
                            else if ((OnBoarding.instance.onBoardingPlaying == true) && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnLimematcha) && (itemName.Contains("Lime_Matcha_")))
                            {
                                // During the TapOnLimematcha step only a Lime_Matcha jar responds;
                                // it starts blender 4 and moves the tutorial on to
                                // WaitForLimeJuice.
                                StartBlender(4);
                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapOnLimematcha);
                                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WaitForLimeJuice);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Cup_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel) )
                        {
                            // Cup, lollipop, popcorn and balloon share one pattern, each keyed to
                            // its product upgrade level (indices 1, 2, 4 and 0). Outside
                            // onboarding and with nothing held, obj[1] of the chunk entry for that
                            // level is cloned at that template's position; itemSelected points at
                            // the template itself, and canMatchWithCustomers lets the next
                            // customer hit deliver it.
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null) && ( !OnBoarding.instance.onBoardingPlaying))
                            {
                                // The pointer position is stored with scaleOffset as its z, the
                                // depth used when this screen point is turned into a world point;
                                // moved starts false for the new drag.
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(cupChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].obj[1], cupChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].obj[1].transform.position, Quaternion.identity) as GameObject;
                                // The clone's starting scale is saved so it can be put back before
                                // the clone is destroyed after a delivery that does not match.
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = cupChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].obj[1];
                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_PICK);
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("Lolipop_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null) && ( !OnBoarding.instance.onBoardingPlaying))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                // Same pattern as the cup, drawn from lolipopChunk at product
                                // upgrade 2's level.
                                selectedObject = Instantiate(lolipopChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].obj[1], lolipopChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].obj[1].transform.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = lolipopChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].obj[1];
                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_PICK);
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("Popcorn_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null) && ( !OnBoarding.instance.onBoardingPlaying))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                // Same pattern as the cup, drawn from popcornChunk at product
                                // upgrade 4's level.
                                selectedObject = Instantiate(popcornChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].obj[1], popcornChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].obj[1].transform.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = popcornChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].obj[1];
                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_PICK);
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("Baloon_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null) && ( !OnBoarding.instance.onBoardingPlaying))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                // Same pattern as the cup, drawn from baloonChunk at product
                                // upgrade 0's level.
                                selectedObject = Instantiate(baloonChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].obj[1], baloonChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].obj[1].transform.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                canMatchWithCustomers = true;
                                isItemSelected = true;
                                itemSelected = baloonChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].obj[1];
                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_PICK);
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Pretzel_"))
                        {

						 // Pretzels are picked up from the scene rather than from a template: the
						 // hit's parent is cloned and the parent's sprite hidden, so the piece
						 // appears lifted. itemSelected keeps that scene parent, which the
						 // unmatched-delivery path shows again.
						 if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null) )
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                Transform targetTransform = hit.collider.transform;
                                selectedObject = Instantiate(targetTransform.parent.gameObject, targetTransform.parent.position, Quaternion.identity) as GameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                targetTransform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                                // destinationPos starts at the clone's spawn point.
                                destinationPos = selectedObject.transform.position;
                                canMatchWithCustomers = true;
                                isItemSelected = true;

                                itemSelected = targetTransform.parent.gameObject;

                                SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_PICK);
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("Blueberry_blackberry_Juice") && (hit.collider.transform.parent.gameObject.GetComponent<JuiceDetails>().isItemReady))
                        {
                            // A juice can be taken only once its parent's JuiceDetails reports
                            // isItemReady. The clone becomes the dragged object while the
                            // original's collider, sprite and first child are switched off, so it
                            // cannot be picked a second time; ingredientobject remembers the
                            // original.
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(hit.collider.gameObject, hit.collider.gameObject.transform.position, Quaternion.identity) as GameObject;
                                selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                                hit.collider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                                hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                                ingredientobject = hit.collider.gameObject;
                                // The clone's scale is set outright rather than kept; Blueberry,
                                // Coconut and Strawberry juice use x = 1, while Taro, Mango and
                                // Lime use x = -1, a mirrored sprite, and scaleX records that
                                // sign.
                                selectedObject.transform.localScale = new Vector3(1, 1, 1);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("Taro_Lavender_Juice") && (hit.collider.transform.parent.gameObject.GetComponent<JuiceDetails>().isItemReady))
                        {
                            // Juice pick-ups leave isItemSelected and canMatchWithCustomers as
                            // they are, so a held juice is not treated as a customer delivery by
                            // the Customer branch.
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(hit.collider.gameObject, hit.collider.gameObject.transform.position, Quaternion.identity) as GameObject;
                                selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                                hit.collider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                                hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                                ingredientobject = hit.collider.gameObject;
                                // Mirrored on x, as for Mango and Lime juice.
                                selectedObject.transform.localScale = new Vector3(-1, 1, 1);
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                            }
                        }

                        else if (hit.collider.gameObject.name.Equals("Coconut_Vanila_Juice") && (hit.collider.transform.parent.gameObject.GetComponent<JuiceDetails>().isItemReady))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(hit.collider.gameObject, hit.collider.gameObject.transform.position, Quaternion.identity) as GameObject;
                                selectedObject.transform.localScale = new Vector3(1, 1, 1);
                                selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                                hit.collider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                                selectedObject.transform.localScale = new Vector3(1, 1, 1);
                                hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(false);

                                ingredientobject = hit.collider.gameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Mango_PassionFruit_Juice") && (hit.collider.transform.parent.gameObject.GetComponent<JuiceDetails>().isItemReady))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(hit.collider.gameObject, hit.collider.gameObject.transform.position, Quaternion.identity) as GameObject;
                                selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                                hit.collider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                                selectedObject.transform.localScale = new Vector3(-1, 1, 1);
                                hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(false);

                                ingredientobject = hit.collider.gameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Lime_Matcha_Juice") && (hit.collider.transform.parent.gameObject.GetComponent<JuiceDetails>().isItemReady))
                        {
                            // Lime juice is the one juice allowed during onboarding, at the
                            // DragLimemtchaOnGlass step, where picking it moves the tutorial on to
                            // PlaceLimematchaOnGlass.
                            if (OnBoarding.instance.onBoardingPlaying == false || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragLimemtchaOnGlass))
                            {
                                if (selectedObject == null)
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(hit.collider.gameObject, hit.collider.gameObject.transform.position, Quaternion.identity) as GameObject;
                                    selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                    hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                                    hit.collider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                                    selectedObject.transform.localScale = new Vector3(-1, 1, 1);
                                    hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                                    ingredientobject = hit.collider.gameObject;
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                                    if (OnBoarding.instance.onBoardingPlaying == true)
                                    {
                                        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragLimemtchaOnGlass)
                                        {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragLimemtchaOnGlass);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceLimematchaOnGlass);
                                        }
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Strawberry_Raspberry_Juice") && (hit.collider.transform.parent.gameObject.GetComponent<JuiceDetails>().isItemReady))
                        {
                            if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                            {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(hit.collider.gameObject, hit.collider.gameObject.transform.position, Quaternion.identity) as GameObject;
                                selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                                hit.collider.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                                selectedObject.transform.localScale = new Vector3(1, 1, 1);
                                hit.collider.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                                ingredientobject = hit.collider.gameObject;
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Fruit_Garnish_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) ||
                            hit.collider.gameObject.name.Equals("WhippedCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
                        {
                            // The outer test accepts either topping and this inner test picks
                            // which; both names carry the level of their ingredient upgrade, 5 for
                            // the garnish and 0 for whipped cream.
                            if (hit.collider.gameObject.name.Equals("Fruit_Garnish_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
                            {
                                if ((OnBoarding.instance.onBoardingPlaying == false) && (selectedObject == null))
                                {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    // The garnish clone comes from obj[1] of fruit_GarnishChunk
                                    // for the current level; itemSelected is not set, so it is not
                                    // a customer delivery.
                                    selectedObject = Instantiate(fruit_GarnishChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].obj[1], fruit_GarnishChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].obj[1].transform.position, Quaternion.identity) as GameObject;
                                    selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("WhippedCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
                            {
                                // Whipped cream is also allowed at the DragWhippedcream step of
                                // onboarding. Picking it hides whipperedcreamSpoonOnIcecream, and
                                // at that step the tutorial moves to PlaceWhippedCream.
                                if ((OnBoarding.instance.onBoardingPlaying == false) || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWhippedcream))
                                {
                                    if (selectedObject == null)
                                    {
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(whippedCreameChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].obj[1], whippedCreameChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].obj[1].transform.position, Quaternion.identity) as GameObject;
                                        selectedObject.GetComponent<SpriteRenderer>().enabled = true;
                                        whipperedcreamSpoonOnIcecream.SetActive(false);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);

                                        if (OnBoarding.instance.onBoardingPlaying)
                                        {
                                            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragWhippedcream)
                                            {
                                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragWhippedcream);

                                                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlaceWhippedCream);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                       
					else if (hit.collider.gameObject.name.Contains("Boba_") )
						{

						// Boba is allowed outside onboarding or at the DragBobaToGlass step, which
						// then advances to WhiledragingBoba. The clone shows
						// BobaSteamer.instance.bobaPicker, while the original's sprite and
						// collider are turned off so it cannot be picked again.
						if (OnBoarding.instance.onBoardingPlaying == false || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBobaToGlass))
							{

								if (selectedObject == null )
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;
									GameObject tempBoba = hit.collider.gameObject;
									selectedObject = Instantiate(tempBoba, tempBoba.transform.position, Quaternion.identity) as GameObject;
									
									selectedObject.GetComponent<SpriteRenderer>().sprite = BobaSteamer.instance.bobaPicker;

									selectedObject.GetComponent<SpriteRenderer>().enabled = true;
									tempBoba.GetComponent<SpriteRenderer>().enabled = false;

									tempBoba.GetComponent<BoxCollider>().enabled = false;

									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_PICK);

									if (OnBoarding.instance.onBoardingPlaying)
									{
										if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBobaToGlass)
										{
											OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragBobaToGlass);

											OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WhiledragingBoba);
										}
									}
								
								}

							}
							// This break leaves the switch, the same exit the other branches reach
							// at its end.
							break;
						}


                   else if (hit.collider.gameObject.name.Equals("Pretzel Oven Maker") )
                        {
                            // The oven starts outside onboarding or at the TapOnPretzelOven step;
                            // any other tap on it is ignored.
                            if ((OnBoarding.instance.onBoardingPlaying == false) || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPretzelOven))
                        {
                                StartPretzelOven();
                                SoundManager.instance.PlaySFX(SoundState.SFX_CANDYFLOSS_MAKER_TAP);
                            }
                            break;
                        }
						else if (hit.collider.gameObject.name.Contains("BobaSteamer") )
                        {
                        // && binds tighter than ||, so this reads: (not onboarding and level-1
                        // onboarding done) or (onboarding at the TapAndHoldOnBoba step).
                        if ( (OnBoarding.instance.onBoardingPlaying == false) && (Global.Islevel_1_BubbleteaOnboardingDone) || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapAndHoldOnBoba))
                        {
							// Manual steaming applies only when the auto cooker is off. The
							// switch-off visual is hidden, steam particles play and
							// StartBobaSteamer is invoked at once and then every 0.5 s;
							// InvokeRepeating keeps firing until it is cancelled, and every tap
							// that reaches here schedules another repeating call.
							if(Global.isAutoCookerEnabledForBubbleTea == false)
                            {
                                SoundManager.instance.PlaySFX(SoundState.SFX_ICECREAM_MAKER_TAP);
                                istapOnBobaSteamer = true;
                                BobaSteamer.instance.bobaSteamerSwitchOFF.SetActive(false);
                                BobaSteamer.instance.bobasteamparticle.gameObject.SetActive(true);
                                BobaSteamer.instance.bobasteamparticle.Play();
                                InvokeRepeating("StartBobaSteamer", 0f,0.5f);
                                SoundManager.instance.BobaSteamerSFX(true);

                                if (OnBoarding.instance.onBoardingPlaying == true)
                                {
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapAndHoldOnBoba)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapAndHoldOnBoba);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WhileHolding);
                                    }
                                }
                            }
                            break;
                        }
                        }

                    else if (hit.collider.gameObject.name.Contains("DustBin"))
                    {
						// The dustbin ignores taps while onboarding is playing.
						if(OnBoarding.instance.onBoardingPlaying == false){
                        HandleDustBin();
						}
                    }

                    else if (hit.collider.gameObject.name.Contains("Customer") )
                    {
                        // Delivery needs an item chosen by one of the product or fortune-cookie
                        // pick-ups, the ones that set isItemSelected. CheckProduct runs at most
                        // once per selection because canMatchWithCustomers is cleared right after
                        // it.
                        if (isItemSelected)
                        {
                            Transform currtargetPos = hit.collider.transform;

                            if (canMatchWithCustomers)
                            {
                                CheckProduct(currtargetPos, itemSelected.transform);
                            }
                            canMatchWithCustomers = false;

                            // If matched is still false afterwards, the source item is shown again
                            // and the selection dropped. matched is cleared after every attempt,
                            // so the next delivery starts from false.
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
                    else if (hit.collider.gameObject.name.Equals("SpecialItem Parent")) //put fortune cookie
                {

                    // Needs nothing held and at least one cookie left in
                    // Global.BubbleTeaFortuneCookiesCount; while onboarding is playing the tap is
                    // ignored.
                    if (selectedObject == null && Global.BubbleTeaFortuneCookiesCount != 0 )
                    {
						
						if(OnBoarding.instance.onBoardingPlaying == false){
						
						// The cookie child taken is childCount minus the remaining count, clamped
						// at 0: with 5 children and 3 cookies left child 2 is used, with 2 left
						// child 3, so children are used from front to back as the count falls. A
						// count above childCount takes child 0.
						int i = hit.collider.transform.childCount - Global.BubbleTeaFortuneCookiesCount;
                        if(i<0){
                        i = 0;
                        }
                        Transform t = hit.collider.transform.GetChild(i);

                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                        moved = false;
                        // The clone is renamed SpecialItem2 so the sprite pass below recognises
                        // it, gets the delivery sprite for product upgrade 5's level, and is
                        // placed under the pointer at depth scaleOffset at 0.8 scale.
                        // SpecialItem2.instance.selectedPeace records which child was taken.
                        selectedObject = Instantiate(t.gameObject, t.position, Quaternion.identity) as GameObject;

                         selectedObject.GetComponent<SpriteRenderer>().sprite = fortuneCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel];

                        scaleX = selectedObject.transform.localScale.x;
                        scaleY = selectedObject.transform.localScale.y;
                        selectedObject.name = "SpecialItem2";
                        SpecialItem2.instance.selectedPeace = t;
                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                        selectedObject.transform.localScale = new Vector3(0.8f, 0.8f, selectedObject.transform.localScale.z);
                        isItemSelected = true;
                        itemSelected = t.gameObject;
                        itemSelected.transform.position = t.position;
                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;

                        // The shadow at the same index is hidden and the next one shown if it
                        // exists, so shadowObj needs an entry for every child index reached.
                        SpecialItem2.instance.shadowObj[i].gameObject.SetActive(false);

                        if (i < SpecialItem2.instance.shadowObj.Length - 1)
                        {
                            SpecialItem2.instance.shadowObj[i + 1].gameObject.SetActive(true);
                        }

                        isItemSelected = true;
                        canMatchWithCustomers = true;
						}
						
                    }

                }
                else if (selectedObject != null)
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
                break;

            }
            }
        }

        // Closing pass on whatever is now held. A held SpecialItem2 without a ProductManager has
        // its delivery sprite set again from the current product upgrade level.
        if (selectedObject != null)
        {

            if (selectedObject.GetComponent<ProductManager>())
            {

            }
            else
            {
                switch (selectedObject.name)
                {

                    case "SpecialItem2":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = fortuneCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel];
                        break;
                }

            }

            // Items named Item, or Item(Clone) since Instantiate appends that suffix, draw at
            // sorting order 19 with their active topping children above them.
            if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
            {
					
				selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 19;
				
                destinationPos = selectedObject.transform.position;
                // order is not reset per child, so an active child with an unlisted name reuses
                // the last value set, starting from 19. Example: active children Lmch, then an
                // unlisted child, then FGs get 20, 20 and 22; whipped cream and boba draw at 21,
                // garnish at 22 and the fruit layers at 20.
                int order = 19;
                for (int i = 0; i < selectedObject.transform.childCount; i++)
                {
                    if (selectedObject.transform.GetChild(i).gameObject.activeSelf)
                    {
                        switch (selectedObject.transform.GetChild(i).name)
                        {
                            case "Wcr":
                                order = 21;
                                break;
                            case "Lmch":
                                order = 20;
                                break;
                            case "Tlv":
                                order = 20;
                                break;
                            case "Cvl":
                                order = 20;
                                break;
                            case "Mpf":
                                order = 20;
                                break;
                            case "FGs":
                                order = 22;
                                break;
                            case "Bbr":
                                order = 20;
                                break;
                            case "Strrs":
                                order = 20;
                                break;
                            case "Boba" :
								order = 21;
								break;
                        }
                        selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = order;
                    }
                }
            }



        }




        // ADDING SOUNDS ACOORDING TO SUCCESFUL DELIVERY (OR) WRONG DELIVERY //

        if (tempObj != null && wrongDelivery == true)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
        }

        if (tempObj1 != null && wrongDelivery == true)
        {
            switch (tempObj1.GetComponent<ProductDetails>().ID)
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

        if (tempObj2 != null && wrongDelivery == true)
        {
            int ingredientID = tempObj2.GetComponent<IngredientDetails>().ID;
        }

        // wrongDelivery is left true at the end of every tap that gets this far.
        wrongDelivery = true;

        // destinationPos is refreshed to the held object's current position. A held juice clone,
        // whose name carries _Juice, draws at 20 with its first child at 19 behind it; any other
        // held object with a SpriteRenderer draws at 19, the same body order set for Item objects
        // above.
        if (selectedObject != null)
        {
            destinationPos = selectedObject.transform.position;

            if (selectedObject.name.Contains("_Juice"))
            {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
                selectedObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 19;
            }
            else if (selectedObject.GetComponent<SpriteRenderer>())
            {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 19;
            }
        }

        // For Particles
        DisablePlateParticle();
    }    
}
