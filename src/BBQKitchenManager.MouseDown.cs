/*
 * Handles one tap or click in the barbecue kitchen and turns it into game-state changes, all on
 * fields shared with the other parts of BBQKitchenManager. After a few guards it casts a ray
 * through the cursor and branches on the name of the collider it hits. Some hits start the oven or
 * fryer, place a raw pork chop in a pan, or collect a customer's coin. In SelectAndPut mode, other
 * hits pick up an ingredient, product or served plate by putting it (usually a fresh copy) in
 * selectedObject, serve the held item to a customer through CheckProduct, or drop it. Whatever
 * ends up held then gets a delivery sprite and high sorting orders so it draws above the kitchen.
 * Many collider names carry an upgrade-level suffix, so the same upgrade level must index both the
 * name and the matching sprite or object array.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public partial class BBQKitchenManager : MonoBehaviour {

	#region OnMouseDown Code
	/// <summary>
	/// Returns nothing; all results are writes to shared fields such as selectedObject,
	/// itemSelected, isItemSelected, canMatchWithCustomers, scaleX/scaleY and the onboarding state.
	/// The early returns (result screen, "BG Overlay", canGoInside) skip the whole method. That
	/// includes the sorting-order pass and DisablePlateParticle at the end. When nothing is hit, or
	/// an object is already held, the name dispatch is skipped but the post-processing below it
	/// still runs.
	/// </summary>
	public void OnMouseDownCustom()
	{
		// Both sound flags start every press as false, and nothing in this method sets them back
		// to true, so any code that reads them sees false unless something else raises them later.
		playPlatePutDownSound = false;
		shouldPlaySFX = false;

		// dont do any Logical Stuff when you are at result screen
		if(resultScreen.activeSelf) {
			// Returning here also leaves Global.isTapped and the held object untouched, because
			// both are handled only further down.
			return;
		}

		// During onboarding, while the hourglass is inactive, it is moved to the tap point raised
		// by 0.8 on y, with z forced to 0. For example, a tap at world (2, -1) puts it at (2,
		// -0.2, 0). When it is shown again it appears there.
		if(!OnBoarding.instance.hourGlassObject.activeSelf && OnBoarding.instance.onBoardingPlaying){
			Vector3 mousePos = Vector3.zero;
			mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			OnBoarding.instance.hourGlassObject.transform.position = new Vector3(mousePos.x, mousePos.y + 0.8f, 0f);
		}

		// Set before the raycast, so the flag is raised even when the ray hits nothing.
		Global.isTapped = true;
		GameObject item = null;
		GameObject plateMac = null;
		GameObject plateCorn = null;
		// Physics.Raycast only sees 3D colliders and reports the nearest one. Every tappable
		// sprite therefore needs a 3D collider, and overlapping colliders are resolved by distance
		// from the camera.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit)) 
		{ 
			// This only sets a flag and does not return, so the same hit still goes through the
			// checks below. The refill itself is left to code that reads isRefillButtonPressed,
			// and the flag is never set while onboarding plays.
			if (hit.collider.gameObject.name.Equals ("RefillKeyLimePieButton") && OnBoarding.instance.onBoardingPlaying == false)
			{
				isRefillButtonPressed = true;
			}
			if (hit.collider.gameObject.name.Equals ("BG Overlay"))
			{
				// The overlay swallows the tap completely. A held selectedObject stays held, and
				// no sorting or particle update runs.
				return;
			}
			// While canGoInside is false, only the gold coin gets through; any other hit ends the
			// press here.
			if (GameManager.canGoInside == false && !hit.collider.gameObject.name.Equals ("Coin_Gold")) {
				return;
			}
			// The pick sound plays before the onboarding checks further down. A plate tap that
			// onboarding later blocks still makes the sound.
			if (hit.collider.gameObject.name.Equals ("MacNCheesePlate") || hit.collider.gameObject.name.Equals ("CornDogPlate")) {
				SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_PLATE_PICK);	
			}
			// The whole name dispatch needs empty hands. If something is already held, the tap
			// goes straight to the post-processing after the dispatch.
			if (selectedObject == null) {
				if (hit.collider.gameObject.name.Equals ("Mac n cheese oven")) {
					// Oven taps are accepted either outside onboarding or while onboarding is on
					// the tapOnOven step. startMacNCheeseOven is only a request flag; the cooking
					// is driven by code that reads it.
					if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnOven) {
						startMacNCheeseOven = true;
						// Onboarding moves forward by hiding the current step and showing the next
						// one. The same hide-then-show pairing appears in every onboarding-aware
						// branch below.
						if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnOven && OnBoarding.instance.onBoardingPlaying) {
							OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnOven);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.waitForMacNCheeseCooking);
						}
						PotatoWedgesManager.instance.StartNow ();
					}
				} else if (hit.collider.gameObject.name.Equals ("Corn Dog Fryer")) {
					// The fryer mirrors the oven branch: a request flag, an onboarding step gate,
					// the step change to waitForCornDogCooking, and the same
					// PotatoWedgesManager.StartNow call.
					if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnCornDogFryer) {
						startCornDogFryer = true;
						if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnCornDogFryer && OnBoarding.instance.onBoardingPlaying) {
							OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnCornDogFryer);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.waitForCornDogCooking);
						}
						PotatoWedgesManager.instance.StartNow ();
					}
				} else if (hit.collider.gameObject.name.Equals ("PorkChopsRaw_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel)) {
					if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPorkChop) {
						//Porkchop	
						ApplianceUpgrade upgradePork = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [0];
						// How many pans are checked comes from appliance upgrade 0's capacity at
						// its current level. With capacity {2, 3, 4} and level 1, pans 0 to 2 are
						// scanned and any later pans are ignored.
						int panCapacity = upgradePork.capacity [upgradePork.upgradeLevel];
						wrongDelivery = false;
						SoundManager.sound_ID = 0;
						// The sound plays before the pan search, so it is heard even when every
						// pan is full or locked and no chop gets placed.
						SoundManager.instance.PlaySFX (SoundState.SFX_MEX_COSTER);
						// The loop fills the first active, empty, unlocked pan and then breaks, so
						// each tap places at most one chop. Marking the pan not empty before
						// startNow stops the next tap from reusing it.
						for (int i = 0; i < panCapacity; i++) {
							if (fryingPan [i].gameObject.activeSelf) {
								FryingPanDetails fryingPanDetails = fryingPan [i].GetComponent<FryingPanDetails> ();
								if (fryingPanDetails.IsEmpty && fryingPanDetails.IsUnlocked) {
									fryingPanDetails.IsEmpty = false; 
									fryingPanDetails.enabled = true;
									fryingPanDetails.startNow ();
									fryingPan [i].GetChild (0).gameObject.SetActive (true);
									// While cooking, the pan's first child carries the name
									// "PorkChops_Cooking". That name matches none of the pick-up
									// branches below, so a chop still cooking cannot be grabbed by
									// name.
									fryingPan [i].GetChild (0).gameObject.name = "PorkChops_Cooking";
									// The raw sprite uses the same ingredient upgrade 0 level as
									// the collider name, so porkChopsSpritesRaw needs an entry for
									// every reachable level.
									fryingPan [i].GetChild (0).GetComponent<SpriteRenderer> ().sprite = porkChopsSpritesRaw [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel];
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPorkChop && OnBoarding.instance.onBoardingPlaying) {
										OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnPorkChop);
										OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.porkChopCooking);
									}
									break;
								}
							}
						}
					}
				} else if (hit.collider.gameObject.name.Equals ("Coin_Gold")) {

					// During onboarding, coins can be collected only while the step is defaultID.
					if (OnBoarding.instance.onBoardingPlaying == false || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.defaultID)) {
						// The coin's parent transform identifies the customer place it belongs to;
						// the loop below matches it against PlaceTransform.
						Transform p = hit.collider.gameObject.transform.parent;
						GameObject hitObject = hit.collider.gameObject;
						CoinValue c = hitObject.GetComponent<CoinValue>();
						GenerateCollectableCoins.instance.isMenuHUD = false;
						// A parent named C1, C2 or C3 sends 10 collectable coins from the coin's
						// position toward targetPosForCollectable. A coin under any other parent
						// produces none but is still credited below.
						if (hitObject.transform.parent.transform.name.Equals ("C1")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (hitObject.transform.parent.transform.name.Equals ("C2")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (hitObject.transform.parent.transform.name.Equals ("C3")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						}

						SoundManager.instance.PlaySFX (SoundState.SFX_COIN_PICK);
						// Only the place whose transform equals the coin's parent is credited. If
						// no place matches, the coin stays active and no money or XP is added,
						// even though the pick sound has already played.
						for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++) {
							if (CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform == p) {
								// Coins and XP are taken from the CoinValue before it is zeroed a
								// few lines down. Reordering these lines would credit 0.
								GameManager.coinsCollected += c.amount;
								PlayerExperience.PX += c.XP;
								Global.totalXPEarned += c.XP;
								// This has to run after PX has been increased so that the level
								// calculation sees the new XP.
								PlayerExperience.CalculatePlayerExperience ();
								CustomerSpawnHandler.instance.placeDetails [i].IsBusy = false;
								CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform = p;
								// CustomerID is used here as an index before it is reset to -1
								// below. Clearing it first would index customerDetails with -1.
								CustomerHandler.instance.customerDetails [CustomerSpawnHandler.instance.placeDetails [i].CustomerID].IsCoinCollected = true;
								c.amount = 0;
								c.placeID = -1;
								hitObject.SetActive (false);
								// Hiding the coin does not deactivate its first child's own active
								// flag, so that child is switched off explicitly as well.
								if (hitObject.transform.GetChild (0).gameObject.activeSelf) {
									hitObject.transform.GetChild (0).gameObject.SetActive (false);
								}
								CustomerSpawnHandler.instance.placeDetails [i].CustomerID = -1;		
								break;
							}
						}
					}
				}


				// Only SelectAndPut has a case, so with any other inputType the tap can still
				// start appliances, place chops or collect coins but picks nothing up.
				switch (inputType) {
				case InputType.SelectAndPut:
					// Names are checked case-sensitively: "Tray" or lowercase "plate", excluding
					// the chunk, mac-and-cheese and corn-dog names. Such taps go to
					// SelectItemFromSlab with the hit's first child. The break ends the switch
					// even when onboarding blocks the pick, so the tap is used up either way.
					if(hit.collider.gameObject.name.Contains("Tray")  || hit.collider.gameObject.name.Contains("plate")){
						if(!hit.collider.gameObject.name.Contains("PorkChopsPlatesChunk") && !hit.collider.gameObject.name.Contains("MacNCheese") && !hit.collider.gameObject.name.Contains("CornDog")){
							if(OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveMashPotatoToCustomer || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.servePorkChopToCustomer){
								SelectItemFromSlab(hit.collider.transform.GetChild(0));
								SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_PLATE_PICK);
							}
							break;		
						}
					}
					// Tapping the plate stack places one plate on the first active, empty,
					// unlocked slab slot. How many slots are scanned comes from appliance upgrade
					// 1's capacity at its level.
					if (hit.collider.gameObject.name.Equals ("PorkChopsPlatesChunk")) {
						if(OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPlate){
							//pickup plate
							ApplianceUpgrade upgradePork = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
							int capacity = upgradePork.capacity[upgradePork.upgradeLevel];
							for (int i = 0; i < capacity; i++)
							{
								if (slab[i].gameObject.activeSelf)
								{
									Transform t = slab[i].transform;
									int platID = t.GetComponent<PlateDetails>().ID;
									bool isPlateEmpty = t.GetComponent<PlateDetails>().isEmpty;
									bool isPlateUnlocked = t.GetComponent<PlateDetails>().isUnlocked;
									if (isPlateEmpty && isPlateUnlocked)
									{
										t.GetComponent<PlateDetails>().isEmpty = false;
										t.Find("Item").gameObject.SetActive(true);
										t.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
										// Slab IDs 0 and 2 get plateSprites and every other ID
										// gets plateLeftSprites. Both arrays are indexed by
										// appliance upgrade 2's level, so each must cover every
										// level.
										if (platID == 0 || platID == 2) {
											t.Find("Item").GetComponent<SpriteRenderer>().sprite = plateSprites [UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [2].upgradeLevel];
										} else {
											t.Find("Item").GetComponent<SpriteRenderer>().sprite = plateLeftSprites [UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [2].upgradeLevel];
										}
										t.Find("Item").GetComponent<ProductManager> ().canPutIngredients = true;
										ApplianceUpgrade u = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [2];
										// The plate's starting price grows by appliance upgrade
										// 2's preprationTime at the current level. With
										// preprationTime {5, 8} and level 1, productPrice
										// increases by 8.
										t.Find("Item").GetComponent<ProductManager> ().productPrice +=u.preprationTime [u.upgradeLevel];
										SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_PLATE_PICK);
										if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnPlate) {
											OnBoarding.instance.previousBoardingID = InGameBoardingIDs.tapOnPlate;
											OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnPlate);
											OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.dragPorkChopOnPlate);
										}
										break;
									}
								}
							}
						}
					} else if (hit.collider.gameObject.name.Equals ("HushPuppies_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel)
						|| hit.collider.gameObject.name.Equals ("BakedBeans_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [8].upgradeLevel)
						|| hit.collider.gameObject.name.Equals ("Bread_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [7].upgradeLevel)
						|| hit.collider.gameObject.name.Equals ("GrilledCorn_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel)
						|| hit.collider.gameObject.name.Equals ("GrilledZucchini_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel)
						|| hit.collider.gameObject.name.Equals ("MashedPotato_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel)) {
						if (hit.collider.gameObject.name.Equals ("HushPuppies_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel)) {
							if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
								// The usual pick-up steps follow. The press's screen position is
								// recorded with z = scaleOffset as the depth for later
								// ScreenToWorldPoint calls, moved is cleared, and a copy of the
								// level's array entry is made at that entry's position. Its scale
								// goes into scaleX/scaleY so that dropping it can restore the
								// scale.
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (hushPuppies [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel], hushPuppies [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel].transform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK1);
							}
						} else if (hit.collider.gameObject.name.Equals ("BakedBeans_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [8].upgradeLevel)) {
							if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (bakedBeans [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [8].upgradeLevel], bakedBeans [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [8].upgradeLevel].transform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
							}
						} else if (hit.collider.gameObject.name.Equals ("MashedPotato_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel)) {
							// Mashed potato, and grilled zucchini below, are the only side items
							// allowed during onboarding, and only on their own tap steps. Every
							// other side item and product requires onboarding to be off.
							if (selectedObject == null) {
								if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnMashPotato) {
									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;
									selectedObject = Instantiate (mashedPotato [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel], mashedPotato [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnMashPotato && OnBoarding.instance.onBoardingPlaying) {
										OnBoarding.instance.previousBoardingID = InGameBoardingIDs.tapOnMashPotato;
										OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnMashPotato);
										OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.dragMashPotatoToPlate);
									}
									SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
								}
							}
						} else if (hit.collider.gameObject.name.Equals ("Bread_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [7].upgradeLevel)) {
							if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (bread [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [7].upgradeLevel], bread [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [7].upgradeLevel].transform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
							}
						} else if (hit.collider.gameObject.name.Equals ("GrilledCorn_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel)) {
							if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (grilledCorn [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel], grilledCorn [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel].transform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
							}
						} else if (hit.collider.gameObject.name.Equals ("GrilledZucchini_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel)) {
							if (selectedObject == null) {
								if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnGrilledPotatos) {
									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;
									selectedObject = Instantiate (grilledZuchhini [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel], grilledZuchhini [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnGrilledPotatos && OnBoarding.instance.onBoardingPlaying) {
										OnBoarding.instance.previousBoardingID = InGameBoardingIDs.tapOnGrilledPotatos;
										OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnGrilledPotatos);
										OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate);
									}
									SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
								}
							}
						}
					} else if (hit.collider.gameObject.name.Equals ("CottonCandy_" + UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel)) {
						if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate (cottonCandy [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel], cottonCandy [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							canMatchWithCustomers = true;
							isItemSelected = true;
							// itemSelected points at the array entry itself, not at the copy made
							// by Instantiate. Anything that later reactivates or re-enables
							// itemSelected acts on that entry.
							itemSelected = cottonCandy [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [3].upgradeLevel];
							SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
						}
					} else if (hit.collider.gameObject.name.Equals ("Lollipop_" + UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].upgradeLevel)) {
						if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate (lollipop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].upgradeLevel], lollipop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							canMatchWithCustomers = true;
							isItemSelected = true;
							itemSelected = lollipop [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].upgradeLevel];
							SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
						}
					} else if (hit.collider.gameObject.name.Equals ("Mug_" + UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel)) {
						if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate (mugs [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel], mugs [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							canMatchWithCustomers = true;
							isItemSelected = true;
							itemSelected = mugs [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].upgradeLevel];
							SoundManager.instance.PlaySFX (SoundState.SFX_MUG_PICK);
						}
					} else if (hit.collider.gameObject.name.Equals ("Cap_" + UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel)) {
						if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate (caps [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel], caps [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							canMatchWithCustomers = true;
							isItemSelected = true;
							itemSelected = caps [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [4].upgradeLevel];
							SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
						}
					} else if (hit.collider.gameObject.name.Equals ("PorkChops_Cooked")) {
						if (selectedObject == null) {
							if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPorkChopOnPlate) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								itemPos = hit.collider.transform.position;
								selectedObject = hit.collider.gameObject;
								scaleX = hit.collider.transform.localScale.x;
								scaleY = hit.collider.transform.localScale.y;
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
								if (selectedObject.transform.parent != null && hit.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
									hit.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
								}
								SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
							}
						}
					} else if (hit.collider.gameObject.name.Contains ("PorkChops_Burnt")) {
						if (selectedObject == null && OnBoarding.instance.onBoardingPlaying == false) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = hit.collider.gameObject;
							scaleX = hit.collider.transform.localScale.x;
							scaleY = hit.collider.transform.localScale.y;
							itemPos = hit.collider.transform.position;
							if (hit.collider.transform.parent.GetComponent<FryingPanDetails> ()) {
								hit.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
							}
							SoundManager.instance.PlaySFX (SoundState.SFX_ASIAN_ADD_ON);
						}
					} else if (hit.collider.gameObject.name.Contains ("DustBin") && OnBoarding.instance.onBoardingPlaying == false) {
						HandleDustBin ();			
					} else if (hit.collider.gameObject.name.Equals ("Main Beverage")) {
						if (selectedObject == null) {
							if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnRootBeer) {
								Transform child = hit.collider.transform;
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (child.gameObject, child.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "Main Beverage";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
								isItemSelected = true;
								itemSelected = child.gameObject;
								itemSelected.transform.position = child.position;
								// The source stays in place but is hidden: its sprite, its
								// parent's third child and any "Shadow" sibling. This makes it
								// look lifted while the copy follows the cursor.
								itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
								if (child.transform.parent != null) {
									child.transform.parent.GetChild (2).gameObject.SetActive (false);
									if (child.transform.parent.Find("Shadow") != null){
										child.transform.parent.Find("Shadow").gameObject.SetActive (false);
									}
								}
								if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnRootBeer && OnBoarding.instance.onBoardingPlaying) {
									OnBoarding.instance.previousBoardingID = InGameBoardingIDs.tapOnRootBeer;
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.tapOnRootBeer);
									OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.rootBeerOnThePlate);
								}
								isItemSelected = true;
								canMatchWithCustomers = true;
								SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_SELECT);
							}
						}
					} else if (hit.collider.gameObject.name.Contains ("CornDogPlate")) {
						if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveCornDogToCustomer) {
							if (selectedObject == null) {
								Transform child = hit.collider.transform;
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (child.gameObject, child.position, Quaternion.identity);
								selectedObject.transform.localRotation = child.localRotation;
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "CornDogPlate";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
								isItemSelected = true;
								itemSelected = child.gameObject;
								itemSelected.transform.position = child.position;
								itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
								// The source plate's sprite, its parent's sprite and its first
								// child's sprite are all disabled. The customer-miss path below
								// re-enables only itemSelected's own sprite.
								itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
								itemSelected.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
								isItemSelected = true;
								canMatchWithCustomers = true;
							}
						}
					} else if (hit.collider.gameObject.name.Contains ("MacNCheesePlate")) {
						// During onboarding this plate can be picked only on the
						// serveRootBeerToCustomer step.
						if (OnBoarding.instance.onBoardingPlaying == false || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveRootBeerToCustomer) {
							if (selectedObject == null) {
								Transform child = hit.collider.transform;
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = Instantiate (child.gameObject, child.position, Quaternion.identity);
								selectedObject.transform.localRotation = child.localRotation;
								// The copy's alpha is forced to 1, keeping its RGB, whatever
								// transparency the source had. Its first child is placed at the
								// fixed local offset (-0.55, 0.23), with z kept.
								selectedObject.transform.GetComponent<SpriteRenderer> ().color = new Color (selectedObject.transform.GetComponent<SpriteRenderer> ().color.r, selectedObject.transform.GetComponent<SpriteRenderer> ().color.g, selectedObject.transform.GetComponent<SpriteRenderer> ().color.b, 1);
								selectedObject.gameObject.transform.GetChild (0).transform.localRotation = Quaternion.Euler (selectedObject.gameObject.transform.GetChild (0).transform.localRotation.x, selectedObject.gameObject.transform.GetChild (0).transform.localRotation.y, 0.47f);
								selectedObject.gameObject.transform.GetChild (0).transform.localPosition = new Vector3 (-0.55f, 0.23f, selectedObject.gameObject.transform.GetChild (0).transform.localPosition.z);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								selectedObject.name = "MacNCheesePlate";
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
								isItemSelected = true;
								itemSelected = child.gameObject;
								itemSelected.transform.position = child.position;
								itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
								itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
								itemSelected.transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
								isItemSelected = true;
								canMatchWithCustomers = true;
							}
						}
					} else if (hit.collider.gameObject.name.Contains ("Customer")) {
						// A customer tap does something only while an item is selected.
						// CheckProduct runs once per selection because canMatchWithCustomers is
						// cleared right after. When matched is still false, the source item is
						// shown again and any held copy is scaled back and destroyed. matched is
						// reset so the next attempt starts clean.
						if (isItemSelected) {
							Transform custTransform = hit.collider.transform;
							if (canMatchWithCustomers) {
								CheckProduct (custTransform, itemSelected.transform);
							}
							canMatchWithCustomers = false;
							if (!matched) {
								if (isItemSelected) {
									itemSelected.SetActive (true);
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
									itemSelected = null;
								}
								isItemSelected = false;
								if (selectedObject != null) {
									selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
									GameObject.Destroy (selectedObject);
									scaleX = 0;
									scaleY = 0;
									doScale = true;
									selectedObject = null;
								}
							}
							matched = false;
						}	
					} else if (hit.collider.gameObject.name.Equals ("SpecialItem Parent")) {
						// BBQKeyLimePieCount is the number of pieces left, and the piece taken is
						// child (childCount - count), clamped at 0. With 5 children and 3 pieces
						// left, child 2 is taken; with 1 left, child 4. If the count is larger
						// than childCount, child 0 is used.
						if (selectedObject == null && Global.BBQKeyLimePieCount != 0 && OnBoarding.instance.onBoardingPlaying == false) {
							int specialContainerChildCount = hit.collider.transform.childCount - Global.BBQKeyLimePieCount;
							if (specialContainerChildCount < 0) {
								specialContainerChildCount = 0;
							}
							Transform parentDessert = hit.collider.transform.GetChild (specialContainerChildCount);
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = Instantiate (parentDessert.gameObject, parentDessert.position, Quaternion.identity);
							// scaleX/scaleY are read before the copy is forced to scale 1, so a
							// later drop restores the source's scale and not 1.
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							// The name "SpecialItem2" is what the sprite swap after the dispatch
							// checks for the key lime pie delivery sprite.
							selectedObject.name = "SpecialItem2";
							SpecialItem2.instance.selectedPeace = parentDessert;
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint (mousePositionPressed);
							SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
							selectedObject.transform.localScale = new Vector3 (1.0f, 1.0f, selectedObject.transform.localScale.z);
							isItemSelected = true;
							itemSelected = parentDessert.gameObject;
							itemSelected.transform.position = parentDessert.position;
							itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
							// The shadow under the piece just taken is hidden and the next one is
							// shown. The length check keeps the last piece from indexing past
							// shadowObj.
							SpecialItem2.instance.shadowObj [specialContainerChildCount].gameObject.SetActive (false);

							if (specialContainerChildCount < SpecialItem2.instance.shadowObj.Length - 1) {
								SpecialItem2.instance.shadowObj [specialContainerChildCount + 1].gameObject.SetActive (true);
							}

							isItemSelected = true;
							canMatchWithCustomers = true;
						}
					} else if (selectedObject != null) {
						if (selectedObject.name.Equals ("PorkChops_Cooked" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel)
						    || selectedObject.name.Equals ("PorkChops_Burn" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel)) {
							break;
						}
						if (isItemSelected) {
							isItemSelected = false;
							canMatchWithCustomers = false;
							itemSelected.SetActive (true);
							itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
							itemSelected = null;
						}
						selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
						GameObject.Destroy (selectedObject);
						scaleX = 0;
						scaleY = 0;
						doScale = true;
						selectedObject = null;
					}
				
                    break;

                    
				}
			}
		}
		// This block runs for every press that got past the guards, including taps with no hit and
		// taps made while already holding something.
		if (selectedObject != null) {
			if (selectedObject.GetComponent<ProductManager> ()) {
			} else {
				// Only held objects without a ProductManager get a delivery sprite here. The
				// beverage uses ingredient upgrade 4's level and the key lime pie uses product
				// upgrade 0's level, and both depend on the exact names assigned above.
				switch (selectedObject.name) {
				case "Main Beverage":
					selectedObject.GetComponent<SpriteRenderer> ().sprite = rootBeerDeliverySprite [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel];
					break;
				case "SpecialItem2":
					selectedObject.GetComponent<SpriteRenderer> ().sprite = keyLimePieDeliverySprite [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].upgradeLevel];
					break;
				}
			}

			if (selectedObject.GetComponent<SpriteRenderer> ()) {
				// Sorting order 20 and up draws the held object above the kitchen sprites. Baked
				// beans need two nested children at 21 and 22, and the plates need their first
				// child at 21.
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 20;
				if (selectedObject.name.Contains ("BakedBeans_")) {
					selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 21;
					selectedObject.transform.GetChild (0).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 22;
				} else if (selectedObject.name.Contains ("CornDogPlate") || selectedObject.name.Contains("MacNCheesePlate")) {
					selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 21;
				}
				
				for (int i = 0; i < selectedObject.transform.childCount; i++) {
					// For a held "Item" object, each active child gets a layer by name. A source
					// whose parent name lacks "Tray" uses one table (PorkChops 23, with its inner
					// child at 21; GrilledZucchini and GrilledCorn 24; Bread 22); a tray uses
					// another. order carries over between children, so an unlisted name takes the
					// previous child's value. With PorkChops first and an unlisted child second,
					// both get 23.
					if (selectedObject.transform.name.Equals ("Item") || selectedObject.transform.name.Equals ("Item(Clone)")) {
						int order = 21;
						for (int j = 0; j < selectedObject.transform.childCount; j++) {
							if (selectedObject.transform.GetChild (j).gameObject.activeSelf) {
								if (!itemSelected.transform.parent.name.Contains ("Tray")) {
									switch (selectedObject.transform.GetChild (j).name) {
									case "PorkChops":
										order = 23;	
										selectedObject.transform.GetChild (j).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = (order - 2);//Mid
										break;
									case "GrilledZucchini":
									case "GrilledCorn":
										order = 24;	
										break;
									case "Bread":
										order = 22;	
										break;
									}
								} else {
									switch (selectedObject.transform.GetChild (j).name) {
									case "MashedPotato":
										order = 25;	
										break;
									case "HushPuppies":
										order = 23;	
										break;
									case "BakedBeans":
										order = 22;	
										break;
									case "Bread":
										order = 24;	
										break;
									}
								}
								selectedObject.transform.GetChild (j).GetComponent<SpriteRenderer> ().sortingOrder = order;
							}
						}
					}
		
				}
			}
		}
		if (item != null && wrongDelivery) {
			SoundManager.instance.PlaySFX (SoundState.SFX_SOUP_RETURN);
		}
		if (plateCorn != null && wrongDelivery) {
			switch (plateCorn.GetComponent<ProductDetails> ().ID) {
			case 221:
				SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PUT_DOWN);
				break;
			case 219:
			case 231:
			case 232:
			case 11:
				SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
				break;
			case 220:
				SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
				break;
			}
		}

		if (plateMac != null && wrongDelivery) {
			switch (plateMac.GetComponent<IngredientDetails> ().ID) {
			case 41:
			case 42:
			case 43:
			case 44:
			case 46:
			case 48:
			case 49:
				SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
				break;
			}
		}
		// wrongDelivery ends every press as true. Within a press, only the raw pork chop branch
		// clears it, and that happens before this point.
		wrongDelivery = true;
		if (selectedObject != null) {
			// destinationPos records where the held object is when the press ends.
			destinationPos = selectedObject.transform.position;
			if (selectedObject.GetComponent<SpriteRenderer> ()) {
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 20;
				if (selectedObject.name.Contains ("BakedBeans_")) {
					selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 21;
					selectedObject.transform.GetChild (0).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 22;
				} else if (selectedObject.name.Contains ("CornDogPlate") || selectedObject.name.Contains("MacNCheesePlate")) {
					selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 21;
				}
			}
		}
		// Plate particles are switched off at the end of every press that passed the early guards,
		// whether or not anything was hit.
		DisablePlateParticle ();
	}
	#endregion
}
