/*
 * Handles one tap on the kitchen scene. It casts a ray from the mouse position and branches on the
 * name of the GameObject that was hit. Appliance taps start cookers. Coin taps pay the player and
 * free the customer's place. Taps on ingredients, plates or cooked food clone them into
 * selectedObject, the held item. Nearly every branch is gated on OnBoarding: while a tutorial
 * plays, only the tap that matches currentBoardingID gets through, and it hides the current hint
 * and shows the next. Last, the held item's sprites get raised sorting orders so it draws above
 * the counter.
 */
using System;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Purchasing;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main Class for giving physics to the food item touch and select effect details and matching functionality with
/// customers orders
/// </summary>

public partial class TacoKitchenManager : UnityEngine.MonoBehaviour {

	
	#region Custom Methods

	#region Managers

	/// <summary>
	/// Shares selection state with the rest of the partial class: selectedObject, itemSelected,
	/// isItemSelected, canMatchWithCustomers, mousePositionPressed, moved and scaleX/scaleY.
	/// CheckProduct and PutSelectedToTarget are called from here and work on that state.
	/// </summary>
	public void OnMouseDownCustom()
	{
		// Both sound flags are cleared on every call, including taps that the result-screen check
		// then ignores.
		playPlatePutDownSound = false;

		shouldPlaySFX = false;

		// While the result screen is up the tap does nothing more, so isObjScaled and
		// Global.isTapped are left unchanged.
		if (resultScreen.activeSelf) {
			return;
		}

		isObjScaled = false;
		// Set for every tap that gets past the result screen, even when the ray hits nothing.
		Global.isTapped = true;

		GameObject wrongObject = null;
		GameObject wrongProduct = null;
		GameObject wrongIngredient = null;

		// Only the nearest collider on the 3D physics ray counts. If nothing is hit, control goes
		// straight to the sorting and sound steps at the end.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) {
			
			Debug.Log ("Hitting On OnMouse Down:::::: " + hit.collider.gameObject.name);
			
			// Only raises the flag; the rest of the tap is still processed.
			if (hit.collider.gameObject.name.Equals ("RefillFlanButton")) {
				isRefillButtonPressed = true;
			}
			
			// A tap on the background overlay ends handling at once, so nothing under it can be
			// picked.
			if (hit.collider.gameObject.name.Equals ("BG Overlay")) {
				return;
			}

			// Any hit other than the popup itself closes an open refill popup, and handling then
			// continues with the same hit.
			if (!hit.collider.gameObject.name.Equals ("Refill_Popup") && InGameState.instance.refillPopup.activeSelf) {
				InGameState.instance.DisableRefillPopupNotPurchased ();


			}

			
			// While canGoInside is false, gold coins are the only thing that can still be tapped.
			if (!GameManager.canGoInside && !hit.collider.gameObject.name.Equals ("Coin_Gold")) {
				return;
			}

			// Everything from here to the end of the switch runs only when nothing is held. A tap
			// while holding an item skips to the sorting step below.
			if (selectedObject == null) {

					if (hit.collider.gameObject.name.Contains ("EmpanadaOven")) {

					// The gate is open when no tutorial plays, or when the tutorial is on this
					// appliance's own step. The same gate shape guards most branches below.
					if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.customerEmpanadaIntro)) {

						startEmpanadaOven = true;
						PotatoWedgesManager.instance.StartNow ();

						//On Boarding Special For Empanada
						if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.customerEmpanadaIntro && OnBoarding.instance.onBoardingPlaying) {
							// Ends the empanada intro. It hides the hint, turns the timer back on,
							// returns the step to defaultID, marks the level-18 tutorial done and
							// turns the dustbin collider back on.
							OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.customerEmpanadaIntro);
							OnBoarding.instance.disableTimer = false;
							// Backdates the customer timer so that Time.time minus startTime
							// already equals timeBeforeOnBoarding plus two seconds. For example,
							// at Time.time 50 with timeBeforeOnBoarding 10, startTime becomes 38
							// and 12 seconds count as elapsed.
							CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
							OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;

							Global.tacoLevel18OnBoardingDone = true;

							dustbin.GetComponent<BoxCollider> ().enabled = true;
						}
					}

				}else if (hit.collider.gameObject.name.Contains ("MexicanRice") && !hit.collider.gameObject.name.Contains ("MexicanRice_Picker"))
				{
					// The picker's name also contains MexicanRice, so it is excluded here; the
					// switch below handles it as a separate pickup.
					if(!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnRiceCookerToStartCooking)){
						startMexicanRiceCooker = true;
						PotatoWedgesManager.instance.StartNow ();
					}
				} else if (hit.collider.gameObject.name.Contains ("TortillaChipsMaker")) {
						
					if(!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnChipsMaker)){
						// The chips maker only starts once the second customer has arrived; before
						// that the tap is ignored.
						if (Global.tacoSecondCustomerCame) {
							startChipsMaker = true;
							PotatoWedgesManager.instance.StartNow ();

							// In the chips tutorial, a started maker moves the hint on to the
							// waiting step.
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnChipsMaker && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.TapOnChipsMaker);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.WaitForChipsToCook);
							}
						}
					}
				} else if (hit.collider.gameObject.name.Equals ("Coin_Gold")) {

					// Coins can be collected during the first-earning or collect-coins tutorial
					// steps, and freely when no tutorial plays.
					if(!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.CollectCoinsTaco))){

						// The coin's parent is the customer place transform, which is used below
						// to find the matching placeDetails entry.
						Transform _selectedCoinTransform = hit.collider.gameObject.transform.parent;
						GameObject _goldCoin = hit.collider.gameObject;

						CoinValue _coinValue = _goldCoin.GetComponent<CoinValue>();

						GenerateCollectableCoins.instance.isMenuHUD = false;
						// Parents C1 to C4 each spawn 10 flying coins from the tapped coin to
						// targetPosForCollectable. A coin under any other parent spawns none but
						// is still paid out below.
						if (_goldCoin.transform.parent.transform.name.Equals("C1")) {

							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position,
							targetPosForCollectable.position);
						} else if (_goldCoin.transform.parent.transform.name.Equals ("C2")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, 
								hit.collider.gameObject.transform.position, targetPosForCollectable.position);

						} else if (_goldCoin.transform.parent.transform.name.Equals ("C3")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, 
								hit.collider.gameObject.transform.position, targetPosForCollectable.position);

						} else if (_goldCoin.transform.parent.transform.name.Equals ("C4")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, 
								hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						}

						SoundManager.instance.PlaySFX (SoundState.SFX_COIN_PICK);

						// Only the place whose transform is the coin's parent gets paid and
						// cleared. The loop then breaks, so at most one place is handled per tap.
						for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++) {
							if (CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform == _selectedCoinTransform) {
								GameManager.coinsCollected += _coinValue.amount;
								PlayerExperience.PX += _coinValue.XP;

								Global.totalXPEarned += _coinValue.XP;

								// Tracks an unbroken run of place IDs. With coinIndex 0, a coin
								// from place 1 sets it to 1. A coin from place 3 next would reset
								// it to -1.
								if (_coinValue.placeID == coinIndex + 1) {
									coinIndex = _coinValue.placeID;
								} else {
									coinIndex = -1;
								}

								// Recomputed after PX changes so that the level reflects the new
								// XP.
								PlayerExperience.CalculatePlayerExperience ();
							
								CustomerSpawnHandler.instance.placeDetails [i].IsBusy = false;

								CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform = _selectedCoinTransform;
								// The customer record is looked up through the place's CustomerID,
								// so this has to run before that ID is cleared to -1 below.
								CustomerHandler.instance.customerDetails [CustomerSpawnHandler.instance.placeDetails [i].CustomerID].IsCoinCollected = true;
								// The coin is emptied and hidden so it cannot pay again, and its
								// first child is hidden too if it was showing.
								_coinValue.amount = 0;
								_coinValue.placeID = -1;
								_goldCoin.SetActive (false);
								if (_goldCoin.transform.GetChild (0).gameObject.activeSelf) {
									_goldCoin.transform.GetChild (0).gameObject.SetActive (false);
								}

								CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

								// Ends the first-earning tutorial and allows the second tutorial
								// customer to spawn. The collect-coins step is excluded here
								// because it is closed separately after the loop.
								if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID != InGameBoardingIDs.CollectCoinsTaco) {
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.disableTimer = false;
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
									dustbin.GetComponent<BoxCollider> ().enabled = true;
									
									// Same backdating as for the empanada intro, so the next
									// customer timing starts two seconds past
									// timeBeforeOnBoarding.
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding -2f;

										
								}
								break;
							}
						}


						// Done outside the place loop, so the collect-coins step closes even if no
						// place matched the coin's parent.
						if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.CollectCoinsTaco && OnBoarding.instance.onBoardingPlaying) {
							OnBoarding.instance.disableTimer = false;
							OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.CollectCoinsTaco);

							CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding -2f;
							OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
							OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
							instance.dustbin.GetComponent<BoxCollider> ().enabled = true;
						}
					}
				} else if (hit.collider.gameObject.name.Contains ("TacoMaker")) {

					Debug.Log ("Came Here 333");

					// Any collider whose name contains TacoMaker is expected to carry a
					// TacoCooking component.
					TacoCooking _tacoCooking = hit.collider.gameObject.GetComponent<TacoCooking> ();

					//On Boarding For Hard Taco
					if (_tacoCooking.cookerState == TacoCooking.e_cookerState.raw_ready) {
						// Cooking starts only from raw_ready, and during a tutorial only on the
						// hard-shell or bowl maker step. Each of those steps swaps its hint before
						// StartCooking runs.
						if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && 
							(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnHardShellTacoMaker || 
							OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnBowlTacoMaker))) {

							Debug.Log ("Came Here 44444");

							//Hard Taco
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnHardShellTacoMaker && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.TapOnHardShellTacoMaker);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.WaitFortacoToBeReady);
							}

							//Bowl Taco
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnBowlTacoMaker && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnBowlTacoMaker);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.tacoBowlMakerEnding);
							}


							_tacoCooking.StartCooking ();
						}
					} else if (_tacoCooking.cookerState == TacoCooking.e_cookerState.been_used) {
						// A used cooker does not restart; it only plays the negative sound.
						SoundManager.instance.PlaySFX (SoundState.SFX_NEGATIVECOOKER_TACO);
					}
				}

				// Only SelectAndPut is handled; any other input type ignores the tap.
				switch (inputType) {
					
				case InputType.SelectAndPut:
					
					// PlateChunk and Empanada_Plate names also contain Plate, so they are excluded
					// here and handled by their own branches.
					if (hit.collider.gameObject.name.Contains ("Plate") && !hit.collider.gameObject.name.Contains ("PlateChunk") && !hit.collider.gameObject.name.Contains ("Empanada_Plate")) {
						if (selectedObject != null && !selectedObject.name.Contains ("Item")) {
							PutSelectedToTarget (hit.collider.transform);
						} else {
							// The plate can be picked only when its first child carries food,
							// meaning either a non-empty spriteName or an assigned sprite.
							if (!string.IsNullOrEmpty (hit.collider.transform.GetChild (0).GetComponent<ProductManager> ().spriteName) || hit.collider.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite != null) {

								if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && 
									(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TacoIsReadyToServe || 
									OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ChipsIsReadyToServe))) {
									
									// Hides the plate's own sprite and passes its food child to
									// SelectItemFromSlab. This is allowed during the taco-ready
									// and chips-ready tutorial steps.
									hit.collider.transform.GetComponent<SpriteRenderer> ().enabled = false;
									
									SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
									
									SelectItemFromSlab (hit.collider.transform.GetChild (0));
								}
							}
						}
						
					} 
					else if (hit.collider.gameObject.name.Contains ("PlateChunk")) {

						Debug.Log ("tapped On PLate 1");

						// During a tutorial this works only on the two tap-on-plates steps.
						if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && 
							(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPlates || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPlates2))) {

							Debug.Log ("tapped On PLate 2");
							
							// Slab capacity comes from appliance upgrade 3 at its own level. The
							// plate sprite and price both use appliance upgrade 4's level.
							ApplianceUpgrade _applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [3];
							int _currentUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [4].upgradeLevel;
							int slabsCapacity = _applianceUpgrade.capacity[_applianceUpgrade.upgradeLevel];
							Debug.Log("Slabs Capacity" + slabsCapacity);
						
							// Fills the first slab that is active, empty and unlocked, then
							// breaks, so each tap places at most one plate. When every slab is
							// full, nothing changes. slabsCapacity must not exceed the length of
							// slab.
							for (int i = 0; i < slabsCapacity; i++) {
								Debug.Log ("iiiiiiiiiii" + i);
								if (slab [i].gameObject.activeSelf) {
									Transform _tempPlace = slab[i].transform;

									bool _isEmpty = _tempPlace.GetComponent<PlateDetails> ().isEmpty;
									bool _isUnlocked = _tempPlace.GetComponent<PlateDetails> ().isUnlocked;
						
									if (_isEmpty && _isUnlocked) {
										_tempPlace.GetComponent<PlateDetails> ().isEmpty = false;
										_tempPlace.Find ("Item").GetComponent<SpriteRenderer> ().enabled = true;
										// The plate image and the plate's productPrice both come
										// from the same upgrade level. The price is taken from the
										// capacity array of appliance upgrade 4.
										_tempPlace.Find ("Item").GetComponent<SpriteRenderer> ().sprite = tabletop_Plate_SpriteDetails [_currentUpgradeLevel].sprite;
										_tempPlace.Find ("Item").GetComponent<ProductManager> ().canPutIngredients = true;
										_tempPlace.Find ("Item").GetComponent<ProductManager> ().productPrice =
											UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [4].capacity [_currentUpgradeLevel];
						
										SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
						
										break;
									}
								}
							}

							// In the first plate step, the hard-shell taco is finished at once and
							// any sound still playing on the reference audio source is stopped.
							// The hint then moves on to dragging the taco.
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPlates && OnBoarding.instance.onBoardingPlaying) {
								TacoCooking _myTacoCooker = appliance_HardShellTacoMaker [0].GetComponent<TacoCooking> ();
								
								_myTacoCooker.FinishTacoCookingForOnBoarding ();
								
								if (SoundManager.instance._refAudioSource != null && SoundManager.instance._refAudioSource.GetComponent<AudioSource> ().isPlaying) {
									
									SoundManager.instance._refAudioSource.GetComponent<AudioSource> ().Stop ();
								}
								
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.TapOnPlates);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragTacoOnPlate);
							}

							// The second plate step leads on to dragging the Mexican rice instead.
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnPlates2 && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.TapOnPlates2);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragMexicanRiceOnPlate);
							}



						} 
					} 
					else if (hit.collider.gameObject.name.Contains ("PlainTortilla")) {


						if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && 
							(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragPlainTortilla || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker))) {


							//SELECT INGREDIENT---------------------------------
							if (selectedObject == null) {
								
								// The z value is scaleOffset, which ScreenToWorldPoint uses as
								// depth when the held item is placed under the cursor.
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;

								// A fresh clone is held rather than the tortilla itself. Its
								// sprite is picked by ingredient upgrade 0's level, and its scale
								// is reset to 1.
								selectedObject = (GameObject)Instantiate (ingredient_PlainTortilla_Chunk, 
									ingredient_PlainTortilla_Chunk.transform.position, Quaternion.identity);

								selectedObject.GetComponent<SpriteRenderer> ().sprite = 
									tortillaPicker [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [0].upgradeLevel].sprite;
								
								selectedObject.transform.localScale = new Vector3 (1f, 1f, 1);
								// The clone's starting scale is remembered so it can be restored
								// before the clone is destroyed.
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;

								SoundManager.instance.PlaySFX (SoundState.SFX_PLAINTORILLA_TACO_PICK);


								//On Boarding
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragPlainTortilla && OnBoarding.instance.onBoardingPlaying) {
									// Each tortilla tutorial step hands over to its release or
									// repeat step as soon as the tortilla is picked.
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragPlainTortilla);
									OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.ReleasePlainTortilla);
								}


								//bowl
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker && OnBoarding.instance.onBoardingPlaying) {
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.dragPlainTortillaOnBowlTacoMaker);
									OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.dragPlainTortillaOnBowlTacoMakerAgain);
								}

							}
							//--------------------------------------------------
						}
					} else if (hit.collider.gameObject.name.Contains ("Guacamole")) {

						// During a tutorial guacamole can be picked on the plate step or the chips
						// step. Each step advances to its own next hint.
						if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && 
							(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnGuacamole || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragGuacamoleOnChips))) {

							//SELECT INGREDIENT---------------------------------
							if (selectedObject == null) {
								
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;

								selectedObject = (GameObject)Instantiate (ingredient_Guacamole_Picker, ingredient_Guacamole_Picker.transform.position, Quaternion.identity);

								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								SoundManager.instance.PlaySFX (SoundState.SFX_GLUCOMOLE_TACO_PICK);
							}

							//On Boarding
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapOnGuacamole && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.TapOnGuacamole);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragGuacamoleOnPlate);
							}
						
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragGuacamoleOnChips && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragGuacamoleOnChips);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.ReleaseGuacamoleOnChips);
							}
						
							//--------------------------------------------------
						}
					} else if (hit.collider.gameObject.name.Contains ("Salsa")) {
						// Salsa, cheese, refried beans and empanada plates can only be picked when
						// no tutorial is playing.
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							//SELECT INGREDIENT---------------------------------
							
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;

							selectedObject = (GameObject)Instantiate (ingredient_Salsa_Picker, ingredient_Salsa_Picker.transform.position,
								Quaternion.identity);

							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX (SoundState.SFX_SALSA_TACO_PICK);
							//--------------------------------------------------
						}
					} else if (hit.collider.gameObject.name.Contains ("Cheese")) {
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							//SELECT INGREDIENT---------------------------------
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							
							// Clones the first child of the cheese chunk chosen by ingredient
							// upgrade 2's level, and places it at that chunk's position.
							selectedObject = (GameObject)Instantiate (ingredient_Cheese_Chunk [
								UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [2].upgradeLevel].transform.GetChild (0).gameObject,
							                                         ingredient_Cheese_Chunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [2].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX (SoundState.SFX_CHEESE_TACO_PICK);
							//--------------------------------------------------
						}
					} else if (hit.collider.gameObject.name.Contains ("RefriedBeans")) {
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;

							selectedObject = (GameObject)Instantiate (ingredient_Refriedbeans_Picker, ingredient_Refriedbeans_Picker.transform.position, Quaternion.identity);
							
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX (SoundState.SFX_REFRIED_BEANS_TACO_PICK);
						}
					}
					else if (hit.collider.gameObject.name.Contains ("Empanada_Plate")) {
						// The clone is scaled to 0.8 and renamed, and it follows the cursor. The
						// original stays in place with its sprite and first child's sprite hidden
						// rather than deactivated, and itemSelected keeps it so it can be shown
						// again if no customer takes it. canMatchWithCustomers lets one
						// CheckProduct call happen for this pickup.
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							//SELECT INGREDIENT---------------------------------
							Transform box = hit.collider.transform;
							
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = (GameObject)
								Instantiate (box.gameObject, box.position, Quaternion.identity);
							selectedObject.transform.localScale = new Vector3 (0.8f, 0.8f, selectedObject.transform.localScale.z);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							selectedObject.name = "EmpanadaPlate";
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
							isItemSelected = true;
							itemSelected = box.gameObject;
							itemSelected.transform.position = box.position;
							itemSelected.GetComponent<SpriteRenderer>().enabled = false;
							itemSelected.transform.GetChild (0).GetComponent<SpriteRenderer>().enabled = false;
							isItemSelected = true;
							canMatchWithCustomers = true;
							SoundManager.instance.PlaySFX (SoundState.SFX_EMPANANDA_OVEN__TACO_PICK);
						}
					} else if (hit.collider.gameObject.name.Contains ("MexicanRice_Picker")) {

						// During a tutorial the rice picker works only on the drag-rice step,
						// which then advances to its second hint.
						if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragMexicanRiceOnPlate)) {
							if (selectedObject == null) {
							//SELECT INGREDIENT---------------------------------
							Transform box = hit.collider.transform;
							
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = (GameObject)
								Instantiate (box.gameObject, box.position, Quaternion.identity);
							selectedObject.transform.localScale = new Vector3 (0.8f, 0.8f, selectedObject.transform.localScale.z);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							selectedObject.name = "MexicanRice";
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
							isItemSelected = true;
							itemSelected = box.gameObject;
							itemSelected.transform.position = box.position;
							itemSelected.transform.parent.transform.GetComponent<SpriteRenderer>().enabled = false;
							Debug.Log (itemSelected.transform.parent.childCount);
							// Hides every sibling under the picker's parent, the picker included,
							// so the whole rice station looks empty while the clone is held.
							for (int i = 0; i < itemSelected.transform.parent.childCount; i++) {
								itemSelected.transform.parent.GetChild (i).GetComponent<SpriteRenderer>().enabled = false;
							}
							isItemSelected = true;
							canMatchWithCustomers = true;
							SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
							}

							//On Boarding
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragMexicanRiceOnPlate && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragMexicanRiceOnPlate);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragMexicanRiceOnPlate2);
							}
						}
					} 
					else if (hit.collider.gameObject.name.Contains ("NachoItem")) {

						Debug.Log ("Hitting On Nacho Items");

						// Nachos can be picked during the chips-ready step. The plate sprite and
						// every child sprite are hidden while the clone is held.
						if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ChipsIsReadyToServe)) {
							if (selectedObject == null) {
								//SELECT INGREDIENT---------------------------------

								Debug.Log ("Hitting On Nacho Items 2222222");

								Transform box = hit.collider.transform;
								
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = (GameObject)
								Instantiate (box.gameObject, box.position, Quaternion.identity);
								selectedObject.transform.localScale = new Vector3 (0.8f, 0.8f, selectedObject.transform.localScale.z);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "NachoPlate";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
								isItemSelected = true;
								itemSelected = box.gameObject;
								itemSelected.transform.position = box.position;
								itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
								for (int i = 0; i < itemSelected.transform.childCount; i++) {
									itemSelected.transform.GetChild (i).GetComponent<SpriteRenderer> ().enabled = false;
								}
								isItemSelected = true;
								canMatchWithCustomers = true;
								SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
													
							}
						}
					} else if (hit.collider.gameObject.name.Contains ("Customer")) {
						// Matching happens only while an original item is recorded.
						// canMatchWithCustomers is cleared right after, so each pickup is checked
						// against a customer once.
						if (isItemSelected) {
							Transform box = hit.collider.transform;
							if (canMatchWithCustomers) {
								CheckProduct (box, itemSelected.transform);
							}
							canMatchWithCustomers = false;
							// When matched is false after the check, the original is shown again
							// and any clone is destroyed. matched is then reset for the next
							// delivery.
							if (!matched) {
								if (isItemSelected) {
									itemSelected.SetActive (true);
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
									itemSelected = null;
								}
								isItemSelected = false;
								if (selectedObject != null) {
									selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy (selectedObject);
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
							}
							matched = false;
						}
					} else if (hit.collider.gameObject.name.Equals ("SpecialItem Parent")) {
						// Picks a flan only when at least one is left and no tutorial is playing.
						if (selectedObject == null && Global.TacoFlanCount != 0) {
							
							if (!OnBoarding.instance.onBoardingPlaying) {
								
								// The remaining flans are the last children of the parent. With 5
								// children and 3 flans, child 2 is taken. When there are more
								// flans than children, the index is clamped to 0.
								int _childCount = hit.collider.gameObject.transform.childCount - Global.TacoFlanCount;

								if (_childCount < 0) {
									_childCount = 0;
								}

								Transform box = hit.collider.transform.GetChild (_childCount);
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = (GameObject)
								Instantiate (box.gameObject, box.position, Quaternion.identity);

								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "SpecialItem2";
								// The piece the clone came from is handed to SpecialItem2 as its
								// selected piece.
								SpecialItem2.instance.selectedPeace = box;
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);

								//To Make Sure Flan and Cake Have Unique Image In The Dependent Product
								selectedObject.GetComponent<SpriteRenderer> ().sprite =
								customer_FlanCake_SpriteDetails [
										UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [0].upgradeLevel].sprite;
								SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
								selectedObject.transform.localScale = new Vector3 (1f, 1f, selectedObject.transform.localScale.z);
								isItemSelected = true;
								itemSelected = box.gameObject;
								itemSelected.transform.position = box.position;
								itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
								isItemSelected = true;
								canMatchWithCustomers = true;
							}
						}
					} else if (hit.collider.gameObject.name.Equals ("Taco_Cooked")) {
						// During a tutorial a cooked taco can be picked only on the drag-taco
						// step, which then moves to its second hint.
						if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragTacoOnPlate)) {
							if (selectedObject == null) {

							Debug.Log ("Hitting On Taco Cooked Item");


								Transform box = hit.collider.transform;
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = (GameObject)
								Instantiate (box.gameObject, box.position, Quaternion.identity);
								selectedObject.transform.localScale = new Vector3 (0.8f, 0.8f, selectedObject.transform.localScale.z);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "HardTacoCooked";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
								isItemSelected = true;
								itemSelected = box.gameObject;
								itemSelected.transform.position = box.position;
								// The cooker's TacoCooking sits on the parent when the auto cooker
								// is on, and on the grandparent otherwise. isInHand marks the taco
								// as picked up.
								if (Global.IsAutoCookerEnabledForTacoStreet) {
									itemSelected.transform.parent.GetComponent<TacoCooking> ().isInHand = true;
								} else {
									itemSelected.transform.parent.parent.GetComponent<TacoCooking> ().isInHand = true;
								}

								itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
								isItemSelected = true;
								SoundManager.instance.PlaySFX (SoundState.SFX_HARD_SHELL_TACO_PICK);
							}

							//On Boarding
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragTacoOnPlate && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragTacoOnPlate);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragTacoOnPlate2);
							}
						}
					} else if (hit.collider.gameObject.name.Equals ("Taco_Burned")) {
						// Burned tacos are not cloned: the burned item itself becomes
						// selectedObject, and its position is saved in itemPos.
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = hit.collider.gameObject;
							scaleX = hit.collider.transform.localScale.x;
							scaleY = hit.collider.transform.localScale.y;
							itemPos = hit.collider.transform.position;
							selectedObject.transform.parent.parent.GetComponent<TacoCooking> ().isInHand = true;
							SoundManager.instance.PlaySFX (SoundState.SFX_HARD_SHELL_TACO_PICK);
						}
					} else if (hit.collider.gameObject.name.Equals ("BowlTaco_Cooked")) {
						// Cooked bowl tacos follow the same pattern as hard tacos but have no
						// tutorial step, so they can only be picked outside tutorials.
						if (!OnBoarding.instance.onBoardingPlaying) {

							Debug.Log ("Hitting On Taco Cooked Item");

							Transform _box = hit.collider.transform;
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = (GameObject)
							Instantiate (_box.gameObject, _box.position, Quaternion.identity);
							selectedObject.transform.localScale = new Vector3 (0.8f, 0.8f, selectedObject.transform.localScale.z);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							selectedObject.name = "BowlTacoCooked";
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
							isItemSelected = true;
							itemSelected = _box.gameObject;
							itemSelected.transform.position = _box.position;
							if (Global.IsAutoCookerEnabledForTacoStreet) {
								itemSelected.transform.parent.GetComponent<TacoCooking> ().isInHand = true;
							} else {
								itemSelected.transform.parent.parent.GetComponent<TacoCooking> ().isInHand = true;
							}

							itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
							isItemSelected = true;
							SoundManager.instance.PlaySFX (SoundState.SFX_BOWL_SHELL_TACO_PICK);
						}

					} else if (hit.collider.gameObject.name.Equals ("BowlTaco_Burned")) {
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = hit.collider.gameObject;
							scaleX = hit.collider.transform.localScale.x;
							scaleY = hit.collider.transform.localScale.y;
							itemPos = hit.collider.transform.position;
							// The held burned bowl shows the picker image instead of its cooker
							// sprite.
							selectedObject.GetComponent<SpriteRenderer> ().sprite = bowlTacoBurnedPickerImg.sprite;
							selectedObject.transform.parent.parent.GetComponent<TacoCooking> ().isInHand = true;
							SoundManager.instance.PlaySFX (SoundState.SFX_BOWL_SHELL_TACO_PICK);
						}

					}else {
						if (selectedObject != null) {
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
				break;
				}
			}
		}

		// Raises the held item's sorting order to 22. Plate-style items also lift their first
		// child, or the rice itself, to 23, so the item draws above the counter sprites.
		if (selectedObject != null) {
			if (selectedObject.GetComponent<SpriteRenderer>()) {
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 22;

				if (selectedObject.name.Contains ("EmpanadaPlate") || selectedObject.name.Contains ("NachoPlate")) {
					selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 23;
				}
				if (selectedObject.name.Contains ("MexicanRice")) {
					selectedObject.transform.GetComponent<SpriteRenderer> ().sortingOrder = 23;
				}

				for (int i = 0; i < selectedObject.transform.childCount; i++) {
				// Only items whose names contain Item or NachoPlate get a sorting order for each
				// child.
				if (selectedObject.transform.name.Contains ("Item") || selectedObject.transform.name.Contains ("Item(Clone)") || selectedObject.transform.name.Contains ("NachoPlate")) {

						Debug.Log ("FLLLLOOOOOWWWWWW 2");

					// The order is set outside the child loop, so a child with an unlisted name
					// keeps the previous child's value, starting from 21.
					int _sortingOrder = 21;
					for (int j = 0; j < selectedObject.transform.childCount; j++) {
									
							if (selectedObject.transform.GetChild (j).gameObject.activeSelf) {
								if (!selectedObject.transform.name.Contains ("NachoPlate")) {

									//If Name Is Item
									Debug.Log ("FLLLLOOOOOWWWWWW 3");

									// Layers the toppings on a plate. Shells are 24, rice 25,
									// beans, guacamole and salsa 26, and cheese 27, so cheese
									// draws on top.
									switch (selectedObject.transform.GetChild (j).name) {
										case "BowlTaco":
											Debug.Log ("FLLLLOOOOOWWWWWW 4");
											_sortingOrder = 24;
											break;
										case "HardShellTaco":
											Debug.Log ("FLLLLOOOOOWWWWWW 5");
											_sortingOrder = 24;
											break;
										case "MexicanRice":
											_sortingOrder = 25;
											break;
										case "RefridBeans":
											_sortingOrder = 26;
											break;
										case "Guacamole":

												Debug.Log ("FLLLLOOOOOWWWWWW ");
											_sortingOrder = 26;
											break;
										case "Salsa":
											_sortingOrder = 26;
											break;
										case "Cheese":
											_sortingOrder = 27;
											break;
									} 
								
								} else {
									Debug.Log ("FLLLLOOOOOWWWWWW 7");
								//IF NAME IS NACHO PLATE
									switch (selectedObject.transform.GetChild (j).name) {
										case "Nacho":
												Debug.Log ("FLLLLOOOOOWWWWWW 8");
											_sortingOrder = 23;
											break;
										case "RefriedBeans":
											_sortingOrder = 24;
											break;
										case "Guacamole":
												Debug.Log ("FLLLLOOOOOWWWWWW 9");
											_sortingOrder = 24;
											break;
										case "Salsa":
											_sortingOrder = 24;
											break;
									}
								}
									// Only active children get the new order; hidden toppings are
									// left as they are.
									selectedObject.transform.GetChild (j).GetComponent<SpriteRenderer> ().sortingOrder = _sortingOrder;
							}
					}
				}
			}
		}
		}

		if (wrongObject != null && wrongDelivery) {
			SoundManager.instance.PlaySFX (SoundState.SFX_SOUP_RETURN);
		}
		if (wrongProduct != null && wrongDelivery) {
			switch (wrongProduct.GetComponent<ProductDetails> ().ID) {
				case 724:
				case 725:
				case 726:
				case 727:
				case 728:
					SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
					break;
			}
		}
		if (wrongIngredient != null && wrongDelivery) {
			switch (wrongIngredient.GetComponent<IngredientDetails> ().ID) {
				case 124:
				case 125:
				case 126:
				case 127:
				case 128:
				case 130:
				case 131:
				case 132:
				case 133:
					SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
					break;
			}
		}

		// Reset to true at the end of every tap that gets past the result-screen check.
		wrongDelivery = true;

		// Records where the held item is now as destinationPos, then applies the base sorting
		// orders again.
		if (selectedObject != null) {
			destinationPos = selectedObject.transform.position;
			if (selectedObject.GetComponent<SpriteRenderer>()) {
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 22;

				if (selectedObject.name.Contains ("EmpanadaPlate") || selectedObject.name.Contains ("NachoPlate")) {
					selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 23;
				}
				if (selectedObject.name.Contains ("MexicanRice")) {
					selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 23;
				}
			}
		}
		
	}
	#endregion
	#endregion
}
