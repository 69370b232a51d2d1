/*
 * Handles one tap or click in the sandwich kitchen. It casts a ray from the main camera through
 * the pointer and acts on whichever collider's name it hits. Gold coins left at a customer's place
 * are credited as coins and experience, free that place and feed a timed four-coin mission check.
 * Under the SelectAndPut input mode, other hits pick up a plate's item, put bread on the first
 * free plate, spawn a dragged copy of an ingredient, beverage, appetizer or cookie, hand the held
 * item to a customer, or drop it. The held copy, the lifted original and their scale are kept in
 * fields rather than locals, so they outlast this call. After the raycast, any held copy gets its
 * delivery sprite and a high sorting order, and plate particles are switched off.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public partial class SandwichKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Runs once per press. The per-press sound flags are cleared first, so they end up false even
	/// when the result screen blocks input.
	/// </summary>
	public void OnMouseDownCustom()
	{
		playPlatePutDownSound = false;
		shouldPlaySFX = false;

		// Disable input when Result Screen is on
		if (resultScreen.activeSelf)
		{
			// Returning here also skips the delivery-sprite, sorting-order and plate-particle
			// steps at the end of the method.
			return;
		}

		isObjScaled = false;

		// Set only after the result-screen check, so presses while that screen is showing never
		// count as taps.
		Global.isTapped = true;
 
		// delivery
		GameObject dlvObj = null;
		GameObject prodObj = null;
		GameObject ingoObj = null;

		// Camera.main looks up the camera tagged MainCamera. Physics.Raycast only hits 3D
		// colliders, so every tappable sprite here needs one.
		Ray rayInput = Camera.main.ScreenPointToRay(Input.mousePosition);

		RaycastHit hitInfo;

		// With no hit, the whole dispatch is skipped, but the steps after it still run on any
		// object already held.
		if (Physics.Raycast(rayInput, out hitInfo))
		{
			// This only raises a flag and handling continues. The button's name differs from
			// Refill_Popup, so while the popup is open the same press also reaches the closing
			// step below.
			if (hitInfo.collider.gameObject.name.Equals("RefillCookiesButton"))
			{
				isRefillButtonPressed = true;
			}

			// Executes when BG Overlay is hit 
			if (hitInfo.collider.gameObject.name.Equals("BG Overlay"))
			{
				// The overlay swallows the press completely, including the final steps of the
				// method.
				return;
			}
			
			// Closes the refill popup when anything else is hit
			if (!hitInfo.collider.gameObject.name.Equals("Refill_Popup"))
			{
				// Only a hit on a collider named exactly Refill_Popup keeps the popup open.
				if (InGameState.instance.refillPopup.activeSelf)
				{
					InGameState.instance.DisableRefillPopupNotPurchased();
				}
			}
			
			// While GameManager.canGoInside is false, coins are the only thing that can be tapped;
			// every other hit returns here.
			if(!GameManager.canGoInside && !hitInfo.collider.gameObject.name.Equals("Coin_Gold"))
			{
				return;
			}


			// All selection logic needs empty hands. While something is held, a hit does nothing
			// in this block and only the steps after it run.
			if (selectedObject == null)
			{
				if (hitInfo.collider.gameObject.name.Equals("Coin_Gold"))
				{
					// Coins can be taken at any time outside onboarding; during onboarding, only
					// while the firstEarningMsg step is showing.
					if (!OnBoarding.instance.onBoardingPlaying ||
						(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg))
					{
						// The coin's parent is its place. It is matched by reference against
						// CustomerSpawnHandler.placeDetails below.
						Transform placeTransform = hitInfo.collider.gameObject.transform.parent;

						GameObject coin = hitInfo.collider.gameObject;

						CoinValue coinValue = coin.GetComponent<CoinValue>();

						// Clearing isMenuHUD makes the flying coins an in-game effect that heads
						// for targetPosForCollectable.
						GenerateCollectableCoins.instance.isMenuHUD = false;

						// The C1 to C4 branches all spawn 10 flying coins. A parent with any other
						// name spawns none, but the coin is still credited below.
						if (coin.transform.parent.transform.name.Equals("C1"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hitInfo.collider.gameObject.transform.position,
								targetPosForCollectable.position);
						}
						else if (coin.transform.parent.transform.name.Equals("C2"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hitInfo.collider.gameObject.transform.position,
								targetPosForCollectable.position);
						}
						else if (coin.transform.parent.transform.name.Equals("C3"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hitInfo.collider.gameObject.transform.position,
								targetPosForCollectable.position);
						}
						else if (coin.transform.parent.transform.name.Equals("C4"))
						{
							GenerateCollectableCoins.instance.GenerateCoinsInGame(10, hitInfo.collider.gameObject.transform.position,
								targetPosForCollectable.position);
						}

						SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK);

						// Linear search for the place whose PlaceTransform is the coin's parent.
						// If none matches, nothing is credited and the coin stays active, although
						// the pick sound has already played.
						for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++)
						{
							if (CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform == placeTransform)
							{
								// Collect Coins here
								GameManager.coinsCollected += coinValue.amount;

								// XP goes both to the player's current experience and to the
								// running total in Global.
								PlayerExperience.PX += coinValue.XP;

								Global.totalXPEarned += coinValue.XP;

								// Check Collect 4 Coins Mission
								if ((Time.time - coinPickStartTime) > MissionSystemManager.instance.targetTimeForMissionCoinPack)
								{
									// The window since the streak's first pick has run out, so the
									// streak restarts. With a 1 s target, a pick 1.5 s after the
									// streak began resets coinIndex and becomes the new start.
									coinIndex = 0;
								}

								if (coinIndex == 0)
								{
									// Only the first pick of a streak stamps the start time; later
									// picks in the window are measured against it.
									coinPickStartTime = Time.time;
								}

								coinIndex++;

								// Example with a 1 s target: picks at 10.0, 10.3, 10.6 and 10.9
								// make coinIndex 4 with 0.9 ≤ 1, which sets the mission flag. A
								// fifth pick at 10.95 makes 5 and does not trigger again.
								if (coinIndex == 4 && ((Time.time - coinPickStartTime) <= MissionSystemManager.instance.targetTimeForMissionCoinPack))
								{
									// Mission Achieved - Collect 4 Coins Mission
									Global.is4CoinsPickedInASec = true;

									// The global flag is set before CheckMissions so that the
									// check sees this achievement.
									MissionSystemManager.instance.CheckMissions();
								}

								// Display XP And Star Bar Increment Here
								PlayerExperience.CalculatePlayerExperience();

								// Frees the place for another customer. PlaceTransform is written
								// back with the same value it already holds.
								CustomerSpawnHandler.instance.placeDetails[i].IsBusy = false;
								CustomerSpawnHandler.instance.placeDetails[i].PlaceTransform = placeTransform;

								// Marks the seated customer as paid. This must happen before the
								// place's CustomerID is set to -1 further down, or the lookup
								// would lose the customer.
								CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[i].CustomerID].IsCoinCollected = true;

								// Zeroing the coin's amount and place ID means a reused coin
								// carries nothing over from this place.
								coinValue.amount = 0;
								coinValue.placeID = -1;
								coin.SetActive(false);
								// The coin's first child is hidden as well whenever it is still
								// active.
								if (coin.transform.GetChild(0).gameObject.activeSelf)
								{
									coin.transform.GetChild(0).gameObject.SetActive(false);
								}

								CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

								// The first coin taken during onboarding ends that step: the
								// message is hidden, the timer resumes, a second customer is
								// requested and the dustbin's collider becomes tappable.
								if (OnBoarding.instance.onBoardingPlaying)
								{
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);

									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.disableTimer = false;

									OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;

									dustbin.GetComponent<BoxCollider>().enabled = true;

									// Backdates the start time so that Time.time minus startTime
									// already equals timeBeforeOnBoarding plus 2. With Time.time
									// 30 and timeBeforeOnBoarding 5, startTime becomes 23 and
									// elapsed time reads 7.
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2;
								}

								// Stops after the first matching place, so a coin is credited at
								// most once.
								break;
							}
						}
					}
				}

				// A coin hit also reaches this switch, but its name matches none of the tests
				// below, so nothing more happens for it.
				switch (inputType)
				{
					case InputType.SelectAndPut:
						// A substring test: any collider whose name contains "Plate" is handled
						// here and ends the switch.
						if (hitInfo.collider.gameObject.name.Contains("Plate"))
						{
							if (selectedObject != null && !selectedObject.name.Contains("Item"))
							{
								PutSelectedToTarget(hitInfo.collider.transform);
							}
							else
							{
								// The plate's first child carries the ProductManager. The item is
								// picked only if it has a sprite name or a product ID other than
								// -1, so an empty plate ignores the tap.
								if (!string.IsNullOrEmpty(hitInfo.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName) ||
									hitInfo.collider.transform.GetChild(0).GetComponent<ProductManager>().productID != -1)
								{
									if (hitInfo.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
									{
										// Hides the plate's own renderer, not the child's, while
										// the child has a sprite to show.
										hitInfo.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
									}

									SelectItemFromSlab(hitInfo.collider.transform.GetChild(0));
								}
							}

							break;
						}

						// Ingredient colliders are named with the city's current upgrade level,
						// e.g. level 2 gives "Ingredient_Bread_2". A collider carrying any other
						// level never matches.
						if (hitInfo.collider.gameObject.name.Equals("Ingredient_Bread_" +
							UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))
						{
							// Appliance entry 2 supplies a capacity per upgrade level. That
							// capacity caps how many slab plates are scanned for a free spot.
							ApplianceUpgrade breadApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
							int applianceCapacity = breadApplianceUpgrade.capacity[breadApplianceUpgrade.upgradeLevel];
							
							// Scans slab indices 0 to capacity − 1 and fills the first plate that
							// is active, empty and unlocked. If no plate qualifies, the tap does
							// nothing.
							for (int i = 0; i < applianceCapacity; i++)
							{
								if (slab[i].gameObject.activeSelf)
								{
									Transform plateTransform = slab[i].transform;

									bool isPlateEmpty = plateTransform.GetComponent<PlateDetails>().isEmpty;
									bool isPlateUnlocked = plateTransform.GetComponent<PlateDetails>().isUnlocked;

									if (isPlateEmpty && isPlateUnlocked)
									{
										// Only executes when plate is available 
										plateTransform.GetComponent<PlateDetails>().isEmpty = false;

										Transform itemTransform = plateTransform.Find("Item");

										itemTransform.GetComponent<ProductManager>().canPutIngredients = true;
										itemTransform.GetComponent<ProductManager>().SetPlateItemsForSandwichStreet(
											hitInfo.collider.gameObject.GetComponent<IngredientDetails>().ID);
										SoundManager.instance.PlaySFX(SoundState.SFX_BREAD_ON_PLATE);

										Transform item = plateTransform.Find("Item");

										float offset = 0f;

										// Changes the position of the ingredients x plates
										for (int j = 7; j >= 0; j--)
										{
											// Walks the item's children from index 7 down to 0, so
											// the item needs at least eight children. Each active
											// child is placed at the running sum of its offset and
											// those of the active children above it, so inactive
											// layers leave no gap. If only children 7 and 3 are
											// active with offsets 0.1 and 0.2, child 7 sits at y
											// 0.1 and child 3 at y 0.3.
											if (item.GetChild(j).gameObject.activeInHierarchy)
											{
												offset += instance.sandwich_Item_OffsetForY[j];
												item.GetChild(j).transform.localPosition = new Vector3(0f, offset, 0f);
											}
										}

										itemTransform.GetComponent<ProductManager>().SetPlateItemsForSandwichStreet(
											hitInfo.collider.gameObject.GetComponent<IngredientDetails>().ID);
										SoundManager.instance.PlaySFX(SoundState.SFX_BREAD_ON_PLATE);

										// Stops after one plate, so one tap fills at most one
										// plate.
										break;
									}
								}
							}
						}
						else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Cheese_" +
							UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
							hitInfo.collider.gameObject.name.Equals("Ingredient_Avocado_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) ||
							hitInfo.collider.gameObject.name.Equals("Ingredient_Tomato_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
							hitInfo.collider.gameObject.name.Equals("Ingredient_Lettuce_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) ||
							hitInfo.collider.gameObject.name.Equals("Ingredient_Ham_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel) ||
							hitInfo.collider.gameObject.name.Equals("Ingredient_Onion_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
						{
							// Each branch spawns a copy of this city's prefab for the current
							// upgrade level, at the prefab's own position. The copy is stored in
							// selectedObject as the thing being dragged.
							if (hitInfo.collider.gameObject.name.Equals("Ingredient_Cheese_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
							{
								if (selectedObject == null)
								{
									// The z value, scaleOffset, acts as the distance from the
									// camera when this screen point is later turned into a world
									// point.
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(cheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1]
										.upgradeLevel], cheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID]
										.ingredientUpgrade[1].upgradeLevel].transform.position, Quaternion.identity);
									// The cheese copy is shrunk by 0.4 on x and y, so a prefab
									// scale of 1.0 becomes 0.6.
									selectedObject.transform.localScale = new Vector3(selectedObject.transform.localScale.x - 0.4f,
										selectedObject.transform.localScale.y - 0.4f, selectedObject.transform.localScale.z);
									// scaleX and scaleY store the already-shrunk scale; the drop
									// and mismatch paths reapply it before destroying the copy.
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;

									// The spawned copy's renderer may start disabled, so it is
									// switched on when present.
									if (selectedObject.GetComponent<SpriteRenderer>())
									{
										selectedObject.GetComponent<SpriteRenderer>().enabled = true;
									}

									SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
								}
							}
							else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Avocado_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(avocado[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2]
										.upgradeLevel], avocado[UpgradeManager.ingredientUpgardePerCity[Global.cityID]
										.ingredientUpgrade[2].upgradeLevel].transform.position, Quaternion.identity);
									// Avocado and tomato copies get the same 0.4 shrink as cheese.
									selectedObject.transform.localScale = new Vector3(selectedObject.transform.localScale.x - 0.4f,
										selectedObject.transform.localScale.y - 0.4f, selectedObject.transform.localScale.z);

									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
								}
							}
							else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Tomato_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(tomato[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3]
										.upgradeLevel], tomato[UpgradeManager.ingredientUpgardePerCity[Global.cityID]
										.ingredientUpgrade[3].upgradeLevel].transform.position, Quaternion.identity);
									selectedObject.transform.localScale = new Vector3(selectedObject.transform.localScale.x - 0.4f,
										selectedObject.transform.localScale.y - 0.4f, selectedObject.transform.localScale.z);

									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
								}
							}
							else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Lettuce_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel))
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(lettuce[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4]
										.upgradeLevel], lettuce[UpgradeManager.ingredientUpgardePerCity[Global.cityID]
										.ingredientUpgrade[4].upgradeLevel].transform.position, Quaternion.identity);
									// Lettuce, and ham and onion below, are not shrunk, so scaleX
									// and scaleY hold the prefab's own scale.
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
								}
							}
							else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Ham_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel))
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(ham[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5]
										.upgradeLevel], ham[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5]
										.upgradeLevel].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
								}
							}
							else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Onion_" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel))
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(onion[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6]
										.upgradeLevel], onion[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6]
										.upgradeLevel].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
								}
							}


							// All six ingredient cases end the switch here, including when
							// something is already held and nothing was spawned.
							break;
						}
						else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Cheese_" +
							UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel))
						{
							if (!OnBoarding.instance.onBoardingPlaying)
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(cheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3]
										.upgradeLevel], cheese[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3]
										.upgradeLevel].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
								}
							}
						}
						else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Avocado_" +
							UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel))
						{
							if (!OnBoarding.instance.onBoardingPlaying)
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(avocado[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4]
										.upgradeLevel], avocado[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4]
										.upgradeLevel].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
								}
							}
						}
						else if (hitInfo.collider.gameObject.name.Equals("Ingredient_Tomato_" +
							UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
						{
							if (!OnBoarding.instance.onBoardingPlaying)
							{
								if (selectedObject == null)
								{
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;

									selectedObject = Instantiate(tomato[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3]
										.upgradeLevel], tomato[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3]
										.upgradeLevel].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
								}
							}
						}
						else if (hitInfo.collider.gameObject.name.Contains("DustBin"))
						{
							// Any collider whose name contains "DustBin" sends the press to
							// HandleDustBin.
							HandleDustBin();
							break;
						}
						else if (hitInfo.collider.gameObject.name.Equals("Main Beverage"))
						{
							if (selectedObject == null)
							{
								Transform item = hitInfo.collider.transform;
								mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								// The copy follows the pointer. The tapped original becomes
								// itemSelected and has its renderer hidden, so it looks lifted.
								selectedObject = Instantiate(item.gameObject, item.position, Quaternion.identity);
								selectedObject.transform.localScale = new Vector3(selectedObject.transform.localScale.x - 0.4f,
									selectedObject.transform.localScale.y - 0.4f, selectedObject.transform.localScale.z);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								
								// Instantiate appends "(Clone)" to the name. Renaming lets the
								// sprite switch near the end of the method recognise the copy.
								selectedObject.name = "Main Beverage";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

								// Initialize Item Variables
								isItemSelected = true;
								itemSelected = item.gameObject;
								itemSelected.transform.position = item.position;
								itemSelected.GetComponent<SpriteRenderer>().enabled = false;

								// Expects the beverage's parent to have at least three children;
								// child 2 is hidden, and a child named Shadow is hidden if one
								// exists.
								if (item.transform.parent != null)
								{
									// Disables out side disabled mode
									item.transform.parent.GetChild(2).gameObject.SetActive(false);

									// Disables shadow
									if (item.transform.parent.Find("Shadow") != null)
									{
										item.transform.parent.Find("Shadow").gameObject.SetActive(false);
									}
								}

								isItemSelected = true;
								// Allows one CheckProduct call on the next customer hit for this
								// pickup.
								canMatchWithCustomers = true;

								SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);
							}

							break;
						}
						else if (hitInfo.collider.gameObject.name.Equals("Side Beverage2"))
						{
							// Not available during onboarding.
							if (!OnBoarding.instance.onBoardingPlaying)
							{
								if (selectedObject == null)
								{
									// The IcedTea component lives two levels above the tapped
									// collider.
									IcedTea icedTea = hitInfo.collider.transform.parent.parent.GetComponent<IcedTea>();

									// Dispenser slot 1 works in three states. An idle dispenser
									// starts filling on tap; a busy one that has finished filling
									// lets the drink be picked up; while it is still filling, taps
									// do nothing.
									if (!icedTea.icedTeaDispencer[1].isBusy)
									{
										icedTea.StartNow(1);
									}
									else if (!icedTea.isFilling[1])
									{
										Transform item = hitInfo.collider.transform;

										mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										// Unlike the main beverage, this copy keeps the original's
										// scale.
										selectedObject = Instantiate(item.gameObject, item.position, Quaternion.identity);

										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;

										selectedObject.name = "Side Beverage2";

										selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

										// Initialize Item Variables
										isItemSelected = true;
										itemSelected = item.gameObject;
										itemSelected.transform.position = item.position;
										itemSelected.GetComponent<SpriteRenderer>().enabled = false;

										isItemSelected = true;
										canMatchWithCustomers = true;

										SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
									}
								}
							}

							break;
						}
						else if (hitInfo.collider.gameObject.name.Contains("Appetizer") &&
							!hitInfo.collider.gameObject.name.Contains("Raw"))
						{
							// Cooked appetizers can be picked outside onboarding, or during the
							// garlicBreadReadyMsg step.
							if ((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg) ||
								!OnBoarding.instance.onBoardingPlaying)
							{
								if (selectedObject == null)
								{
									Transform item = hitInfo.collider.transform;
									mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y,
										scaleOffset);
									moved = false;
									selectedObject = Instantiate(item.gameObject, item.position, Quaternion.identity);
									// The copy is forced to scale 1 on x and y whatever the source
									// scale is, and that forced scale is what gets recorded.
									selectedObject.transform.localScale = new Vector3(1, 1, selectedObject.transform.localScale.z);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									selectedObject.name = "Appetizer";
									selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
									selectedObject.transform.localRotation =
										Quaternion.Euler(new Vector3(selectedObject.transform.localRotation.x,
											selectedObject.transform.localRotation.y, -23.23f));

									// Initialize Item Variables
									isItemSelected = true;
									itemSelected = item.gameObject;
									itemSelected.transform.position = item.position;
									itemSelected.GetComponent<SpriteRenderer>().enabled = false;
									// The parent's renderer is hidden too, so both the appetizer
									// and its container look lifted.
									itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = false;

									isItemSelected = true;
									canMatchWithCustomers = true;
									SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);

									// The first garlic bread pickup during onboarding moves the
									// guidance from the ready message to the drop message.
									if (OnBoarding.instance.onBoardingPlaying)
									{
										if (OnBoarding.instance.orderedGarlicBreadFirstTime)
										{
											OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
											OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
										}
									}
								}
							}

							break;
						}
						else if (hitInfo.collider.gameObject.name.Contains("Customer"))
						{
							// A customer hit matters only while an item is held; otherwise it just
							// ends the switch.
							if (isItemSelected)
							{
								Transform hitItem = hitInfo.collider.transform;

								if (canMatchWithCustomers)
								{
									// matched is read right after this call. When it is false, the
									// lifted original is shown again and the dragged copy is
									// destroyed.
									CheckProduct(hitItem, itemSelected.transform);
								}

								// Cleared before the result is handled, so hitting another
								// customer cannot run CheckProduct again for the same pickup.
								canMatchWithCustomers = false;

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
										// The recorded scale is reapplied before Destroy, and the
										// fields are then zeroed for the next pickup.
										selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
										Destroy(selectedObject);
										scaleX = 0;
										scaleY = 0;
										doScale = true; // do this for check item click to grill
										selectedObject = null;
									}
								}

								// Reset so the next delivery starts from an unmatched state.
								matched = false;
							}

							break;
						}
						else if (hitInfo.collider.gameObject.name.Equals("Appetizer_Raw"))
						{
							// Tapping the raw appetizer starts a potato wedges batch instead of
							// picking anything up.
							PotatoWedgesManager.instance.StartNow();
							break;
						}
						else if (hitInfo.collider.gameObject.name.Equals("SpecialItem Parent"))
						{
							// Cookies can be picked only while Global.CookiesCount is non-zero.
							if (selectedObject == null && Global.CookiesCount != 0)
							{
								// Picks the child at childCount minus the cookies left, clamped at
								// 0. With 6 children and 4 left it picks child 2; with 8 left the
								// −2 becomes child 0.
								int tempCookiesCount = hitInfo.collider.transform.childCount - Global.CookiesCount;

								if (tempCookiesCount < 0)
								{
									tempCookiesCount = 0;
								}

								Transform item = hitInfo.collider.transform.GetChild(tempCookiesCount);

								mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;

								selectedObject = Instantiate(item.gameObject, item.position, Quaternion.identity);

								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;

								// The fixed name is what the sprite switch near the end of the
								// method looks for.
								selectedObject.name = "SpecialItem2";
								// Records which child the copy came from on SpecialItem2.
								SpecialItem2.instance.selectedPeace = item;

								selectedObject.transform.localRotation = Quaternion.Euler(new Vector3(selectedObject.transform.localRotation.x,
									selectedObject.transform.localRotation.y, -23.23f));

								selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);

								SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
								selectedObject.transform.localScale = new Vector3(1, 1, selectedObject.transform.localScale.z);


								// Initialize Item Variables
								isItemSelected = true;
								itemSelected = item.gameObject;
								itemSelected.transform.position = item.position;
								itemSelected.GetComponent<SpriteRenderer>().enabled = false;

								// Shadow objects
								SpecialItem2.instance.shadowObj[tempCookiesCount].gameObject.SetActive(false);
								// Hides this cookie's shadow and shows the next one unless this is
								// the last. shadowObj needs at least tempCookiesCount + 1 entries.
								if (tempCookiesCount < SpecialItem2.instance.shadowObj.Length - 1)
								{
									SpecialItem2.instance.shadowObj[tempCookiesCount + 1].gameObject.SetActive(true);
								}

								isItemSelected = true;
								canMatchWithCustomers = true;
							}

							break;
						}
						else if (hitInfo.collider.gameObject.name.Contains("Item"))
						{
							// Only prepared or burned items can be taken off the grill; any other
							// item ignores the tap.
							if (hitInfo.collider.gameObject.GetComponent<ProductManager>().isItemPrepared ||
								hitInfo.collider.gameObject.GetComponent<ProductManager>().isSandwichBurned)
							{
								SelectItemFromGrill(hitInfo.collider.transform);
							}
						}
						else if (selectedObject != null)
						{
							if (selectedObject.name.Equals("Ingredient1_Cooked" +
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel) ||
								selectedObject.name.Equals("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID]
								.ingredientUpgrade[1].upgradeLevel))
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
								doScale = true; // do this for check item click to grill
								selectedObject = null;
							}
						}

						break;
				}
			}
		}

		// A held copy with no ProductManager gets its delivery sprite, chosen by name and by the
		// city's product upgrade level: entry 0 for the main beverage, entry 2 for cookies.
		if (selectedObject != null)
		{
			if (!selectedObject.GetComponent<ProductManager>())
			{
				switch (selectedObject.name)
				{
					case "Main Beverage":
						selectedObject.GetComponent<SpriteRenderer>().sprite = colaDeliverySprite[UpgradeManager
							.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
						break;

					case "SpecialItem2":
						selectedObject.GetComponent<SpriteRenderer>().sprite = cookiesDeliverySprite[UpgradeManager
							.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
						break;
				}
			}
		}

		if (dlvObj != null)
		{
			if (wrongDelivery)
			{
				SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
			}
		}

		// Play Respective Sounds
		if (prodObj != null)
		{
			// Drinks
			if (wrongDelivery)
			{
				switch (prodObj.GetComponent<ProductDetails>().ID)
				{
					// Water
					case 7:
						SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
						break;

					// Appetizer - Bread Sticks
					case 11:
						SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
						break;

					// Coke
					case 4:
						SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
						break;
				}
			}
		}

		if (ingoObj != null)
		{
			// Ingredients
			if (wrongDelivery)
			{
				switch (ingoObj.GetComponent<IngredientDetails>().ID)
				{
					case 1:
						SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
						break;

					// ING_CHEESE
					case 2:
						SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
						break;

					// ING_AVOCADO
					case 3:
						SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
						break;
				}
			}
		}

		// Set to true at the end of every press that gets this far, whatever happened above.
		wrongDelivery = true;

		if (selectedObject != null)
		{
			// Records where the held copy is at the moment of the press.
			destinationPos = selectedObject.transform.position;

			if (selectedObject.GetComponent<SpriteRenderer>())
			{
				// Sorting order 20 draws the held copy above the other kitchen sprites while it is
				// dragged.
				selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
			}
		}

		// Runs on every press that was not returned from early, whether or not anything was hit.
		DisablePlateParticle();
	}
}
