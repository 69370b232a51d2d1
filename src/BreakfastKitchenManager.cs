/*
 * Handles a single tap or click on the breakfast kitchen by casting a ray from the main camera
 * through the pointer and acting on the first collider hit. Taps on raw egg, bacon or sausage put
 * them into the first free pan slot. Taps on a gold coin collect the customer's payment and free
 * the seat. When nothing is held, other taps pick up plates, side ingredients, cooked or burnt
 * food, beverages, appetizers or a pastry into selectedObject, or start a dispenser or the wedges
 * maker. A held object then gets its delivery sprite, a sorting order of 14, and a recorded
 * position in destinationPos, which other methods of the class use for the drag and drop.
 */
using DG.Tweening;
using System;
using UnityEngine;

public partial class BreakfastKitchenManager : MonoBehaviour {

	/// <summary>
	/// Entry point for a pointer press. It keeps no state of its own and works through the class's
	/// shared fields (selectedObject, itemSelected, isItemSelected, canMatchWithCustomers,
	/// scaleX/scaleY, itemPos, mousePositionPressed). Later drag and release code relies on those
	/// fields being set here in a consistent way.
	/// </summary>
	public void OnMouseDownCustom () {
		// Both sound flags are cleared on every press, so any later code that checks them sees
		// false unless something sets them again after this tap.
		playPlatePutDownSound = false;
		shouldPlaySFX = false;

		// While the result screen is shown, the tap is ignored completely. This return comes
		// before Global.isTapped is set and before DisablePlateParticle is called.
		if (resultScreen.activeSelf == true) {
			return;
		}

		// Set before the raycast, so it records the tap even if the ray hits nothing.
		Global.isTapped = true;

		// Builds a ray from the main camera through the current mouse or touch position. Only the
		// nearest collider returned by Physics.Raycast is handled.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hitInfo;
		if (Physics.Raycast (ray, out hitInfo)) {
			// The refill button only raises a flag here. Handling does not stop, so the same hit
			// still runs through the checks below.
			if (hitInfo.collider.gameObject.name.Equals ("DanishPastryRefillButton")) {
				isRefillButtonPressed = true;
			}
			// The background overlay absorbs the tap. Returning here also skips
			// DisablePlateParticle at the end.
			if (hitInfo.collider.gameObject.name.Equals ("BG Overlay")) {
				return;
			}

			// When GameManager.canGoInside is false, gold coins are the only thing that can still
			// be tapped. Everything else returns early.
			if (!GameManager.canGoInside && !hitInfo.collider.gameObject.name.Equals ("Coin_Gold")) {
				return;
			}

			// All ingredient, coin and selection handling below runs only when nothing is held.
			// The switch further down sits inside this block as well, so it also runs only with
			// empty hands.
			if (selectedObject == null) {

				// Ingredient details
				if (hitInfo.collider.gameObject.name.Equals ("Ingredient_Egg_Raw_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel)) {
					// Putting Egg
					ApplianceUpgrade currentAppliance = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [1];
					// The egg pans take the first maxCapacity slots of fryingPan. Appliance 1's
					// capacity at its current upgrade level sets how many of them are usable.
					int maxCapacity = currentAppliance.capacity [currentAppliance.upgradeLevel];

					// Placing a raw ingredient clears wrongDelivery. The flag is set back to true
					// near the end of this method.
					wrongDelivery = false;

					// sound_ID is assigned before PlaySFX. The same SFX_BREAKFAST_COSTER state is
					// played for eggs, bacon and sausage, with ids 1, 5 and 7 respectively.
					SoundManager.sound_ID = 1;
					SoundManager.instance.PlaySFX (SoundState.SFX_BREAKFAST_COSTER);
					// Scans slots in order and fills only the first slot that is active, empty and
					// unlocked. If no slot qualifies, the sound has already played but nothing is
					// placed and the served count does not change.
					for (int i = 0; i < maxCapacity; i++) {
						if (fryingPan [i].gameObject.activeSelf) {
							FryingPanDetails fPD = fryingPan [i].GetComponent<FryingPanDetails> ();
							// IsEmpty is cleared first so the same slot is not picked twice, and
							// the component is enabled before startNow begins its cooking.
							if ((fPD.IsEmpty) && (fPD.IsUnlocked)) {
								fPD.IsEmpty = false;
								fPD.enabled = true;

								Global.NoOfBreakfastIngredientsServed++;
								fPD.startNow ();

								fryingPan [i].GetChild (0).gameObject.SetActive (true);
								// The child is renamed from the tapped ingredient's sprite name
								// plus "Cooking", so its name follows the upgrade level of the
								// sprite that was tapped.
								fryingPan [i].GetChild (0).gameObject.name = hitInfo.collider.transform.GetComponent<SpriteRenderer> ().sprite.name + "Cooking";
								// The first frame of the egg sprite set is used, and the set is
								// chosen by the egg's ingredient upgrade level (ingredient slot
								// 0).
								fryingPan [i].GetChild (0).GetComponent<SpriteRenderer> ().sprite = fryingPanEggCombination [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].sprite [0];
								break;
							}
						}
					}
					// Putting Bacon
				} else if (hitInfo.collider.gameObject.name.Equals ("Ingredient_Bacon_Raw_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel)) {
					// Bacon pans start at index 4 of fryingPan. The loop end is the capacity plus
					// 4: for example, a capacity of 3 scans indices 4, 5 and 6.
					ApplianceUpgrade currentAppliance = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [5];
					int maxCapacity = currentAppliance.capacity [currentAppliance.upgradeLevel] + 4;

					wrongDelivery = false;

					SoundManager.sound_ID = 5;
					SoundManager.instance.PlaySFX (SoundState.SFX_BREAKFAST_COSTER);
					// Same first-free-slot rule as for eggs, but limited to the bacon range of the
					// shared fryingPan array.
					for (int i = 4; i < maxCapacity; i++) {
						if (fryingPan [i].gameObject.activeSelf) {
							FryingPanDetails fPD = fryingPan [i].GetComponent<FryingPanDetails> ();
							if ((fPD.IsEmpty) && (fPD.IsUnlocked)) {
								fPD.IsEmpty = false;
								fPD.enabled = true;
								Global.NoOfBreakfastIngredientsServed++;

								fPD.startNow ();

								fryingPan [i].GetChild (0).gameObject.SetActive (true);
								fryingPan [i].GetChild (0).gameObject.name = hitInfo.collider.transform.GetComponent<SpriteRenderer> ().sprite.name + "Cooking";
								// Bacon uses its own sprite set, picked by ingredient slot 3's
								// upgrade level, starting at frame 0.
								fryingPan [i].GetChild (0).GetComponent<SpriteRenderer> ().sprite = fryingPanBaconCombination [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel].sprite [0];
								break;
							}
						}
					}
					// Putting Sausage
				} else if (hitInfo.collider.gameObject.name.Equals ("Ingredient_Sausage_Raw_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel)) {
					// Sausage pans start at index 8. With a capacity of 2, the loop scans indices
					// 8 and 9 only.
					ApplianceUpgrade currentAppliance = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [7];
					int maxCapacity = currentAppliance.capacity [currentAppliance.upgradeLevel] + 8;

					wrongDelivery = false;

					SoundManager.sound_ID = 7;
					SoundManager.instance.PlaySFX (SoundState.SFX_BREAKFAST_COSTER);
					// Same placement rule again, for the sausage range. Here startNow is called
					// before the served counter is increased, but both happen inside the same
					// matching slot.
					for (int i = 8; i < maxCapacity; i++) {
						if (fryingPan [i].gameObject.activeSelf) {
							FryingPanDetails fPD = fryingPan [i].GetComponent<FryingPanDetails> ();
							if ((fPD.IsEmpty) && (fPD.IsUnlocked)) {
								fPD.IsEmpty = false;
								fPD.enabled = true;

								fPD.startNow ();

								Global.NoOfBreakfastIngredientsServed++;
								fryingPan [i].GetChild (0).gameObject.SetActive (true);
								fryingPan [i].GetChild (0).gameObject.name = hitInfo.collider.transform.GetComponent<SpriteRenderer> ().sprite.name + "Cooking";
								// The sausage sprite set is chosen by ingredient slot 4's upgrade
								// level.
								fryingPan [i].GetChild (0).GetComponent<SpriteRenderer> ().sprite = fryingPanSausageCombination [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel].sprite [0];
								break;
							}
						}
					}
					// Coin Details
				} else if (hitInfo.collider.gameObject.name.Equals ("Coin_Gold")) {
					// Coins can be collected at any time outside onboarding. During onboarding
					// they can be collected only at the first-earning step.
					if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg)) {
						// The coin's parent is the customer place. It is used below to find the
						// matching entry in placeDetails.
						Transform coinPlace = hitInfo.collider.gameObject.transform.parent;
						GameObject coin = hitInfo.collider.gameObject;
						CoinValue cd = coin.GetComponent<CoinValue> ();
						// Marks the flying-coin effect as in-game rather than menu HUD, before any
						// coins are spawned.
						GenerateCollectableCoins.instance.isMenuHUD = false;
						// Each of the four place names C1 to C4 spawns 10 collectable coins flying
						// from the tapped coin to targetPosForCollectable. A coin under any other
						// parent name spawns none but is still collected below.
						if (coin.transform.parent.transform.name.Equals ("C1")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hitInfo.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (coin.transform.parent.transform.name.Equals ("C2")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hitInfo.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (coin.transform.parent.transform.name.Equals ("C3")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hitInfo.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (coin.transform.parent.transform.name.Equals ("C4")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hitInfo.collider.gameObject.transform.position, targetPosForCollectable.position);
						}

						SoundManager.instance.PlaySFX (SoundState.SFX_COIN_PICK);

						// The first coin of a run schedules a check 5 seconds later. coinIndex
						// counts every coin collected after that, so the scheduled method can
						// compare the count once the window ends.
						if (coinIndex == 0) {
							Invoke ("CheckNoOfBreakfastCoinsCollectFrom5CustomerIn5Seconds", 5f);
						}
						coinIndex++;

						// Finds the seat whose PlaceTransform is the coin's parent. Money, XP and
						// seat release happen only when a seat matches, and only for the first
						// match.
						for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++) {
							if (CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform == coinPlace) {
								// Coin amount and XP are added to the running totals, and player
								// experience is recalculated right after the XP change.
								GameManager.coinsCollected += cd.amount;
								PlayerExperience.PX += cd.XP;
								Global.totalXPEarned += cd.XP;
								PlayerExperience.CalculatePlayerExperience ();

								// "Currently Busy" and "New Place Transform" is set so that the player
								// is free to select any place and start generating customers again
								CustomerSpawnHandler.instance.placeDetails [i].IsBusy = false;
								CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform = coinPlace;
								// The customer is marked as paid through the seat's CustomerID.
								// This has to happen before CustomerID is reset to -1 a few lines
								// below.
								CustomerHandler.instance.customerDetails [CustomerSpawnHandler.instance.placeDetails [i].CustomerID].IsCoinCollected = true;

								// The coin component is cleared (amount 0, placeID -1) before the
								// coin is hidden, so a reused coin starts with no value.
								cd.amount = 0;
								cd.placeID = -1;

								coin.SetActive (false);
								// The coin's first child is hidden along with the coin if it was
								// showing.
								if (coin.transform.GetChild (0).gameObject.activeSelf) {
									coin.transform.GetChild (0).gameObject.SetActive (false);
								}

								// Releases the seat's link to the customer once payment and the
								// coin flag have been recorded.
								CustomerSpawnHandler.instance.placeDetails [i].CustomerID = -1;

								// After coin collection, end the earning message step of the onboarding if it is playing
								if (OnBoarding.instance.onBoardingPlaying) {
									// Ending onboarding here also re-enables the timer, enables
									// the dustbin collider, and asks for a second onboarding
									// customer.
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.firstEarningMsg);
									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.disableTimer = false;
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
									dustbin.GetComponent<BoxCollider> ().enabled = true;
									// Backdates CustomerHandler's start time so that Time.time
									// minus startTime equals timeBeforeOnBoarding plus 2 seconds.
									// For example, with timeBeforeOnBoarding of 10, elapsed time
									// reads 12 seconds immediately.
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
								}
								break;
							}
						}
					}
				} //Item Selection for Assembling


				// Assembly and pick-up handling. It runs after the ingredient and coin checks
				// above, on the same hit, and only SelectAndPut is handled.
				switch (inputType) {
				case InputType.SelectAndPut:
					// Matches plates but excludes the plate stack, whose name also contains
					// "Plate".
					if (hitInfo.collider.gameObject.name.Contains ("Plate") && !hitInfo.collider.gameObject.name.Contains ("PlateChunk")) {
						if (selectedObject != null && !selectedObject.name.Contains ("Item")) {
							// A held object that isn't an "Item" is put onto the tapped plate.
							PutSelectedToTarget (hitInfo.collider.transform);
						} else {
							// If plate has ingredient or dish then select the one to assemble
							if (!string.IsNullOrEmpty (hitInfo.collider.transform.GetChild (0).GetComponent<ProductManager> ().spriteName)
							    || hitInfo.collider.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite != null) {
								hitInfo.collider.transform.GetComponent<SpriteRenderer> ().enabled = false;
								SelectItemFromSlab (hitInfo.collider.transform.GetChild (0));
							}
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("PlateChunk_" + UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [3].upgradeLevel)) {
						ApplianceUpgrade currentAppliance = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [2];
						// Appliance 2's capacity at its level sets how many slab slots are
						// scanned. The first active, empty and unlocked slab gets a new plate.
						int maxCapacity = currentAppliance.capacity [currentAppliance.upgradeLevel];

						for (int i = 0; i < maxCapacity; i++) {
							if (slab [i].gameObject.activeSelf) {
								Transform plateItem = slab [i].transform;
								bool isEmpty = plateItem.GetComponent<PlateDetails> ().isEmpty;
								bool isUnlocked = plateItem.GetComponent<PlateDetails> ().isUnlocked;
								if (isEmpty && isUnlocked) {
									// The slab is marked full and its "Item" child shows the
									// tapped stack's sprite, so the new plate matches the current
									// level.
									plateItem.GetComponent<PlateDetails> ().isEmpty = false;
									plateItem.Find ("Item").GetComponent<SpriteRenderer> ().enabled = true;
									plateItem.Find ("Item").GetComponent<SpriteRenderer> ().sprite = hitInfo.collider.gameObject.GetComponent<SpriteRenderer> ().sprite;
									plateItem.Find ("Item").GetComponent<ProductManager> ().canPutIngredients = true;
									int upgradeLevel = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [3].upgradeLevel;
									// The plate's productPrice is read from appliance 3's capacity
									// table at its current upgrade level.
									plateItem.Find ("Item").GetComponent<ProductManager> ().productPrice = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [3].capacity [upgradeLevel];

									SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PUT_DOWN);
									break;
								}
							}
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("Tomatoes_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel) ||
					         hitInfo.collider.gameObject.name.Equals ("Toast_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel) ||
					         hitInfo.collider.gameObject.name.Equals ("Beans_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel)) {
						// Each side ingredient clones the prefab for its own upgrade level:
						// tomatoes use slot 1, toast slot 2 and beans slot 5. The clone appears at
						// the prefab's position, and the original in the scene is left untouched.
						if (hitInfo.collider.gameObject.name.Equals ("Tomatoes_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel)) {
							if (selectedObject == null) {
								// The press point keeps the screen x and y. Its z is scaleOffset,
								// which serves as the depth when it is converted to world space
								// elsewhere.
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (tomatoesFry [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel], tomatoesFry [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
								// The clone's original scale is saved so it can be restored before
								// the clone is destroyed or returned.
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
									
								// Play tap sound
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
							}
						} else if (hitInfo.collider.gameObject.name.Equals ("Toast_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel)) {
							if (selectedObject == null) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (toast [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel], toast [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
									
								// Play tap sound
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
							}
						} else if (hitInfo.collider.gameObject.name.Equals ("Beans_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel)) {
							if (selectedObject == null) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (bakedBeans [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel], bakedBeans [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel].transform.position, Quaternion.identity) as GameObject;
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
									
								// Play tap sound
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
							}
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("Bacon")) {
						if (selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							// Cooked bacon is the scene object itself, not a clone. itemPos keeps
							// where it came from so it can be put back.
							itemPos = hitInfo.collider.transform.position; // Store the initial pos of the object in a variable

							selectedObject = hitInfo.collider.gameObject;
							scaleX = hitInfo.collider.transform.localScale.x;
							scaleY = hitInfo.collider.transform.localScale.y;
							// Snaps the held bacon to the pointer's world position at scaleOffset
							// depth.
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);

							// If the ingredient was inside the panfrom where it was taken
							if (selectedObject.transform.parent != null) {
								// A bacon lifted from a pan flags the pan as having its ingredient
								// in hand. Lifted from a storage slot, it hides that slot's second
								// child instead.
								if (hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
									hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
								} else if (selectedObject.transform.parent.name.Contains ("Storage")) {
									selectedObject.transform.parent.GetChild (1).gameObject.SetActive (false);
								}
							}

							// Play tap sound
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("Eggs")) {
						if (selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							// Eggs follow the same pick-up rule as bacon: the real object is held
							// and its start position is kept in itemPos.
							itemPos = hitInfo.collider.transform.position; // Store the initial pos of the object in a variable

							selectedObject = hitInfo.collider.gameObject;
							scaleX = hitInfo.collider.transform.localScale.x;
							scaleY = hitInfo.collider.transform.localScale.y;
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);

							// If the ingredient was inside the panfrom where it was taken
							if (selectedObject.transform.parent != null) {
								// The parent is checked for a pan first and for a storage slot
								// second. A parent that is neither is left unchanged.
								if (hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
									hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
								} else if (selectedObject.transform.parent.name.Contains ("Storage")) {
									selectedObject.transform.parent.GetChild (1).gameObject.SetActive (false);
								}
							}

							// Play tap sound
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("Sausage")) {
						if (selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							// Sausage pick-up works the same way as bacon and eggs.
							itemPos = hitInfo.collider.transform.position; // Store the initial pos of the object in a variable

							selectedObject = hitInfo.collider.gameObject;
							scaleX = hitInfo.collider.transform.localScale.x;
							scaleY = hitInfo.collider.transform.localScale.y;
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);

							// If the ingredient was inside the panfrom where it was taken
							if (selectedObject.transform.parent != null) {
								if (hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
									hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
								} else if (selectedObject.transform.parent.name.Contains ("Storage")) {
									selectedObject.transform.parent.GetChild (1).gameObject.SetActive (false);
								}
							}

							// Play tap sound
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					} else if (hitInfo.collider.gameObject.name.Contains ("Storage")) {
						// Storage does not accept items during onboarding.
						if (!OnBoarding.instance.onBoardingPlaying) {
							Transform destination = hitInfo.collider.transform;
							// Only a held object whose name lacks "Item" can be stored, and then
							// only as bacon, eggs or sausage.
							if (selectedObject != null && !selectedObject.name.Contains ("Item")) {
								if (selectedObject.name.Equals ("Bacon")) {
									// The storage slot's first child becomes the stored item. The
									// slot's own collider is disabled so taps on the slot no
									// longer register while it holds something.
									GameObject destBacon = destination.GetChild (0).gameObject;
									hitInfo.collider.enabled = false;
									destBacon.transform.localEulerAngles = Vector3.zero;
									destBacon.SetActive (true);
									destBacon.name = "Bacon";
									// The stored bacon gets its ingredient ID and the price of
									// bacon's current upgrade level (ingredient slot 3), and takes
									// its sprite from the held object.
									destBacon.GetComponent<IngredientDetails> ().ID = 54;
									IngredientUpgrade currentIngredient = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
									destBacon.GetComponent<IngredientDetails> ().price = currentIngredient.price [currentIngredient.upgradeLevel];
									destBacon.GetComponent<SpriteRenderer> ().sprite = selectedObject.GetComponent<SpriteRenderer> ().sprite;
									// If the held bacon came from a pan, that pan is reset now
									// that the bacon has a place.
									if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
										selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
									}
								} else if (selectedObject.name.Equals ("Eggs")) {
									GameObject destEgg = destination.GetChild (0).gameObject;
									hitInfo.collider.enabled = false;
									destEgg.SetActive (true);
									destEgg.name = "Eggs";
									// Eggs are stored the same way, priced from ingredient slot 0.
									// Unlike bacon and sausage, the egg's rotation is not reset.
									destEgg.GetComponent<IngredientDetails> ().ID = 51;
									IngredientUpgrade currentIngredient = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0];
									destEgg.GetComponent<IngredientDetails> ().price = currentIngredient.price [currentIngredient.upgradeLevel];
									destEgg.GetComponent<SpriteRenderer> ().sprite = selectedObject.GetComponent<SpriteRenderer> ().sprite;
									if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
										selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
									}
								} else if (selectedObject.name.Equals ("Sausage")) {
									GameObject destSausage = destination.GetChild (0).gameObject;
									hitInfo.collider.enabled = false;
									destSausage.SetActive (true);
									destSausage.transform.localEulerAngles = Vector3.zero;
									destSausage.name = "Sausage";
									// Sausage is priced from ingredient slot 4. Its rotation is
									// zeroed before the ID and price are set.
									destSausage.GetComponent<IngredientDetails> ().ID = 55;
									IngredientUpgrade currentIngredient = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
									destSausage.GetComponent<IngredientDetails> ().price = currentIngredient.price [currentIngredient.upgradeLevel];
									destSausage.GetComponent<SpriteRenderer> ().sprite = selectedObject.GetComponent<SpriteRenderer> ().sprite;
									if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
										selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
									}
								}
							}
						}
					} else if (hitInfo.collider.gameObject.name.Contains ("Bacon_Burnt")) {
						// Burnt food is picked up directly so it can be dragged to the dustbin.
						// Unlike the cooked branches, moved is not reset here.
						if (selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);

							selectedObject = hitInfo.collider.gameObject;
							scaleX = hitInfo.collider.transform.localScale.x;
							scaleY = hitInfo.collider.transform.localScale.y;
							itemPos = hitInfo.collider.transform.position;
							// This assumes the burnt item has a parent, since parent is read
							// without a null check. A pan parent is then flagged as having its
							// ingredient in hand.
							if (hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
								hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
							}
							// Play tap sound
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					} else if (hitInfo.collider.gameObject.name.Contains ("Egg_Burnt")) {
						if (selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);

							selectedObject = hitInfo.collider.gameObject;
							scaleX = hitInfo.collider.transform.localScale.x;
							scaleY = hitInfo.collider.transform.localScale.y;
							itemPos = hitInfo.collider.transform.position;
							if (hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
								hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
							}
							// Play tap sound
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					} else if (hitInfo.collider.gameObject.name.Contains ("Sausage_Burnt")) {
						if (selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);

							selectedObject = hitInfo.collider.gameObject;
							scaleX = hitInfo.collider.transform.localScale.x;
							scaleY = hitInfo.collider.transform.localScale.y;
							itemPos = hitInfo.collider.transform.position;
							if (hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
								hitInfo.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
							}
							// Play tap sound
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					} else if (hitInfo.collider.gameObject.name.Contains ("DustBin")) {
						// Dustbin taps are handled entirely by HandleDustBin.
						HandleDustBin ();
					} else if (hitInfo.collider.gameObject.name.Equals ("Main Beverage")) {
						if (selectedObject == null) {
							Transform selectedItem = hitInfo.collider.transform;
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							// The juice is cloned to follow the pointer while the original stays
							// in place with its sprite hidden. itemSelected keeps the original so
							// it can be shown again if the delivery fails.
							selectedObject = Instantiate (selectedItem.gameObject, selectedItem.position, Quaternion.identity) as GameObject;
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							selectedObject.name = selectedItem.gameObject.name;
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
							isItemSelected = true;
							itemSelected = selectedItem.gameObject;
							itemSelected.transform.position = selectedItem.position;
							itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
							if (selectedItem.transform.parent != null) {
								// Hides the parent's third child and, if present, the "Shadow"
								// child, so the empty dispenser spot shows nothing.
								selectedItem.transform.parent.GetChild (2).gameObject.SetActive (false);
								if (selectedItem.transform.parent.Find ("Shadow") != null)
									selectedItem.transform.parent.Find ("Shadow").gameObject.SetActive (false);
							}
							isItemSelected = true;
							// Allows the next customer tap to run CheckProduct for this item.
							canMatchWithCustomers = true;

							SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_SELECT);
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("Side Beverage1")) {
						if (selectedObject == null) {
							// The iced tea component sits two levels above the tapped sprite.
							// Dispenser 0 belongs to this beverage.
							IcedTea _instructions = hitInfo.collider.transform.parent.parent.GetComponent<IcedTea> ();
							// The first tap on an idle dispenser starts filling. Later taps pick
							// up a drink only once the dispenser is busy and no longer filling.
							if (!_instructions.icedTeaDispencer [0].isBusy) {
								_instructions.StartNow (0);
							} else {
								if (!_instructions.isFilling [0]) {
									// During onboarding, the first side drink can be picked up
									// only at the step that says the tea is ready to serve.
									if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.lemonTeaReadyToServe)) {
										Transform selectedItem = hitInfo.collider.transform;
										mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										selectedObject = Instantiate (selectedItem.gameObject, selectedItem.position, Quaternion.identity) as GameObject;
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;
										selectedObject.name = "Side Beverage1";
										selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
										isItemSelected = true;
										itemSelected = selectedItem.gameObject;
										itemSelected.transform.position = selectedItem.position;
										itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
										isItemSelected = true;
										canMatchWithCustomers = true;

										SoundManager.instance.PlaySFX (SoundState.SFX_SIDE_BEVERAGE_SELECT);
									}
								}
							}
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("Side Beverage2")) {
						// The second side drink is not available at all while onboarding is
						// running. Otherwise it uses dispenser 1 with the same start-then-pick
						// rule.
						if (!OnBoarding.instance.onBoardingPlaying) {
							if (selectedObject == null) {
								IcedTea _instructions = hitInfo.collider.transform.parent.parent.GetComponent<IcedTea> ();
								if (!_instructions.icedTeaDispencer [1].isBusy) {
									_instructions.StartNow (1);
								} else {
									if (!_instructions.isFilling [1]) {
										Transform selectedItem = hitInfo.collider.transform;
										mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
										moved = false;
										selectedObject = Instantiate (selectedItem.gameObject, selectedItem.position, Quaternion.identity) as GameObject;
										scaleX = selectedObject.transform.localScale.x;
										scaleY = selectedObject.transform.localScale.y;
										selectedObject.name = "Side Beverage2";
										selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
										isItemSelected = true;
										itemSelected = selectedItem.gameObject;
										itemSelected.transform.position = selectedItem.position;
										itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
										isItemSelected = true;
										canMatchWithCustomers = true;
										SoundManager.instance.PlaySFX (SoundState.SFX_SIDE_BEVERAGE_SELECT);
									}
								}
							}
						}
					} else if (hitInfo.collider.gameObject.name.Contains ("Appetizer")	&& !hitInfo.collider.gameObject.name.Contains ("Raw")) {
						// Appetizers can be picked up outside onboarding, or at the
						// garlic-bread-ready step.
						if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg || !OnBoarding.instance.onBoardingPlaying) {
							if (selectedObject == null) {
								Transform selectedItem = hitInfo.collider.transform;
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (selectedItem.gameObject, selectedItem.position, Quaternion.identity) as GameObject;
								// The clone's x and y scale are forced to 1 before being saved, so
								// a later restore returns it to 1, not to the original's scale.
								selectedObject.transform.localScale = new Vector3 (1f, 1f, selectedObject.transform.localScale.z);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "Appetizer";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
								isItemSelected = true;
								itemSelected = selectedItem.gameObject;
								itemSelected.transform.position = selectedItem.position;
								itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
								// The appetizer's parent sprite is hidden together with the
								// appetizer.
								itemSelected.transform.parent.transform.GetComponent<SpriteRenderer> ().enabled = false;
								isItemSelected = true;
								canMatchWithCustomers = true;

								SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
								// Picking up the first ordered garlic bread moves onboarding from
								// the ready message to the drop message.
								if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime) {
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.garlicBreadReadyMsg);
									OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.dropGarlicBreadMsg);
								}
							}
						}
					} else if (hitInfo.collider.gameObject.name.Contains ("Customer")) {
						// A tap on a customer does something only while a delivery item is
						// selected. CheckProduct runs only once per pick-up, because
						// canMatchWithCustomers is cleared straight after.
						if (isItemSelected) {
							Transform _destination = hitInfo.collider.transform;
							if (canMatchWithCustomers) {
								// Offering combos to the Customers
								CheckProduct (_destination, itemSelected.transform);
							}
							canMatchWithCustomers = false;
							// Check whether match happened or not if not then return it to its position
							if (!matched) {
								if (isItemSelected) {
									itemSelected.SetActive (true);
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
									itemSelected = null;
								}

								isItemSelected = false;
								// Resetting the destroyed states of the ingredient
								if (selectedObject != null) {
									selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy (selectedObject);
									scaleX = 0f;
									scaleY = 0f;
									// doScale is set and the saved scale cleared whenever a held
									// clone is discarded. The fallback branch below follows the
									// same order.
									doScale = true;
									selectedObject = null;
								}
							}
							// matched is reset so the next delivery attempt starts from false.
							matched = false;
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("Appetizer_Raw")) {
						// The raw appetizer starts the potato wedges maker.
						PotatoWedgesManager.instance.StartNow ();
					} else if (!hitInfo.collider.gameObject.name.Equals ("SpecialItem1") && !hitInfo.collider.gameObject.name.Equals ("SpecialItem Parent")) {
						if (selectedObject != null) {
							if (selectedObject.name.Equals ("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel) ||
							    selectedObject.name.Equals ("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel)) {
								// Don't do anything
							} else {
									// The selected original is shown again before the held clone
									// is destroyed, so the item goes back to its spot.
									if (isItemSelected) {
										isItemSelected = false;
										canMatchWithCustomers = false;
										itemSelected.SetActive (true);
										itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
										itemSelected = null;
									}
										
								selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy (selectedObject);
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
						}
					} else if (hitInfo.collider.gameObject.name.Equals ("SpecialItem Parent")) {
						// A pastry is picked only when none is held and both the pastry count and
						// the unlock value are non-zero.
						if (selectedObject == null && Global.BreakfastDanishPastryCount != 0 && Global.BreakfastDanishPastryUnlock != 0) {
							// Pastries are taken from the front of the children by count. For
							// example, 5 children and 3 left gives index 2. If the count is higher
							// than the child count, the index is clamped to 0.
							int pastryIndex = hitInfo.collider.transform.childCount - Global.BreakfastDanishPastryCount;
							if (pastryIndex < 0) {
								pastryIndex = 0;
							}
							Transform selectedItem = hitInfo.collider.transform.GetChild (pastryIndex);
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate (selectedItem.gameObject, selectedItem.position, Quaternion.identity) as GameObject;
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							selectedObject.name = "SpecialItem2";
							// SpecialItem2 is told which scene piece was taken, and the clone is
							// shown at 0.8 scale after its original scale has been saved.
							SpecialItem2.instance.selectedPeace = selectedItem;
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
							SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
							selectedObject.transform.localScale = new Vector3 (0.8f, 0.8f, selectedObject.transform.localScale.z);
							isItemSelected = true;
							itemSelected = selectedItem.gameObject;
							itemSelected.transform.position = selectedItem.position;
							itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
							// Hides the taken pastry's shadow and shows the next one, unless this
							// was the last shadow in the array.
							SpecialItem2.instance.shadowObj [pastryIndex].gameObject.SetActive (false);
							if (pastryIndex < SpecialItem2.instance.shadowObj.Length - 1) {
								SpecialItem2.instance.shadowObj [pastryIndex + 1].gameObject.SetActive (true);
							}
							isItemSelected = true;
							canMatchWithCustomers = true;
						}
					}
					break;
				}
			}
		}

		// Runs on every press that gets past the early returns. It swaps the held object's sprite
		// for its delivery version.
		if (selectedObject != null) {
			if (selectedObject.GetComponent<ProductManager> ()) {
				string spriteName = selectedObject.GetComponent<ProductManager> ().spriteName;
				// Assembled dishes are looked up by sprite name. IDs below 8 use the sprite table
				// picked by ingredient slots 0 and 3, while other IDs use slots 4 and 6. For
				// example, ID 3 uses sprite 3 of the slot 0/slot 3 combination.
				if (productIDsDictionary.ContainsKey (spriteName)) {
					int id = productIDsDictionary [spriteName];
					if (id < 8) {
						selectedObject.GetComponent<SpriteRenderer> ().sprite = mainDishDeliverySprite [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].mainDishDeliveryDishCombinations [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel].sprite [id];
					} else {
						selectedObject.GetComponent<SpriteRenderer> ().sprite = mainDishDeliverySprite [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel].mainDishDeliveryDishCombinations [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6].upgradeLevel].sprite [id];
					}
					// Known dishes are shown at 0.75 scale while held. Dishes not in the
					// dictionary keep their sprite and scale.
					selectedObject.transform.localScale = new Vector3 (0.75f, 0.75f, selectedObject.transform.localScale.z);
				}
			} else {
				// Objects without a ProductManager are matched by name. Only juice and pastry get
				// delivery sprites, picked by product upgrade slots 2 and 0.
				switch (selectedObject.name) {
				case "Main Beverage":
					selectedObject.GetComponent<SpriteRenderer> ().sprite = orangeJuiceDeliverySprite [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];
					break;
				case "SpecialItem2":
					selectedObject.GetComponent<SpriteRenderer> ().sprite = danishPastryDeliverySprite [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];
					break;
				}
			}
		}

		// Runs on every press that gets past the early returns, so wrongDelivery is true after
		// this method even when an ingredient was placed above.
		wrongDelivery = true;
		if (selectedObject != null) {
			// Records where the held object is now, and raises its sorting order to 14 so it draws
			// over sprites with a lower order in the same layer.
			destinationPos = selectedObject.transform.position;
			if (selectedObject.GetComponent<SpriteRenderer> ()) {
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
			}
		}

		// Called after every press that gets past the early returns, whether or not anything was
		// hit.
		DisablePlateParticle ();
	}
}
