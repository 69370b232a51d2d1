/*
 * Turns one tap or click in the kitchen scene into a game action by raycasting from the pointer
 * and branching on the name of the collider it hits. Taps can start cooking on free pans, fill an
 * empty slab with a plate, pick up ingredients, sauces, drinks and cake slices, hand the held item
 * to a customer, collect coins, or start the appliances. The method shares its state with the rest
 * of the partial class through fields: selectedObject is the item now in hand, itemSelected is the
 * scene object it was taken from, and scaleX and scaleY hold the scale to restore when the item is
 * dropped. Tutorial steps gate many branches, and a matching tap moves the tutorial to its next
 * step. After dispatch, the held object's sorting orders are set so it draws above the counter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class AlpineKitchenManager : MonoBehaviour {
	/// <summary>
	/// Entry point for a pointer press. It reads the mouse position at the moment of the call. On
	/// most early exits (result screen, background overlay, blocked entry) it returns before the
	/// held object is restyled and before wrongDelivery is reset at the end.
	/// </summary>
	public void OnMouseDownCustom () {
		// Both sound flags are cleared at the start of every tap, so a sound requested by an
		// earlier tap does not carry over.
		playPlatePutDownSound = false;
		shouldPlaySFX = false;

		// While the result screen is shown, taps change nothing. The sound flags above are still
		// cleared.
		if (resultScreen.activeSelf)
		{
			return;
		}

		isObjScaled = false;

		// During onboarding, while the hourglass is hidden, it is moved to the tapped world point
		// and raised 0.8 units so it sits just above the finger. Z is forced to 0 to keep it on
		// the sprite plane.
		if (!OnBoarding.instance.hourGlassObject.activeSelf && OnBoarding.instance.onBoardingPlaying)
		{
			Vector3 screenToWorldPointPosition = Vector3.zero;
			screenToWorldPointPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			OnBoarding.instance.hourGlassObject.transform.position = new Vector3(screenToWorldPointPosition.x, screenToWorldPointPosition.y + 0.8f, 0);
		}

		// This is set even when the raycast below misses.
		Global.isTapped = true;

		// All three of these start as null, and the wrong-delivery sound blocks near the end only
		// run for the ones that are not null.
		GameObject pushableObject = null;
		GameObject TittleObject = null;
		GameObject productObject = null;

		// Only the first 3D collider along the ray is used. Every choice below depends on that
		// collider's GameObject name.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) 
		{


			// Pressing the refill button only raises a flag here. Processing still continues with
			// the checks below.
			if(hit.collider.gameObject.name.Equals("BlackForestRefillButton"))
			{
				isRefillButtonPressed = true;
			}

			// Returning on the overlay happens before the refill popup check. A tap on the overlay
			// therefore leaves an open popup showing.
			if (hit.collider.gameObject.name.Equals("BG Overlay"))
			{
				return;
			}
			else
			{
				// Tapping anything other than the popup itself while it is visible closes it,
				// using the not-purchased path.
				if(!hit.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
				InGameState.instance.DisableRefillPopupNotPurchased();
			}

			// While entry into the kitchen is blocked, the only tap that gets through is a gold
			// coin.
			if (!GameManager.canGoInside && !hit.collider.gameObject.name.Equals("Coin_Gold"))
			{
				return;
			}

			// The whole dispatch below, including the input-type switch, runs only when nothing is
			// being held at the moment of the tap.
			if (selectedObject == null)
			{
				// A raw sausage tap is allowed in free play. During onboarding it is allowed only
				// on the "tap to cook" step, and only while the bratwurst lesson is unfinished.
				if (hit.collider.gameObject.name.Contains ("SausageRaw_"))
				{
					if(!OnBoarding.instance.onBoardingPlaying
						||(OnBoarding.instance.onBoardingPlaying && !Global.TeachBratwurstDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SausageIsNowReadyTapToCook))
					{
						// The loop clears this flag if at least one raw sausage is visible.
						// Cooking goes ahead only in that case, so tapping when no raw sausage is
						// showing does nothing.
						bool isPanNotEmpty = true;
						for(int i = 0; i < sausageRaw.Length; i++)
						{
							if(sausageRaw[i].activeInHierarchy)
							{
								isPanNotEmpty = false;
								break;
							}
						}

						if(!isPanNotEmpty)
						{
							// Appliance slot 0 holds the pan upgrades. The capacity at the current
							// level gives how many pans are searched. For example, capacity
							// {1,2,3} at level 1 means the first 2 pans.
							ApplianceUpgrade currentUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
							int currentLevel = currentUpgrade.capacity[currentUpgrade.upgradeLevel];

							// Clearing wrongDelivery here means the wrong-delivery sounds at the
							// end of this call are skipped.
							wrongDelivery = false;
							// The sound id is set before the two calls, so both may use it. The
							// rosti branch sets 5 instead.
							SoundManager.sound_ID = 0;
							SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
							SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);

							// Only the first active pan that is both empty and unlocked takes the
							// sausage; the break below stops the search. If no pan qualifies, the
							// pick sounds have still played, but no sausage is hidden.
							for(int i = 0; i < currentLevel; i++)
							{
								if(fryingPan[i].gameObject.activeSelf)
								{
									FryingPanDetails fryingPanDetails = fryingPan[i].GetComponent<FryingPanDetails>();
									if(fryingPanDetails.IsEmpty && fryingPanDetails.IsUnlocked)
									{
										// Hides every raw sausage whose one-based index appears in
										// the tapped name. For example, "SausageRaw_4" hides
										// sausageRaw[3].
										for(int iSausage = 0; iSausage < sausageRaw.Length; iSausage++)
										{
											if(hit.collider.gameObject.name.Contains((iSausage + 1).ToString()))
											{
												sausageRaw[iSausage].SetActive(false);
											}
										}

										// With the auto cooker on, tapping raw sausages 4, 5 or 6
										// resets auto-cooker slot 0, 1 or 2. Raw sausages 1 to 3
										// do not touch it.
										if(Global.isAutoCookerEnabledForAlpine)
										{
											switch(hit.collider.gameObject.name)
											{
											case "SausageRaw_4":
												AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
												break;
											case "SausageRaw_5":
												AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
												break;
											case "SausageRaw_6":
												AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
												break;
											}
										}

										// Marks the pan as busy and starts its cook timer. It then
										// shows the pan's first child renamed "Sausage_Cooking",
										// with the sprite for the current sausage ingredient level
										// (ingredient slot 0).
										fryingPanDetails.IsEmpty = false;
										fryingPanDetails.enabled = true;
										fryingPanDetails.startNow();
										fryingPan[i].GetChild(0).gameObject.SetActive(true);
										fryingPan[i].GetChild(0).name = "Sausage_Cooking";
										fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = fryingPanSausageCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].sprite[0];
										break;
									}
								}
							}
						}

						// The tutorial step moves on even if no free pan was found.
						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.SausageIsNowReadyTapToCook)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.SausageIsNowReadyTapToCook);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.WaitUntilItIsRoasted);
						}
					}
				}
				else if (hit.collider.gameObject.name.Contains ("Rosti Raw_"))
				{
					// Rosti is gated the same way as sausage, using the rosti lesson flag and the
					// grated-potato step. Unlike sausage, it does not require any raw item to be
					// visible.
					if(!OnBoarding.instance.onBoardingPlaying
						||(OnBoarding.instance.onBoardingPlaying && !Global.TeachRostiDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapaOnGratedPotatoToStartCooking))
					{
						// Appliance slot 5 sets how many rosti pans are searched. Ingredient slot
						// 6 picks the cooking sprite below.
						ApplianceUpgrade currentUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
						int currentLevel = currentUpgrade.capacity[currentUpgrade.upgradeLevel];

						wrongDelivery = false;
						SoundManager.sound_ID = 5;
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK2);
						SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
						// Fills the first active, empty, unlocked rosti pan. The child is renamed
						// "Rosti_Cooking", which is the name other code looks for.
						for (int i = 0; i < currentLevel; i++) {
							if (rostiPan[i].gameObject.activeSelf) {
								FryingPanDetails fryingPanDetails = rostiPan[i].GetComponent<FryingPanDetails>();
								if (fryingPanDetails.IsEmpty && fryingPanDetails.IsUnlocked) {
									fryingPanDetails.IsEmpty = false;
									fryingPanDetails.enabled = true;
									fryingPanDetails.startNow();
									rostiPan[i].GetChild(0).gameObject.SetActive (true);
									rostiPan[i].GetChild(0).name = "Rosti_Cooking";
									rostiPan[i].GetChild(0).GetComponent<SpriteRenderer> ().sprite = fryingPanRostiCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel].sprite[0];
									break;
								}
							}
						}

						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapaOnGratedPotatoToStartCooking)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapaOnGratedPotatoToStartCooking);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.ItWillBeCookedInFewSeconds);
						}
					}
				}
				else if (hit.collider.gameObject.name.Equals ("Coin_Gold")) {
					// During onboarding, coins can be collected only on the first-earning step.
					if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg)) {
						// The coin's parent is the customer place. It is used to find the matching
						// entry in placeDetails.
						Transform dest = hit.collider.gameObject.transform.parent;
						GameObject chidCoin = hit.collider.gameObject;
						CoinValue coinVal = chidCoin.GetComponent<CoinValue>();
						GenerateCollectableCoins.instance.isMenuHUD = false;
						// Every place name from C1 to C4 plays the same 10-coin fly-to-counter
						// animation. A coin under any other parent gets no animation but is still
						// counted.
						if (chidCoin.transform.parent.transform.name.Equals("C1")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (chidCoin.transform.parent.transform.name.Equals("C2")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (chidCoin.transform.parent.transform.name.Equals("C3")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						} else if (chidCoin.transform.parent.transform.name.Equals("C4")) {
							GenerateCollectableCoins.instance.GenerateCoinsInGame (10, hit.collider.gameObject.transform.position, targetPosForCollectable.position);
						}
						SoundManager.instance.PlaySFX (SoundState.SFX_COIN_PICK);
						// Stops at the first place whose transform is the coin's parent. If none
						// matches, no money or XP is added, but the pickup sound has still played.
						for (int i = 0; i < CustomerSpawnHandler.instance.placeDetails.Count; i++) {
							if (CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform == dest) {
								// The coin's amount and XP are added before they are cleared
								// below, so each coin pays out once.
								GameManager.coinsCollected += coinVal.amount;
								PlayerExperience.PX += coinVal.XP;
								Global.totalXPEarned += coinVal.XP;
								// Tracks coins collected in place order. If coinIndex is -1, then
								// placeIDs 0, 1, 2 and 3 in turn raise it to 3, which completes
								// the left-to-right mission. Any coin out of order resets it to
								// -1. For example, 0 then 2 gives -1.
								if (coinVal.placeID == coinIndex + 1) {
									coinIndex = coinVal.placeID;
								} else {
									coinIndex = -1;
								}
								if (coinIndex == 3) {
									Global.isCollectMoneyOf4PeopleFromLeftToRight = true;
									MissionSystemManager.instance.CheckMissions ();
								}
								PlayerExperience.CalculatePlayerExperience();
								// Frees the place and marks its customer's coin as collected. This
								// uses CustomerID before it is set to -1 further down, so the
								// order of these lines matters.
								CustomerSpawnHandler.instance.placeDetails [i].IsBusy = false;
								CustomerSpawnHandler.instance.placeDetails [i].PlaceTransform = dest;
								CustomerHandler.instance.customerDetails [CustomerSpawnHandler.instance.placeDetails [i].CustomerID].IsCoinCollected = true;
								coinVal.amount = 0;
								coinVal.placeID = -1;
								chidCoin.SetActive (false);
								// The coin's first child is hidden together with the coin, so it
								// does not reappear when the coin is reused.
								if (chidCoin.transform.GetChild (0).gameObject.activeSelf) {
									chidCoin.transform.GetChild (0).gameObject.SetActive (false);
								}

								CustomerSpawnHandler.instance.placeDetails[i].CustomerID = -1;

								// Collecting the first coin ends the tutorial. It turns the
								// dustbin collider back on and sets the customer start time back
								// by the time before onboarding plus 2 seconds, so spawning
								// continues as if that time had already passed.
								if (OnBoarding.instance.onBoardingPlaying) {
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.firstEarningMsg);
									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.disableTimer = false;
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
									dustbin.GetComponent<BoxCollider> ().enabled = true;
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
								}
								break;
							}
						}
					}
				}

				// Only SelectAndPut is handled. Other input types make no further change here.
				switch (inputType) {
				case InputType.SelectAndPut:
					// A plate slot counts, but not the plate stack ("PlateChunk"). Outside
					// onboarding, if the slot's first child has a ProductManager with a sprite
					// name or a sprite, the slot's own sprite is hidden and that child is picked
					// up through SelectItemFromSlab.
					if (hit.collider.gameObject.name.Contains ("Plate") && !hit.collider.gameObject.name.Contains ("PlateChunk")) {
						if(!OnBoarding.instance.onBoardingPlaying)
						{
							if (selectedObject != null && !selectedObject.name.Contains("Item")) {
								PutSelectedToTarget (hit.collider.transform);
							}
							else if(hit.collider.transform.GetChild(0).GetComponent<ProductManager>() != null)
							{
								if(!string.IsNullOrEmpty(hit.collider.transform.GetChild(0).GetComponent<ProductManager>().spriteName)
									|| hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
								{
									hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
									SelectItemFromSlab(hit.collider.transform.GetChild(0));
								}
							}
						}
					}
					else if (hit.collider.gameObject.name.Equals ("PlateChunk_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [3].upgradeLevel)) {
						if(!OnBoarding.instance.onBoardingPlaying
							||(OnBoarding.instance.onBoardingPlaying && !Global.TeachBratwurstDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapHereOnPlate)
							|| (OnBoarding.instance.onBoardingPlaying && !Global.TeachRostiDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlacePlateHere))
						{
							// Appliance slot 2 sets how many slabs are searched. Slot 3 sets the
							// plate sprite and, through its capacity at the current level, the
							// base product price.
							ApplianceUpgrade currentUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
							ApplianceUpgrade applianceUpgrade3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
							int counter2 = currentUpgrade.capacity[currentUpgrade.upgradeLevel];
							for (int i = 0; i < counter2; i++) {
								if (slab[i].gameObject.activeSelf) {
									Transform tempSlab = slab[i].transform;
									bool isPlateEmpty = tempSlab.GetComponent<PlateDetails>().isEmpty;
									bool isPlateUnlocked = tempSlab.GetComponent<PlateDetails>().isUnlocked;
									// The first active, empty, unlocked slab gets a plate. Its
									// "Item" child shows the plate sprite, is allowed to take
									// ingredients, and starts from the plate's price.
									if (isPlateEmpty && isPlateUnlocked) {
										tempSlab.GetComponent<PlateDetails>().isEmpty = false;
										tempSlab.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
										tempSlab.Find("Item").GetComponent<SpriteRenderer>().sprite = plateSprites[applianceUpgrade3.upgradeLevel];
										tempSlab.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
    									int applianceUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
										tempSlab.Find("Item").GetComponent<ProductManager>().productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[applianceUpgradeLevel];
										SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
										break;
									}
								}
							}
						}

						// These tutorial steps move on after the gate, even if no slab had room.
						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapHereOnPlate)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapHereOnPlate);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.TapHereToTakeOnePretzelBun);
						}

						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlacePlateHere)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlacePlateHere);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.RostiIsReadyToServe);
						}
					}
					else if (hit.collider.gameObject.name.Equals ("Ketchup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [3].upgradeLevel) || hit.collider.gameObject.name.Equals ("Mustard_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [4].upgradeLevel) || hit.collider.gameObject.name.Equals ("Curry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [8].upgradeLevel)) {
						if(!OnBoarding.instance.onBoardingPlaying
							||(OnBoarding.instance.onBoardingPlaying && !Global.TeachBratwurstDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.CustomerAlsoWantsKetchup))
						{
							if (hit.collider.gameObject.name.Equals ("Ketchup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [3].upgradeLevel)) {
								if (selectedObject == null) {
									// The z of the pressed point is scaleOffset. It is used as the
									// camera distance when this point is turned into a world
									// position.
									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;
									// The sprites are turned on and then off again within this
									// block, so the bottle and its parent end up hidden while the
									// clone is in hand.
									hit.collider.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
									hit.collider.transform.GetComponent<SpriteRenderer> ().enabled = true;
									// The held object is a new clone of element 1 of the sauce
									// prefab set for the current level. It is tilted -150 degrees
									// on z to look like it is pouring.
									selectedObject = (GameObject)Instantiate (ketchupChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [3].upgradeLevel].obj [1], ketchupChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [3].upgradeLevel].obj [1].transform.position, Quaternion.identity);
									selectedObject.transform.localEulerAngles = new Vector3 (0, 0, -150);
									ketchupShadow.SetActive (false);
									hit.collider.transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
									hit.collider.transform.GetComponent<SpriteRenderer> ().enabled = false;
									// The clone's starting scale is saved here, so the drop code
									// can put it back before the clone is destroyed.
									scaleX = selectedObject.transform.localScale.x;
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
									if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.CustomerAlsoWantsKetchup)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.CustomerAlsoWantsKetchup);
										OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.PlaceKetchupHere);
									}
								}
							} 
							else if (hit.collider.gameObject.name.Equals ("Mustard_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [4].upgradeLevel)) {
								if (selectedObject == null) {
									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;
									hit.collider.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
									hit.collider.transform.GetComponent<SpriteRenderer> ().enabled = true;
									selectedObject = (GameObject)Instantiate (mustardChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [4].upgradeLevel].obj [1], mustardChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [4].upgradeLevel].obj [1].transform.position, Quaternion.identity);
									scaleX = selectedObject.transform.localScale.x;
									hit.collider.transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
									hit.collider.transform.GetComponent<SpriteRenderer> ().enabled = false;
									scaleY = selectedObject.transform.localScale.y;
									selectedObject.transform.localEulerAngles = new Vector3 (0, 0, -150);
									mustardsauceShadow.SetActive (false);
									SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
								}
							}

							else if (hit.collider.gameObject.name.Equals ("Curry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [8].upgradeLevel)) {
								if (selectedObject == null) {
									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
									moved = false;
									hit.collider.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
									hit.collider.transform.GetComponent<SpriteRenderer> ().enabled = true;
									selectedObject = (GameObject)Instantiate (curryChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [8].upgradeLevel].obj [1], curryChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [8].upgradeLevel].obj [1].transform.position, Quaternion.identity);
									hit.collider.transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
									hit.collider.transform.GetComponent<SpriteRenderer> ().enabled = false;
									scaleX = selectedObject.transform.localScale.x;
									selectedObject.transform.localEulerAngles = new Vector3 (0, 0, -150);
									currysauceShadow.SetActive (false);
									scaleY = selectedObject.transform.localScale.y;
									SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
								}
							}
						}
					}

					else if (hit.collider.gameObject.name.Equals ("SausageCooked")) {
						if(selectedObject == null)
						{
							// This gate checks only the step id. The tutorial advance below also
							// needs the bratwurst lesson to be unfinished.
							if(!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TakeSausageFromPan)
							{
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								itemPos = hit.collider.transform.position;
								selectedObject = hit.collider.gameObject;
								scaleX = hit.collider.transform.localScale.x;
								scaleY = hit.collider.transform.localScale.y;
								// The item jumps to the pointer at once. Its world point uses
								// scaleOffset as the distance from the camera.
								selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
								// Picking up from a pan marks the pan as having its food in hand.
								// Picking up from storage hides the storage's second child.
								if (selectedObject.transform.parent != null) {
									if (hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
										hit.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
									} 
									else if (selectedObject.transform.parent.name.Contains("Storage")) {
										selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
									}
								}
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);

								if(OnBoarding.instance.onBoardingPlaying && !Global.TeachBratwurstDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TakeSausageFromPan)
								{
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TakeSausageFromPan);
									OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.PlaceSausageHere);
								}
							}
						}
					}
					
					else if (hit.collider.gameObject.name.Equals ("RostiReady")) {
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							itemPos = hit.collider.transform.position;
							selectedObject = hit.collider.gameObject;
							scaleX = hit.collider.transform.localScale.x;
							scaleY = hit.collider.transform.localScale.y;
							selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
							if (selectedObject.transform.parent != null) {
								if (hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
									hit.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
								} 
								else if (selectedObject.transform.parent.name.Contains("Storage")) {
									selectedObject.transform.parent.GetChild(1).gameObject.SetActive(false);
								}
							}
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					}
					else if (hit.collider.gameObject.name.Contains ("Pretzel bun Raw_")) {
						if(!OnBoarding.instance.onBoardingPlaying
							||(OnBoarding.instance.onBoardingPlaying && !Global.TeachBratwurstDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapHereToTakeOnePretzelBun))
						{
							if (selectedObject == null) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = (GameObject)Instantiate (pretzelBunChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [1].upgradeLevel].obj [1], pretzelBunChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [4].upgradeLevel].obj [1].transform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
							}

							if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TapHereToTakeOnePretzelBun)
							{
								OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TapHereToTakeOnePretzelBun);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.PlacePretzelBunHere);
							}
						}
					} 
					else if (hit.collider.gameObject.name.Contains ("Emmental cheese_")) {
						if(!OnBoarding.instance.onBoardingPlaying
							||(OnBoarding.instance.onBoardingPlaying && !Global.TeachRostiDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.GratedPotatoIsReadyNowWeCanPutCheese))
						{
							if (selectedObject == null) {
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
								moved = false;
								selectedObject = (GameObject)Instantiate (cheeseChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [7].upgradeLevel].obj [1], cheeseChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [7].upgradeLevel].obj [1].transform.position, Quaternion.identity);
								scaleX = selectedObject.transform.localScale.x;
								scaleY = selectedObject.transform.localScale.y;
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
								SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
							}

							if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.GratedPotatoIsReadyNowWeCanPutCheese)
							{
								OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.GratedPotatoIsReadyNowWeCanPutCheese);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.PlaceCheeseHere);
							}
						}
					} 
					else if (hit.collider.gameObject.name.Contains ("Sauerkraut_")) {
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							moved = false;
							selectedObject = (GameObject)Instantiate (sauerkrautChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [5].upgradeLevel].obj [1], sauerkrautChunk [UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [5].upgradeLevel].obj [1].transform.position, Quaternion.identity);
							scaleX = selectedObject.transform.localScale.x;
							scaleY = selectedObject.transform.localScale.y;
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					}
					else if (hit.collider.gameObject.name.Contains ("Sausage_Burnt")) {
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							selectedObject = hit.collider.gameObject;
							scaleX = hit.collider.transform.localScale.x;
							scaleY = hit.collider.transform.localScale.y;
							itemPos = hit.collider.transform.position;
							if (hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
								hit.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
							}
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					}
					
					else if (hit.collider.gameObject.name.Contains ("Rosti_Burnt")) {
						if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
							mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
							selectedObject = hit.collider.gameObject;
							scaleX = hit.collider.transform.localScale.x;
							scaleY = hit.collider.transform.localScale.y;
							itemPos = hit.collider.transform.position;
							if (hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
								hit.collider.transform.parent.GetComponent<FryingPanDetails> ().isIngredientInHand = true;
							}
							SoundManager.instance.PlaySFX (SoundState.SFX_PICK2);
						}
					}
					
					else if (hit.collider.gameObject.name.Contains ("DustBin")) {
						if(!OnBoarding.instance.onBoardingPlaying)
						{
							HandleDustBin ();
						}
					}
					else if (hit.collider.gameObject.name.Equals ("Main Beverage")) {
																								if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
																									Transform bevSprite = hit.collider.transform;
																									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
																									moved = false;
																									selectedObject = (GameObject)Instantiate (bevSprite.gameObject, bevSprite.position, Quaternion.identity);
																									scaleX = selectedObject.transform.localScale.x;
																									scaleY = selectedObject.transform.localScale.y;
																									selectedObject.name = "Main Beverage";
																									selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
																									selectedObject.GetComponent<ProductDetails>().ID = 548;
																									isItemSelected = true;
																									itemSelected = bevSprite.gameObject;
																									itemSelected.transform.position = bevSprite.position;
																									itemSelected.GetComponent<SpriteRenderer>().enabled = false;
																									if (bevSprite.transform.parent != null) {
																										bevSprite.transform.parent.GetChild (2).gameObject.SetActive (false);
																										if (bevSprite.transform.parent.Find ("Shadow") != null) {
																											bevSprite.transform.parent.Find ("Shadow").gameObject.SetActive (false);
																										}
																									}
																									isItemSelected = true;
																									canMatchWithCustomers = true;
																									// The scale is saved before it is set to 1. A drop
																									// therefore restores the clone's original scale, not
																									// 1.
																									selectedObject.transform.localScale = new Vector3 (1f, 1f, 1f);
																									SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_SELECT);
																								}
																							} else if (hit.collider.gameObject.name.Equals ("Schorle_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [0].upgradeLevel + "_Picker")) {
																								if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
																									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
																									moved = false;
																									// Here itemSelected is the prefab array entry
																									// itself. When the item is dropped, that entry is
																									// reactivated and its sprite turned back on.
																									selectedObject = (GameObject)Instantiate (schorleChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [0].upgradeLevel], schorleChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [0].upgradeLevel].transform.position, Quaternion.identity);
																									scaleX = selectedObject.transform.localScale.x;
																									scaleY = selectedObject.transform.localScale.y;
																									canMatchWithCustomers = true;
																									isItemSelected = true;
																									itemSelected = schorleChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [0].upgradeLevel];
																									SoundManager.instance.PlaySFX (SoundState.SFX_MILKSHAKE_PICK);
																								}
																							} else if (hit.collider.gameObject.name.Equals ("ChocolateFondue_" + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1].upgradeLevel)) {
																								if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
																									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
																									moved = false;
																									selectedObject = (GameObject)Instantiate (chocolateFondueChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1].upgradeLevel], chocolateFondueChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1].upgradeLevel].transform.position, Quaternion.identity);
																									scaleX = selectedObject.transform.localScale.x;
																									scaleY = selectedObject.transform.localScale.y;
																									canMatchWithCustomers = true;
																									isItemSelected = true;
																									itemSelected = chocolateFondueChunk [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [1].upgradeLevel];
																									SoundManager.instance.PlaySFX (SoundState.SFX_MILKSHAKE_PICK);
																								}
																							} else if (hit.collider.gameObject.name.Contains ("Crumpet_")) {
																								if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null) {
																									Transform baggeterieSprite = hit.collider.transform;
																									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
																									moved = false;
																									selectedObject = (GameObject)Instantiate (baggeterieSprite.gameObject, baggeterieSprite.position, Quaternion.identity);
																									// The crumpet clone is shrunk to 0.8 before its
																									// scale is saved, so 0.8 is the scale restored on
																									// drop. It takes product ID 547.
																									selectedObject.transform.localScale = new Vector3 (0.8f, 0.8f, selectedObject.transform.localScale.z);
																									scaleX = selectedObject.transform.localScale.x;
																									scaleY = selectedObject.transform.localScale.y;
																									selectedObject.name = "Crumpet";
																									selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
																									selectedObject.GetComponent<ProductDetails>().ID = 547;
																									isItemSelected = true;
																									itemSelected = baggeterieSprite.gameObject;
																									itemSelected.transform.position = baggeterieSprite.position;
																									itemSelected.GetComponent<SpriteRenderer>().enabled = false;
																									isItemSelected = true;
																									canMatchWithCustomers = true;
																									SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
																								}
																							} else if (hit.collider.gameObject.name.Contains ("Customer")) {
																								if (isItemSelected) {
																									Transform customer = hit.collider.transform;
																									if (canMatchWithCustomers) {
																										CheckProduct (customer, itemSelected.transform);
																									}
																									canMatchWithCustomers = false;
																									// If no match happened, the source item is shown
																									// again, the selection is cleared, and the held
																									// clone is restored to its saved scale and
																									// destroyed. doScale is then set.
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
																											scaleX = 0;
																											scaleY = 0;
																											doScale = true;
																											selectedObject = null;
																										}
																									}
																									// matched is cleared every time, so each customer
																									// tap is judged on its own.
																									matched = false;
																								}
																							} else if (hit.collider.gameObject.name.Equals ("DeepFryer")) {
																								HandCutChipsFryer.instance.StartNow ();
																							} else if (hit.collider.gameObject.name.Contains ("Switch_")) {
																								if(!OnBoarding.instance.onBoardingPlaying 
																								||(OnBoarding.instance.onBoardingPlaying && !Global.TeachBratwurstDone && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WeWillNeedToPrepareSausage))
																								{
																									// Checked in the order 1, 2, 3 against the whole
																									// name. A switch whose name contains several of
																									// these digits starts the first one found.
																									if (hit.collider.gameObject.name.Contains("1")) {
																										SausageMaker.instance.StartSausageUnit (1);
																									} else if (hit.collider.gameObject.name.Contains("2")) {
																										SausageMaker.instance.StartSausageUnit (2);
																									} else if (hit.collider.gameObject.name.Contains("3")) {
																										SausageMaker.instance.StartSausageUnit (3);
																									}

																									if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WeWillNeedToPrepareSausage)
																									{
																										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.WeWillNeedToPrepareSausage);
																										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ItWillTakeAMoment);
																									}
																								}
																							} else if (hit.collider.gameObject.name.Equals ("PotatoOven")) {
																								if (!OnBoarding.instance.onBoardingPlaying) {
																									StartPotatoOven ();
																									SoundManager.instance.PlaySFX (SoundState.SFX_CANDYFLOSS_MAKER_TAP);
																								}
																							} else if (hit.collider.gameObject.name.Equals ("SpecialItem Parent")) {
																								if (!OnBoarding.instance.onBoardingPlaying && selectedObject == null && Global.AlpineBlackForestCakeCount != 0) {
																									// Slices are taken from the front, based on how many
																									// are left. For example, with 6 children and 4 cakes
																									// the slice is child 2. A count larger than the
																									// child count is clamped to child 0.
																									int child = hit.collider.transform.childCount - Global.AlpineBlackForestCakeCount;
																									if (child < 0)
																										child = 0;
																									Transform peice = hit.collider.transform.GetChild (child);
																									mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
																									moved = false;
																									selectedObject = (GameObject)Instantiate (peice.gameObject, peice.position, Quaternion.identity);
																									scaleX = selectedObject.transform.localScale.x;
																									scaleY = selectedObject.transform.localScale.y;
																									selectedObject.name = "SpecialItem2";
																									// The source slice is passed to SpecialItem2 so that
																									// code can find the slice that was taken.
																									SpecialItem2.instance.selectedPeace = peice;
																									selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
																									SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);

																									selectedObject.transform.localScale = new Vector3 (1f, 1f, selectedObject.transform.localScale.z);

																									// Product ID 592 marks the cake. The end-of-tap
																									// sound switch plays the appetizer sound for this
																									// ID.
																									selectedObject.GetComponent<ProductDetails> ().ID = 592;
																									isItemSelected = true;
																									itemSelected = peice.gameObject;
																									itemSelected.transform.position = peice.position;
																									itemSelected.GetComponent<SpriteRenderer> ().enabled = false;
																									// The shadow moves from the taken slice to the next
																									// one. The last slice has no next shadow to show.
																									SpecialItem2.instance.shadowObj [child].gameObject.SetActive (false);
																									if (child < SpecialItem2.instance.shadowObj.Length - 1) {
																										SpecialItem2.instance.shadowObj [child + 1].gameObject.SetActive (true);
																									}
																									isItemSelected = true;
																									canMatchWithCustomers = true;
																								}
																							} else if (selectedObject != null) {
																								if (!(selectedObject.name.Equals ("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) || selectedObject.name.Equals ("Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel))) {
																									if (isItemSelected) {
																										isItemSelected = false;
																										canMatchWithCustomers = false;
																										itemSelected.SetActive (true);
																										itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
																										itemSelected = null;
																									}
																									selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
																									Destroy (selectedObject);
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

	// Styles whatever is held after dispatch. This covers items picked up on this tap and items
	// already in hand.
	if (selectedObject != null) {
				// Objects with a ProductManager keep their sprite. Only a held cake slice, named
				// "SpecialItem2", gets the delivery sprite for the current cake upgrade level
				// (product slot 2).
				if (selectedObject.GetComponent<ProductManager> ()) {
				} else {
					switch (selectedObject.name) {

					case "SpecialItem2":
						selectedObject.GetComponent<SpriteRenderer> ().sprite = blackForestDeliverySprite [UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade [2].upgradeLevel];
						break;
					}
				}
				// Plated items, named "Item" or "PotatoItem" with or without "(Clone)", are raised
				// to sorting order 18. Each active child is then layered above it by ingredient
				// name.
				if (selectedObject.transform.name.Equals ("Item") || selectedObject.transform.name.Equals ("Item(Clone)") || selectedObject.transform.name.Equals ("PotatoItem(Clone)") || selectedObject.transform.name.Equals ("PotatoItem")) {
					selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 18;
					// Sauces go to 19, rosti, bun and potato skins to 20, sausage to 21 and
					// sauerkraut to 23. A child whose name is not listed takes the value from the
					// last match, or 19 if none has matched yet.
					int lastsortingOrder = 19;
					for (int i = 0; i < selectedObject.transform.childCount; i++) {
						if (selectedObject.transform.GetChild (i).gameObject.activeSelf) {
							switch (selectedObject.transform.GetChild (i).name) {
							case "Ketchup":
								lastsortingOrder = 19;
								break;
							case "Curry":
								lastsortingOrder = 19;
								break;
							case "Mustard":
								lastsortingOrder = 19;
								break;
							case "Rosti":
								lastsortingOrder = 20;
								break;
							case "Pretzel bun":
								lastsortingOrder = 20;
								// The bun's own child is put at 23 and that child's child at 22,
								// so both draw above the sausage at 21.
								selectedObject.transform.GetChild (i).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 23;
								selectedObject.transform.GetChild (i).GetChild (0).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 22;
								break;
							case "Sausage":
								lastsortingOrder = 21;
								break;
							case "Sauerkraut":
								lastsortingOrder = 23;
								break;
							case "Potato Skins":
								lastsortingOrder = 20;
								break;
							}
							selectedObject.transform.GetChild (i).GetComponent<SpriteRenderer> ().sortingOrder = lastsortingOrder;
						}
					}
				} else if (selectedObject.transform.name.Contains ("Chocolate")) {
					selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 19;
				}
			}

		// Each of these sounds plays only while wrongDelivery is true, which means no cooking
		// branch cleared it during this tap.
		if (pushableObject != null) {
			if (wrongDelivery) {
				SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PUT_DOWN);
			}
		}
		// Product 592 (the cake) plays the appetizer sound and product 4 the beverage delivery
		// sound. Other IDs play nothing.
		if (productObject != null) {
			if (wrongDelivery) {
				switch (productObject.GetComponent<ProductDetails> ().ID) {
				case 592:
					SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
					break;
				case 4:
					SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
					break;
				}
			}
		}
		// Ingredient ID 1 plays the coaster sound, and IDs 2 and 3 the appetizer sound.
		if (TittleObject != null) {
			if (wrongDelivery) {
				switch (TittleObject.GetComponent<IngredientDetails>().ID) {
				case 1:
					SoundManager.instance.PlaySFX (SoundState.SFX_MEX_COSTER);
					break;
				case 2:
				case 3:
					SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
					break;
				}
			}
		}

		// wrongDelivery is reset here so the next tap starts with it true. The sausage and rosti
		// branches clear it earlier in a call.
		wrongDelivery = true;
		// Records where the held object now sits and sets its own sprite to order 14. For a held
		// "Item", this replaces the 18 set above; its children keep their higher orders.
		if (selectedObject != null) {
			destinationPos = selectedObject.transform.position;
			if (selectedObject.GetComponent<SpriteRenderer> ()) {
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
			}
		}
	}
}
