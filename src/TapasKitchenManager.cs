/*
 * Handles one tap or click in the tapas kitchen: it casts a ray from the main camera through the
 * mouse position and acts on the name of the nearest collider hit. A few checks run first for
 * every hit: the refill-button flag, the overlay that swallows taps, closing an open refill popup,
 * and a gate that lets only coins through while GameManager.canGoInside is false. Everything after
 * that runs only while selectedObject is null. First, raw ingredient sources start cooking in a
 * free pan, and gold coins pay out. Then, for SelectAndPut input, plates, condiments, cooked or
 * burnt food, beverages, appetizers and cake are picked up, the dustbin is handled, or a held item
 * is offered to a customer. The held item is kept in fields shared with the rest of the partial
 * class: selectedObject, itemSelected, isItemSelected, canMatchWithCustomers, scaleX/scaleY,
 * itemPos and mousePositionPressed.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class TapasKitchenManager : MonoBehaviour 
{
	/// <summary>
	/// Entry point for a single press. The early returns below skip the cleanup at the end of the
	/// method, so wrongDelivery, destinationPos and the plate particle are left untouched on those
	/// paths.
	/// </summary>
	public void OnMouseDownCustom ()
	{
		// Both sound flags are cleared before anything else, so even a tap that is ignored because
		// the result screen is showing resets them.
		playPlatePutDownSound = false;
		shouldPlaySFX = false;
		// While the result screen is active, the tap does nothing more than clear the sound flags
		// above.
		if(resultScreen.activeSelf)
		{
		return;
		}
		// The scale flag and the global tap flag are set for every tap that gets past the
		// result-screen check, including taps that hit nothing.
		isObjScaled = false;
		Global.isTapped = true;
		GameObject tempGameObject = null, productGameObject = null, tempGameObject2 = null;
		RaycastHit hit ;
		// Ray from the main camera through the cursor; only the closest collider it hits is
		// examined, and a miss leaves all of the branches below unvisited.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit))
		{
			// This flag is raised before the overlay and canGoInside gates, so it is set even when
			// the rest of the tap is rejected.
			if(hit.collider.gameObject.name.Equals("TresLechesCakeRefillButton"))
			{
				isRefillButtonPressed = true;
			}

			// A hit on the background overlay ends the tap here, so objects behind the overlay are
			// never reached.
			if(hit.collider.gameObject.name.Equals("BG Overlay"))
			{
				return;
			}

			// Any hit other than the refill popup itself closes an open popup through the
			// not-purchased path. This runs before the canGoInside gate, so the popup is also
			// dismissed during taps that are rejected next.
			if(!hit.collider.gameObject.name.Equals("Refill_Popup"))
			{
				if(InGameState.instance.refillPopup.activeSelf == true)
				{
					InGameState.instance.DisableRefillPopupNotPurchased();
				}
			}
			
			// While canGoInside is false, gold coins are the only hit that may continue; every
			// other object ends the tap.
			if (!GameManager.canGoInside && !hit.collider.gameObject.name.Equals("Coin_Gold"))
			{
				return;				
			}
			// Both the cooking chain and the SelectAndPut switch below sit inside this check, so
			// nothing here runs while an item is already held.
			if(selectedObject == null)
			{
				// The source name carries the current ingredient upgrade level as a suffix, so
				// only the source of the active level matches. For example, calamari at level 2
				// matches "Ingredient_Calamari_Raw_2".
				if(hit.collider.gameObject.name.Equals("Ingredient_Calamari_Raw_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
				{
					// Pan capacity comes from the calamari appliance upgrade (index 0), looked up
					// at that appliance's own upgrade level.
					ApplianceUpgrade ingredientUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					int maxCapacity = ingredientUpgrade.capacity[ingredientUpgrade.upgradeLevel];
					wrongDelivery = false;
					// sound_ID is set to the same index as the appliance upgrade used above (0
					// here, 1, 7 and 10 in the other raw branches) right before the cooking sound
					// is played.
					SoundManager.sound_ID = 0;
					SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);		
					// Calamari owns pans 0 to capacity-1. The first active pan that is both empty
					// and unlocked gets the ingredient, and the break limits each tap to one pan.
					// If no pan qualifies, the sound still plays but nothing starts cooking.
					for(int i = 0;i<maxCapacity;i++)
					{
						if(fryingPan[i].gameObject.activeSelf)
						{
							FryingPanDetails fDetails = fryingPan[i].GetComponent<FryingPanDetails>();
							if(fDetails.IsEmpty && fDetails.IsUnlocked)//Is empty
							{
								// The pan is marked occupied before its component is enabled and
								// started, so a second tap in the same frame can't pick the same
								// pan.
								fDetails.IsEmpty = false;
								fDetails.enabled = true;
								fDetails.startNow();
								// Child 0 of a pan is the food sprite. It is renamed to the tapped
								// source's sprite name plus "Cooking", and it shows frame 0 of the
								// combination sprites for the current ingredient level.
								fryingPan[i].GetChild(0).gameObject.SetActive(true);
								fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name+"Cooking";
								fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = fryingPanCalamariCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].sprite[0];
								break;
							}
						}
					}
				}
				else if(hit.collider.gameObject.name.Equals("Ingredient_PadronPepper_Raw_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
				{
					// Padron peppers use appliance upgrade 10 for capacity and ingredient upgrade
					// 5 for the level suffix and sprites.
					ApplianceUpgrade ingredientUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[10];
					int maxCapacity = ingredientUpgrade.capacity[ingredientUpgrade.upgradeLevel];
					wrongDelivery = false;
					SoundManager.sound_ID = 10;
					SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
					// Padron peppers own the pan block that starts at index 9. With a capacity of
					// 3, the loop scans pans 9, 10 and 11.
					for(int i = 9;i<9+maxCapacity;i++)
					{
						if(fryingPan[i].gameObject.activeSelf)
						{
							FryingPanDetails fDetails = fryingPan[i].GetComponent<FryingPanDetails>();
							if(fDetails.IsEmpty && fDetails.IsUnlocked)//Is empty
							{
								fDetails.IsEmpty = false;
								fDetails.enabled = true;
								fDetails.startNow();
								fryingPan[i].GetChild(0).gameObject.SetActive(true);
								fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name+"Cooking";
								fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = fryingPanPadronPepperCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].sprite[0];
								break;
							}
						}
					}
				}
				else if(hit.collider.gameObject.name.Equals("Ingredient_PatatasBravas_Raw_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
				{
					// Patatas bravas use appliance upgrade 1 and ingredient upgrade 1.
					ApplianceUpgrade ingredientUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
					int maxCapacity = ingredientUpgrade.capacity[ingredientUpgrade.upgradeLevel];
					wrongDelivery = false;
					SoundManager.sound_ID = 1;
					SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
					// The patatas bravas block starts at pan 3, so a capacity of 2 covers pans 3
					// and 4.
					for(int i = 3;i<3+maxCapacity;i++)
					{
						if(fryingPan[i].gameObject.activeSelf)
						{
							FryingPanDetails fDetails = fryingPan[i].GetComponent<FryingPanDetails>();
							if(fDetails.IsEmpty  && fDetails.IsUnlocked)//Is empty
							{
								fDetails.IsEmpty = false;
								fDetails.enabled = true;
								fDetails.startNow();
								fryingPan[i].GetChild(0).gameObject.SetActive(true);
								fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name+"Cooking";
								fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = fryingPanPatatasBravasCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].sprite[0];
								break;
							}
						}
					}
				}
				else if(hit.collider.gameObject.name.Equals("Ingredient_Chorizo_Raw_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
				{
					// Chorizo uses appliance upgrade 7 for capacity and ingredient upgrade 4 for
					// its level suffix and sprites.
					ApplianceUpgrade ingredientUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7];
					int maxCapacity = ingredientUpgrade.capacity[ingredientUpgrade.upgradeLevel];
					wrongDelivery = false;
					SoundManager.sound_ID = 7;
					SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
					// The chorizo block starts at pan 6. A capacity of 3 scans pans 6, 7 and 8.
					for(int i = 6;i<6+maxCapacity;i++)
					{
						if(fryingPan[i].gameObject.activeSelf)
						{
							FryingPanDetails fDetails = fryingPan[i].GetComponent<FryingPanDetails>();
							if(fDetails.IsEmpty  && fDetails.IsUnlocked)//Is empty
							{
								fDetails.IsEmpty = false;
								fDetails.enabled = true;
								fDetails.startNow();
								fryingPan[i].GetChild(0).gameObject.SetActive(true);
								fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name+"Cooking";
								fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = fryingPanChickenChorizoCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].sprite[0];
								break;
							}
						}
					}
				}
				else if(hit.collider.gameObject.name.Equals("Coin_Gold"))
				{
					// Coins can be collected outside onboarding, or during it only when the
					// current step is the first-earning message.
					if (!OnBoarding.instance.onBoardingPlaying || 
					OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg)
					{
						// The coin's parent transform identifies the table place, and it is
						// matched against placeDetails further down.
						var tempTable = hit.collider.gameObject.transform.parent;
						GameObject coinGameobject = hit.collider.gameObject;
						CoinValue coin = coinGameobject.GetComponent<CoinValue>();
						GenerateCollectableCoins.instance.isMenuHUD = false;
						// The C1 to C4 branches make the same call: ten flying coins from the
						// tapped coin to targetPosForCollectable. A coin under any other parent
						// skips the animation but is still credited below.
						if(coinGameobject.transform.parent.transform.name.Equals("C1"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10,hit.collider.gameObject.transform.position,targetPosForCollectable.position);
						}
						else if(coinGameobject.transform.parent.transform.name.Equals("C2"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10,hit.collider.gameObject.transform.position,targetPosForCollectable.position);
						}
						else if(coinGameobject.transform.parent.transform.name.Equals("C3"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10,hit.collider.gameObject.transform.position,targetPosForCollectable.position);
						}
						else if(coinGameobject.transform.parent.transform.name.Equals("C4"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10,hit.collider.gameObject.transform.position,targetPosForCollectable.position);
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);
						// Payment happens only if one of the spawn handler's places has this
						// coin's parent as its PlaceTransform. Without such a match, only the
						// animation and sound happen and the coin stays active.
						for(int i=0;i<CustomerSpawnHandler.instance.placeDetails.Count ;i++)
						{
							if(CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == tempTable)
							{
								// Coin amount and XP are added to the run totals, and the XP is
								// also added to the global total.
								GameManager.coinsCollected += coin.amount;
								PlayerExperience.PX += coin.XP;
								Global.totalXPEarned += coin.XP;

								// coinIndex tracks coins collected in place order. Starting from
								// -1, collecting places 0, 1, 2 and 3 in turn raises it to 3 and
								// completes the left-to-right mission. Collecting 0 and then 2
								// fails the placeID == coinIndex+1 test and resets it to -1.
								if(coin.placeID == coinIndex+1)
								{
									coinIndex = coin.placeID;
								}
								else{
									coinIndex = -1;
								}
								if(coinIndex == 3)
								{
									Global.isCollectMoneyOf4PeopleFromLeftToRight = true;
									MissionSystemManager.instance.CheckMissions();
								}
								// Experience is recalculated after PX has been increased above.
								PlayerExperience.CalculatePlayerExperience();
								// The place is freed. The customer is marked as having been paid
								// through the place's CustomerID before that ID is cleared to -1
								// below, so these steps must stay in this order.
								CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
								CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = tempTable;
							
								CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;
								// Zeroing the amount and the placeID keeps a reused coin object
								// from paying out or counting toward the sequence again.
								coin.amount = 0;
								coin.placeID = -1;
								coinGameobject.SetActive(false);
								if(coinGameobject.transform.GetChild(0).gameObject.activeSelf)
								{
									coinGameobject.transform.GetChild(0).gameObject.SetActive(false);
								}
								CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;
								// When this coin ends the first-earning onboarding step,
								// onboarding is closed, a second customer is requested, and the
								// dustbin collider is switched back on.
								if(OnBoarding.instance.onBoardingPlaying)
								{
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.firstEarningMsg);
									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.disableTimer = false;
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
									dustbin.GetComponent<BoxCollider>().enabled = true;
									// startTime is moved back by timeBeforeOnBoarding plus 2
									// seconds. For example, at Time.time 50 with
									// timeBeforeOnBoarding 12, startTime becomes 36, so time
									// measured from it reads 14.
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2;
								}

								break;
							}
						}
					}
				}
				// Only the SelectAndPut mode has a case. With any other inputType, only the
				// raw-ingredient and coin handling above applies.
				switch(inputType)
				{
			    case InputType.SelectAndPut:
				// Any plate collider except the plate-chunk source comes here.
				if(hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
				{
					if(selectedObject != null && !selectedObject.name.Contains("Item"))
					{
						PutSelectedToTarget(hit.collider.transform);
					}
					else if(!string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName) || 
					hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
					{
						hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
						   SelectItemFromSlab(hit.collider.transform.GetChild(0));
					}
				}
				
				else if(hit.collider.gameObject.name.Equals("PlateChunk_"+UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel))
				{
					ApplianceUpgrade tableUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					
					ApplianceUpgrade plateUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
					
					int maxCapacity = tableUpgrade.capacity[tableUpgrade.upgradeLevel];
					for(int i=0;i<maxCapacity;i++)
					{
						if(slab[i].gameObject.activeSelf)
						{
							Transform slabTransform = slab[i].transform;
							Boolean isEmpty = slabTransform.GetComponent<PlateDetails>().isEmpty;
							Boolean isUnlocked = slabTransform.GetComponent<PlateDetails>().isUnlocked;
							if(isEmpty && isUnlocked)
							{
								// The slab is marked occupied before its Item child is filled, so
								// the break after it leaves exactly one new plate per tap.
								slabTransform.GetComponent<PlateDetails>().isEmpty = false;//set occupied
								slabTransform.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
								int plateID = slabTransform.GetComponent<PlateDetails>().ID;
								// Slabs with an ID below 3 get the normal plate sprite and the
								// others get the left-facing one. For example, ID 1 uses
								// plateSprites and ID 4 uses plateSpritesLeft, both indexed by the
								// plate upgrade level.
								if(plateID < 3)
								{
									slabTransform.Find("Item").GetComponent<SpriteRenderer>().sprite = plateSprites[plateUpgrade.upgradeLevel]; //new plate generated with appliance upgrade
								}
								else 
								{
									slabTransform.Find("Item").GetComponent<SpriteRenderer>().sprite = plateSpritesLeft[plateUpgrade.upgradeLevel]; //new plate generated with appliance upgrade
								}
								slabTransform.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
								int plateUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
								// The plate's product price is the plate upgrade's capacity value
								// at its current level.
								slabTransform.Find("Item").GetComponent<ProductManager>().productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[plateUpgradeLevel];
								SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
								break;
							}
						}
					}
				}
				else if(hit.collider.gameObject.name.Equals("LemonSlice_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
					hit.collider.gameObject.name.Equals("BechamelSauce_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel) ||
					hit.collider.gameObject.name.Equals("MarinatedOlive_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
					hit.collider.gameObject.name.Equals("ChilliAioli_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
				{
					if(hit.collider.gameObject.name.Equals("LemonSlice_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
					{
						if(selectedObject == null )
						{
							// Picking a condiment spawns a clone of that level's prefab at the
							// prefab's position. The press position stores scaleOffset as its z
							// value, for use as the depth in later screen-to-world conversions,
							// and the clone's original scale is saved in scaleX/scaleY so it can
							// be restored.
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(lemonSlice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], lemonSlice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
						}
					}
					
					else if(hit.collider.gameObject.name.Equals("BechamelSauce_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel))
					{
						if(selectedObject == null )
						{
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(bechamelSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel], bechamelSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
						}
					}
					
					else if(hit.collider.gameObject.name.Equals("MarinatedOlive_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
					{
						if(selectedObject == null )
						{
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(marinatedOlive[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel], marinatedOlive[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
						}
					}
					
					else if(hit.collider.gameObject.name.Equals("ChilliAioli_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
					{
						if(selectedObject == null )
						{
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(chilliAioli[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel], chilliAioli[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
						}
					}
				}
				else if(hit.collider.gameObject.name.Equals("Calamari"))
				{
					// Cooked food is picked up as the object itself rather than a clone. itemPos
					// remembers where it came from, and it is moved to the cursor right away.
					if(selectedObject == null && !hit.collider.gameObject.name.Contains("Burnt"))
					{
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						moved = false;
						itemPos = hit.collider.transform.position;
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
						// A pan parent is told that its food is in hand. A storage parent instead
						// has its child 1 hidden while the food is lifted out.
						if(selectedObject.transform.parent != null)
						{
							if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
							{
								hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
							}
							else if(selectedObject.transform.parent.name.Contains("Storage"))
							{
								selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
							}
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}
				
				else if(hit.collider.gameObject.name.Equals("PadronPepper"))
				{
					if(selectedObject == null )
					{
						// Same pick-up as for calamari, here for cooked padron peppers.
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						moved = false;
						itemPos = hit.collider.transform.position;
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
						if(selectedObject.transform.parent != null)
						{
							if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
							{
								hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
							}
							else if(selectedObject.transform.parent.name.Contains("Storage"))
							{
								selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
							}
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}

				else if(hit.collider.gameObject.name.Equals("PatatasBravas"))
				{
					if(selectedObject == null )
					{
						// Same pick-up as for calamari, here for cooked patatas bravas.
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						moved = false;
						itemPos = hit.collider.transform.position;
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
						if(selectedObject.transform.parent != null)
						{
							if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
							{
								hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
							}
							else if(selectedObject.transform.parent.name.Contains("Storage"))
							{
								selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
							}
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}

				else if(hit.collider.gameObject.name.Equals("Chorizo"))
				{
					if(selectedObject == null )
					{
						// Same pick-up as for calamari, here for cooked chorizo.
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						moved = false;
						itemPos = hit.collider.transform.position;
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
						if(selectedObject.transform.parent != null)
						{
							if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
							{
								hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
							}
							else if(selectedObject.transform.parent.name.Contains("Storage"))
							{
								selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
							}
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}
				
				else if(hit.collider.gameObject.name.Equals("LemonSlice_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
				{
					if(!OnBoarding.instance.onBoardingPlaying)
					{
						if(selectedObject == null )
						{
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(lemonSlice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel], lemonSlice[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
						}
					}
				}
				
				else if(hit.collider.gameObject.name.Equals("BechamelSauce_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel))
				{
					if(!OnBoarding.instance.onBoardingPlaying)
					{
						if(selectedObject == null )
						{
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(bechamelSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel],bechamelSauce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
						}
					}
				}
				
				else if(hit.collider.gameObject.name.Equals("MarinatedOlive_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
				{
					if(!OnBoarding.instance.onBoardingPlaying)
					{
						if(selectedObject == null )
						{
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(marinatedOlive[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel], marinatedOlive[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
						}
					}
				}
				
				else if(hit.collider.gameObject.name.Equals("ChilliAioli_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
				{
					if(!OnBoarding.instance.onBoardingPlaying)
					{
						if(selectedObject == null )
						{
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(chilliAioli[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel], chilliAioli[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
						}
					}
				}

				else if(hit.collider.gameObject.name.Contains("Storage"))
				{
					if(!OnBoarding.instance.onBoardingPlaying)
					{
						Transform storageMaterial = hit.collider.transform;
					
						if(selectedObject != null && !selectedObject.name.Contains("Item"))
						{
							if(selectedObject.name.Equals("Calamari"))
							{
								GameObject tempObject = storageMaterial.GetChild(0).gameObject;
								hit.collider.enabled = false;
								tempObject.SetActive(true);
								tempObject.name = "Calamari";
								tempObject.GetComponent<IngredientDetails>().ID = 99;
								IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
								tempObject.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
								tempObject.GetComponent<SpriteRenderer>().sprite =  selectedObject.GetComponent<SpriteRenderer>().sprite;
								if(selectedObject.transform.parent.GetComponent<FryingPanDetails>())
								{
									selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
								}
							}
							
							else if(selectedObject.name.Equals("PadronPepper"))
							{
								GameObject tempObject = storageMaterial.GetChild(0).gameObject;
								hit.collider.enabled = false;
								tempObject.SetActive(true);
								tempObject.name = "PadronPepper";
								tempObject.GetComponent<IngredientDetails>().ID =104;
								IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
								tempObject.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
								tempObject.GetComponent<SpriteRenderer>().sprite =  selectedObject.GetComponent<SpriteRenderer>().sprite;
								if(selectedObject.transform.parent.GetComponent<FryingPanDetails>())
								{
									selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
								}
							}
							
							else if(selectedObject.name.Equals("PatatasBravas"))
							{
								GameObject tempObject = storageMaterial.GetChild(0).gameObject;
								hit.collider.enabled = false;
								tempObject.SetActive(true);
								tempObject.name = "PatatasBravas";
								tempObject.GetComponent<IngredientDetails>().ID = 100;
								IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
								tempObject.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
								tempObject.GetComponent<SpriteRenderer>().sprite =  selectedObject.GetComponent<SpriteRenderer>().sprite;
								if(selectedObject.transform.parent.GetComponent<FryingPanDetails>())
								{
									selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
								}
							}

							else if(selectedObject.name.Equals("Chorizo"))
							{
								GameObject tempObject = storageMaterial.GetChild(0).gameObject;
								hit.collider.enabled = false;
								tempObject.SetActive(true);
								tempObject.name = "Chorizo";
								tempObject.GetComponent<IngredientDetails>().ID = 103;
								IngredientUpgrade tempIngredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
								tempObject.GetComponent<IngredientDetails>().price = tempIngredientUpgrade.price[tempIngredientUpgrade.upgradeLevel];
								tempObject.GetComponent<SpriteRenderer>().sprite =  selectedObject.GetComponent<SpriteRenderer>().sprite;
								if(selectedObject.transform.parent.GetComponent<FryingPanDetails>())
								{
									selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
								}
							}
						}
					}
				}
				
				else if(hit.collider.gameObject.name.Contains("Calamari_Burnt"))
				{
					// Burnt food is matched by substring and selected in place: unlike cooked food
					// it is not moved to the cursor and moved is not reset. Its pan parent is
					// still told the food is in hand.
					if(selectedObject == null)
					{
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						itemPos = hit.collider.transform.position;
						if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
						{
							hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}
				
				else if(hit.collider.gameObject.name.Contains("PadronPepper_Burnt"))
				{
					// Same as burnt calamari, here for burnt padron peppers.
					if(selectedObject == null)
					{
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						itemPos = hit.collider.transform.position;
						if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
						{
							hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}
				
				else if(hit.collider.gameObject.name.Contains("PatatasBravas_Burnt"))
				{
					// Same as burnt calamari, here for burnt patatas bravas.
					if(selectedObject == null)
					{
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						itemPos = hit.collider.transform.position;
						if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
						{
							hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}

				else if(hit.collider.gameObject.name.Contains("Chorizo_Burnt"))
				{
					// Same as burnt calamari, here for burnt chorizo.
					if(selectedObject == null)
					{
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						selectedObject = hit.collider.gameObject;
						scaleX = hit.collider.transform.localScale.x;
						scaleY =  hit.collider.transform.localScale.y;
						itemPos = hit.collider.transform.position;
						if(hit.collider.transform.parent.GetComponent<FryingPanDetails>())
						{
							hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
					}
				}
				
				else if(hit.collider.gameObject.name.Contains("DustBin")){
					
					// Tapping the dustbin hands control to HandleDustBin.
					HandleDustBin();
				}
				
				else if(hit.collider.gameObject.name.Equals("Main Beverage"))
				{
					// The main beverage is held as a clone under the cursor. The original becomes
					// itemSelected with its renderer hidden, so it can be shown again if the
					// hand-off fails.
					if(selectedObject == null)
					{
						Transform targetTransform = hit.collider.transform;
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						moved = false;
						selectedObject = Instantiate(targetTransform.gameObject, targetTransform.position, Quaternion.identity);
						scaleX = selectedObject.transform.localScale.x;
						scaleY = selectedObject.transform.localScale.y;
						selectedObject.name = "Main Beverage";
						selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
						isItemSelected = true;
						itemSelected = targetTransform.gameObject;
						itemSelected.transform.position = targetTransform.position;
						itemSelected.GetComponent<SpriteRenderer>().enabled = false;
						// When the source has a parent, the parent's child 2 is hidden, and so is
						// its Shadow if there is one.
						if(hit.collider.transform.parent != null)
						{
							hit.collider.transform.parent.GetChild(2).gameObject.SetActive(false);
							if(hit.collider.transform.parent.Find("Shadow") != null)
							{
								hit.collider.transform.parent.Find("Shadow").gameObject.SetActive(false);
							}

						}
						isItemSelected = true;
						canMatchWithCustomers = true;
						// The clone is forced to unit scale after scaleX/scaleY were recorded, so
						// the saved values still hold the source's scale.
						selectedObject.transform.localScale = new Vector3(1,1,1);
						SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);
					}
				}

				else if(hit.collider.gameObject.name.Equals("Side Beverage1"))
				{
					if(selectedObject == null)
					{
						// The iced tea controller sits on the beverage's grandparent. Tapping an
						// idle dispenser 0 starts it; once it is busy and no longer filling, a tap
						// picks up a drink.
						IcedTea icedTeaObject = hit.collider.transform.parent.parent.GetComponent<IcedTea>();
						if(!icedTeaObject.icedTeaDispencer[0].isBusy)
						{
							icedTeaObject.StartNow(0);
						}
						else if(!icedTeaObject.isFilling[0])
						{	
							// During onboarding, the drink can only be taken at the step where the
							// lemon tea is ready to serve.
							if(!OnBoarding.instance.onBoardingPlaying || 
							OnBoarding.instance.currentBoardingID == InGameBoardingIDs.lemonTeaReadyToServe)
							{
								Transform targetTransform = hit.collider.transform;
								mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate(targetTransform.gameObject, targetTransform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "Side Beverage1";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
								isItemSelected = true;
								itemSelected = targetTransform.gameObject;
								itemSelected.transform.position = targetTransform.position;
								itemSelected.GetComponent<SpriteRenderer>().enabled = false;
								isItemSelected = true;
								canMatchWithCustomers = true;
								SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
							}
						}
					}
				}
				
				else if(hit.collider.gameObject.name.Equals("Side Beverage2"))
				{
					// The second side beverage is locked for the whole of onboarding and uses
					// dispenser index 1.
					if(!OnBoarding.instance.onBoardingPlaying)
					{
						if(selectedObject == null)
						{
							IcedTea icedTeaObject = hit.collider.transform.parent.parent.GetComponent<IcedTea>();
							if(!icedTeaObject.icedTeaDispencer[1].isBusy)
							{
								icedTeaObject.StartNow(1);
							}
							else if(!icedTeaObject.isFilling[1])
							{		
								Transform targetTransform = hit.collider.transform;
								mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate(targetTransform.gameObject, targetTransform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "Side Beverage2";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
								isItemSelected = true;
								itemSelected = targetTransform.gameObject;
								itemSelected.transform.position = targetTransform.position;
								itemSelected.GetComponent<SpriteRenderer>().enabled = false;
								isItemSelected = true;
								canMatchWithCustomers = true;
								SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
							}
						}
					}
				}

				else if(hit.collider.gameObject.name.Contains("Appetizer") && !hit.collider.gameObject.name.Contains("Raw"))
				{
					// Cooked appetizers (names without "Raw") can be taken outside onboarding, or
					// at the garlic-bread-ready step.
					if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg ||
					!OnBoarding.instance.onBoardingPlaying)
					{
						if(selectedObject == null)
						{
							Transform targetTransform = hit.collider.transform;
							mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate(targetTransform.gameObject, targetTransform.position, Quaternion.identity);
							// The clone is shrunk to 0.8 before its scale is recorded. Sorting
							// orders 24 and 25 draw it and its child above the scene while it is
							// dragged.
							selectedObject.transform.localScale = new Vector3(0.8f,0.8f,selectedObject.transform.localScale.z);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							selectedObject.name = "Appetizer";
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
							isItemSelected = true;
							itemSelected = targetTransform.gameObject;
							itemSelected.transform.position = targetTransform.position;
							selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;
							selectedObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 25;
							// The source, its parent and its child 0 renderers are all hidden
							// while the clone is held.
							itemSelected.GetComponent<SpriteRenderer>().enabled = false;
							itemSelected.transform.parent.transform.GetComponent<SpriteRenderer>().enabled = false;
							itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
							isItemSelected = true;
							canMatchWithCustomers = true;
							SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
							// Taking the garlic bread the first time during onboarding moves the
							// tutorial from the ready message to the drop message.
							if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime)
							{
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.garlicBreadReadyMsg);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.dropGarlicBreadMsg);
							}
						}
					}
				}
				
				//Customer to give main beverage
				else if(hit.collider.gameObject.name.Contains("Customer"))
				{
					// A customer tap only does something while an item is marked as selected. The
					// product is checked at most once per pick-up, because canMatchWithCustomers
					// is cleared right after the check.
					if(isItemSelected)
					{
						Transform targetTransform = hit.collider.transform;
						if(canMatchWithCustomers)
						{
							CheckProduct(targetTransform, itemSelected.transform);
						}
						canMatchWithCustomers = false;
						// If there was no match, the hidden source item is shown again and the
						// selection is cleared.
						if(!matched)
						{
							if(isItemSelected)
							{
								itemSelected.SetActive(true);
								itemSelected.GetComponent<SpriteRenderer>().enabled = true;
								itemSelected = null;
							}
							isItemSelected = false;
							if(selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX,scaleY,selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								scaleX = 0;
								scaleY = 0;
								doScale = true;
								selectedObject = null;
							}
						}
						// matched is read above and then reset, so every customer hand-off starts
						// out unmatched.
						matched = false;					
					}
					
				}
				
				else if(hit.collider.gameObject.name.Equals("Appetizer_Raw"))
				{
						// Tapping the raw appetizer sets the fryer flag and starts
						// PotatoWedgesManager.
						startcroquetteFyer = true;
						PotatoWedgesManager.instance.StartNow();
				}
				
				else if(hit.collider.gameObject.name.Equals("SpecialItem Parent"))
				{
					// A cake piece can be taken only while the global tres leches count is above
					// zero.
					if(selectedObject == null && Global.TapasTresLechesCakeCount!= 0)
					{
						// The piece index counts from the end of the child list. For example, 5
						// children and 3 cakes left gives child 2. A count larger than the number
						// of children is clamped to child 0.
						int i = hit.collider.transform.childCount - Global.TapasTresLechesCakeCount;
						if(i < 0)
						{
							i = 0;
						}
						Transform targetTransform = hit.collider.transform.GetChild(i);
						mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
						moved = false;
						selectedObject = Instantiate(targetTransform.gameObject, targetTransform.position, Quaternion.identity);
						scaleX = selectedObject.transform.localScale.x;
						scaleY = selectedObject.transform.localScale.y;
						selectedObject.name = "SpecialItem2";
						// SpecialItem2 is told which piece was taken. The clone shows the delivery
						// sprite for the cake's product upgrade (index 4) level.
						SpecialItem2.instance.selectedPeace = targetTransform;
						int cakeUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel;
						selectedObject.GetComponent<SpriteRenderer>().sprite = tresLechesCakeDeliverySprite[cakeUpgrade];

						selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
						SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
						selectedObject.transform.localScale = new Vector3(1,1,selectedObject.transform.localScale.z);
						isItemSelected = true;
						itemSelected = targetTransform.gameObject;
						itemSelected.transform.position = targetTransform.position;
						itemSelected.GetComponent<SpriteRenderer>().enabled = false;
						// The shadow under the taken piece is hidden and the next one, if it
						// exists, is shown. For example, taking piece 2 shows shadow 3.
						SpecialItem2.instance.shadowObj[i].gameObject.SetActive(false);
						if(i < SpecialItem2.instance.shadowObj.Length-1)
						{
							SpecialItem2.instance.shadowObj[i+1].gameObject.SetActive(true);
						}
						isItemSelected = true;
						canMatchWithCustomers = true;
					}
				}
				
				else if(selectedObject != null)
				{
					if(selectedObject.name.Equals("Ingredient1_Cooked"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
						selectedObject.name.Equals("Ingredient1_Burn"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
					{
					}
					else
					{
						if(isItemSelected)
						{
							isItemSelected =false;
							canMatchWithCustomers = false;
							itemSelected.SetActive(true);
							itemSelected.GetComponent<SpriteRenderer>().enabled = true;
							itemSelected = null;
						}
						selectedObject.transform.localScale = new Vector3(scaleX,scaleY,selectedObject.transform.localScale.z);
						Destroy(selectedObject);
						scaleX = 0;
						scaleY = 0;
						doScale = true;
						selectedObject = null;
					}
					
				}
					break;
				}
				
			}
			
		}
		
		if(tempGameObject != null && wrongDelivery)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
		}
		if(productGameObject != null && wrongDelivery)
		{
			switch(productGameObject.GetComponent<ProductDetails>().ID){
			
			case 7:
			case 11:
				SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
				break;
				
			case 4:
				SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
				break;
			}
		}
		if(tempGameObject2 != null && wrongDelivery)
		{
			switch(tempGameObject2.GetComponent<IngredientDetails>().ID)
			{
				case 1:
				SoundManager.instance.PlaySFX (SoundState.SFX_MEX_COSTER);
				break;
				
				case 2:
				case 3:
				SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
				break;
			}
			
		}
		// wrongDelivery leaves every tap that reaches this point as true, so a false set by a
		// raw-ingredient branch lasts only for the rest of this call.
		wrongDelivery = true;
		// When something is now held, its current position becomes destinationPos, and if it has a
		// sprite renderer it is drawn at sorting order 14.
		if(selectedObject!=null)
		{
			destinationPos = selectedObject.transform.position;
			if(selectedObject.GetComponent<SpriteRenderer>())
			selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
		}
		// Plate particles are switched off at the end of every tap that gets past the early
		// returns.
		DisablePlateParticle();
	}
}
