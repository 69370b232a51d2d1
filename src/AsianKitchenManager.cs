/*
 * Handles one pointer press in the kitchen scene: it casts a ray from the main camera through the
 * pointer and acts on the nearest collider according to its name. With nothing held, a raw
 * ingredient starts cooking on the first free pan in that ingredient's range of fryingPan, a gold
 * coin credits its customer's place, and the SelectAndPut switch either starts an appliance or
 * picks an item up into selectedObject. A picked item is either the scene object itself, with
 * itemPos noting its spot, or a copy whose source is hidden and kept in itemSelected; its scale is
 * kept in scaleX and scaleY. This state lives in fields across presses, so a later tap on a
 * customer delivers what an earlier press picked up. After dispatch, the held object gets its
 * delivery sprite and drawing order.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

public partial class AsianKitchenManager : MonoBehaviour {
    /// <summary>
    /// Returns nothing; every effect lands in fields, in other managers' statics or on scene
    /// objects. The pointer position comes from Input.mousePosition and the ray from Camera.main,
    /// so a main camera must exist whenever this runs.
    /// </summary>
    public void OnMouseDownCustom() {

        // These two sound flags are cleared before any early return, so even a press ignored
        // because of the result screen leaves them false.
        playPlatePutDownSound = false;
        shouldPlaySFX = false;

        // While the result screen is shown, a press changes nothing else: no raycast, no tap flag,
        // no scale reset.
        if (resultScreen.activeSelf) {
            return;
        }
        // isObjScaled is cleared and Global.isTapped is set on every press that gets past the
        // result screen, whether or not the ray then hits anything.
        isObjScaled = false;
        Global.isTapped = true;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;


        // Only the nearest collider along the ray is considered. On a miss, control goes straight
        // to the post-processing below, which only acts if an object is already held from an
        // earlier press.
        if (Physics.Raycast(ray, out hit)) {
            // The refill flag is raised before the overlay and entry checks, so it stays set even
            // when the press is then discarded.
            if (hit.collider.gameObject.name.Equals("RefillPuddingButton")) { isRefillButtonPressed = true; }
            if (hit.collider.gameObject.name.Equals("BG Overlay")) { return; }
            // While GameManager.canGoInside is false, gold coins are the only thing that can be
            // tapped. Every other hit returns here and skips the delivery flag and particle steps
            // at the end.
            if ((!GameManager.canGoInside && !hit.collider.gameObject.name.Equals("Coin_Gold"))) { return; }

            // The raw-ingredient, coin and pickup handling all sit inside this check. Nothing new
            // is cooked, collected or picked up while an object is held; such a press only reaches
            // the sprite and sorting updates at the end.
            if (selectedObject == null) {
				// A raw tofu matches only when its name ends in the city's current tofu ingredient
				// upgrade level. For example, level 2 matches "Ingredient_Tofu_Raw_2", and a raw
				// piece of any other level falls through.
				if (hit.collider.gameObject.name.Equals("Ingredient_Tofu_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Tofu].upgradeLevel)) {
						// The pan count comes from the tofu appliance's capacity at its current
						// upgrade level. Tofu uses the pans from index 0 up to that count.
						ApplianceUpgrade _frayingPaneData = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)AppliancesName.Tofu];
						int _maxCapacity = _frayingPaneData.capacity[_frayingPaneData.upgradeLevel];
						wrongDelivery = false;
						SoundManager.sound_ID = 3;
						SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
						int _count = 0;

						// Only the first pan that qualifies is filled, and the loop then stops. If
						// no pan qualifies, the tap still plays the sound but cooks nothing.
						for (int i = 0; i < _maxCapacity; i++) {
							if (fryingPan[i].gameObject.activeSelf) {
								FryingPanDetails _panData = fryingPan[i].GetComponent<FryingPanDetails>();
								// A pan qualifies only if it is active, IsEmpty and IsUnlocked. It
								// is then marked full, its FryingPanDetails is enabled and
								// startNow is called, all before its child visuals are set.
								if (_panData.IsEmpty && _panData.IsUnlocked) {
										_panData.IsEmpty   = false;
										_panData.enabled   = true;
										_panData.startNow();
										_count++;
										// The pan's first child shows the cooking item. Its name
										// becomes the raw sprite's name plus "Cooking", and its
										// sprite becomes the first frame of the tofu combination
										// for the current ingredient level.
										fryingPan[i].GetChild(0).gameObject.SetActive(true);
										fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
										fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = fryingPanTofuCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Tofu].upgradeLevel].sprite[0];
										break;
								}
							}
						}
				} 
                else if (hit.collider.gameObject.name.Equals("Ingredient_Fish_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Fish].upgradeLevel)) {
					ApplianceUpgrade _frayingPaneData = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)AppliancesName.Fish];
					int _maxCapacity = _frayingPaneData.capacity[_frayingPaneData.upgradeLevel];
					// Fish pans start at index 4, so the loop runs from 4 to 4 plus capacity; with
					// capacity 3 it checks pans 4, 5 and 6. fryingPan must hold at least that many
					// entries.
					_maxCapacity += 4;
					wrongDelivery = false;
					SoundManager.sound_ID = 4;
					SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
					for (int i = 4; i < _maxCapacity; i++)
					{
						if (fryingPan[i].gameObject.activeSelf)
						{
							FryingPanDetails _panData = fryingPan[i].GetComponent<FryingPanDetails>();
							if (_panData.IsEmpty && _panData.IsUnlocked)
							{
								_panData.IsEmpty = false;
								_panData.enabled = true;
								_panData.startNow();
								fryingPan[i].GetChild(0).gameObject.SetActive(true);
								fryingPan[i].GetChild(0).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer>().sprite.name + "Cooking";
								fryingPan[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = fryingPanFishCombination[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Fish].upgradeLevel].sprite[0];
								break;
							}
						}
					}
				}
                else if ( hit.collider.gameObject.name.Equals("Ingredient_Steak_Raw_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Steak].upgradeLevel)) {
					ApplianceUpgrade _frayingPaneData = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [ ( int ) AppliancesName.SteakFryingPan ];
					int _maxCapacity = _frayingPaneData.capacity [ _frayingPaneData.upgradeLevel ];
					// Steak pans start at index 8; for example, capacity 2 gives pans 8 and 9.
					_maxCapacity += 8;

					wrongDelivery = false;
					SoundManager.sound_ID = 6;
					SoundManager.instance.PlaySFX ( SoundState.SFX_MEX_COSTER );
					for ( int i = 8; i < _maxCapacity; i++ ) {
						if ( fryingPan [ i ].gameObject.activeSelf ) {
							FryingPanDetails _panData = fryingPan [ i ].GetComponent<FryingPanDetails> ();
							if ( _panData.IsEmpty && _panData.IsUnlocked ) {
								_panData.IsEmpty = false;
								_panData.enabled = true;
								_panData.startNow ();
								fryingPan [ i ].GetChild ( 0 ).gameObject.SetActive ( true );
								fryingPan [ i ].GetChild ( 0 ).gameObject.name = hit.collider.transform.GetComponent<SpriteRenderer> ().sprite.name + "Cooking";

                                fryingPan [ i ].GetChild (0).GetComponent<SpriteRenderer> ().sprite = fryingPanSteakCombination [ UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Steak ].upgradeLevel ].sprite [ 0 ];
								break;
							}
						}
					}
				} else if (hit.collider.gameObject.name.Equals("Coin_Gold"))
				{
					// Coins can be collected whenever no onboarding is running, or, during
					// onboarding, only at the first-earning step.
					if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.firstEarningMsg))
					{
						Transform _placeTransform = hit.collider.gameObject.transform.parent;
						GameObject go = hit.collider.gameObject;
						var _cv = go.GetComponent<CoinValue>();
						GenerateCollectableCoins.instance.isMenuHUD = false;
						// Each of the four named parents spawns ten collectable coins that fly
						// from the coin toward targetPosForCollectable. A coin under any other
						// parent spawns no effect, but it is still credited below if its place is
						// found.
						if (go.transform.parent.transform.name.Equals("C1")) {

							GenerateCollectableCoins.instance.GenerateCoinsInGame ( 10 , hit.collider.gameObject.transform.position , targetPosForCollectable.position );
						} else if ( go.transform.parent.transform.name.Equals ( "C2" ) ) {

							GenerateCollectableCoins.instance.GenerateCoinsInGame ( 10 , hit.collider.gameObject.transform.position , targetPosForCollectable.position );
						}					    else if (go.transform.parent.transform.name.Equals("C3")) {

							GenerateCollectableCoins.instance.GenerateCoinsInGame ( 10 , hit.collider.gameObject.transform.position , targetPosForCollectable.position );
					    } else if (go.transform.parent.transform.name.Equals("C4")) {

							GenerateCollectableCoins.instance.GenerateCoinsInGame ( 10 , hit.collider.gameObject.transform.position , targetPosForCollectable.position );
						}
                        SoundManager.instance.PlaySFX(SoundState.SFX_COIN_PICK );
                        // This looks up the customer place whose transform is the coin's parent.
                        // Coins, XP and place state change only on a match. With no match, the
                        // coin effect and sound have already played, but the coin stays active and
                        // nothing is credited.
                        for (int k = 0; k < CustomerSpawnHandler.instance.placeDetails.Count; k++) {
                            if (CustomerSpawnHandler.instance.placeDetails[k].PlaceTransform == _placeTransform) {
                                // Earnings come from the CoinValue on the tapped coin. Amount and
                                // XP are added here, before the coin's values are zeroed further
                                // down.
                                GameManager.coinsCollected += _cv.amount;
                                PlayerExperience.PX += _cv.XP;
                                Global.totalXPEarned += _cv.XP;
								// coinIndex tracks a run of coins collected in place order. It
								// advances only when this coin's placeID is exactly one past it;
								// otherwise it resets to -1. Starting from -1, collecting places
								// 0, 1, 2, 3 in turn reaches 3. Collecting 0 and then 2 resets at
								// 2, and the run must start again from 0.
								if (_cv.placeID == coinIndex + 1)
								{
									coinIndex = _cv.placeID;
								}
								else {
									coinIndex = -1;
								}
								// Reaching 3 marks the left-to-right collection from four
								// customers and asks the mission system to re-check. This is the
								// only place the flag is set.
								if (coinIndex == 3 )
								{
									Global.isCollectMoneyOf4PeopleFromLeftToRight = true;
									MissionSystemManager.instance.CheckMissions();									
								}
                                PlayerExperience.CalculatePlayerExperience();
                                CustomerSpawnHandler.instance.placeDetails[k].IsBusy = false;
                                CustomerSpawnHandler.instance.placeDetails[k].PlaceTransform = _placeTransform;
                                // The customer's coin is marked collected through the place's
                                // CustomerID. This must happen before that ID is reset to -1 a few
                                // steps later.
                                CustomerHandler.instance.customerDetails[CustomerSpawnHandler.instance.placeDetails[k].CustomerID].IsCoinCollected = true;
                                // Zeroing amount and placeID before hiding the coin means a reused
                                // coin object carries no value until it is assigned again.
                                _cv.amount = 0;
                                _cv.placeID = -1;
                                go.SetActive(false);
                                // The coin's first child is hidden as well whenever it is active.
                                if (go.transform.GetChild(0).gameObject.activeSelf) {
                                    go.transform.GetChild(0).gameObject.SetActive(false);
                                }
                                CustomerSpawnHandler.instance.placeDetails[k].CustomerID = -1;
								// This completes the first-earning onboarding step: it hides the
								// message, re-enables the timer, lets the second onboarding
								// customer spawn and turns the dustbin collider back on.
								if (OnBoarding.instance.onBoardingPlaying)
								{
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.firstEarningMsg);
									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.disableTimer = false;
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
									dustbin.GetComponent<BoxCollider>().enabled = true;
									// The customer handler's start time is moved back from now by
									// the time spent before onboarding plus two seconds.
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2;
								}
                                // Stopping after the first matching place means one tap credits
                                // one coin.
                                break;
                            }
                        }
                    }
                }
                // Only SelectAndPut is handled. Under any other input type, a pickup press does
                // nothing apart from the steps after this switch.
                switch (inputType) {
                    case InputType.SelectAndPut:
					
                        // This matches any collider whose name contains "Plate" but not
                        // "PlateChunk".
                        if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk")) {
							
                            if (selectedObject != null && !selectedObject.name .Contains("Item")) {
                                PutSelectedToTarget(hit.collider.transform);
                            }
                            else {
                                // The plate's own renderer is hidden only when its first child
                                // carries a sprite. That child is then passed to
                                // SelectItemFromSlab.
                                if (hit.collider.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                    hit.collider.transform.GetComponent<SpriteRenderer>().enabled = false;
                                }
                                SelectItemFromSlab(hit.collider.transform.GetChild(0));
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("PlateChunk_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)AppliancesName.Plates].upgradeLevel)) {
 
                            ApplianceUpgrade _slabData = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)AppliancesName.SlabMachine];
                            int _maxCapacity = _slabData.capacity[_slabData.upgradeLevel];
                            for (int i = 0; i < _maxCapacity; i++) {
                                if (slab[i].gameObject.activeSelf) {
                                    Transform _platePosition = slab[i].transform;
                                    bool empty = _platePosition.GetComponent<PlateDetails>().isEmpty;
                                    bool unlocked = _platePosition.GetComponent<PlateDetails>().isUnlocked;
                                    if (empty && unlocked) {
                                        _platePosition.GetComponent<PlateDetails>().isEmpty = false;
                                        _platePosition.Find("Item").GetComponent<SpriteRenderer>().enabled = true;
                                        _platePosition.Find("Item").GetComponent<ProductManager>().canPutIngredients = true;
                                        int _index = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)AppliancesName.Plates].upgradeLevel;
                                        // The plate's price is read from the Plates capacity table
                                        // at the current level. For example, level 1 gives
                                        // capacity[1] as the price and plateSprites[1] as the
                                        // sprite.
                                        _platePosition.Find("Item").GetComponent<ProductManager>().productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)AppliancesName.Plates].capacity[_index];
                                        _platePosition.Find("Item").GetComponent<SpriteRenderer>().sprite = plateSprites[_index];
                                        SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_PLATE_DROP);
                                        // Only one plate is placed per tap. With no free slab
                                        // position, nothing changes and no sound plays.
                                        break;
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("BokChoy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Bokchoy].upgradeLevel) ||
                            hit.collider.gameObject.name.Equals("SoyGravy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Sogravy].upgradeLevel) ||
    						hit.collider.gameObject.name.Equals("Noodles_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Noodles].upgradeLevel)) {

                            if (hit.collider.gameObject.name.Equals("BokChoy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Bokchoy].upgradeLevel)) {
                                if (selectedObject == null) {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    // The held add-on is a fresh copy of the prefab for the
                                    // current level, spawned at the prefab's position; the prefab
                                    // itself is not moved.
                                    selectedObject = Instantiate(bokChoy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Bokchoy].upgradeLevel], bokChoy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Bokchoy].upgradeLevel].transform.position, Quaternion.identity);
                                    // scaleX and scaleY keep the held object's scale so it can be
                                    // restored before destruction, as the Customer branch does.
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
                                }
                            }
                            else if (hit.collider.gameObject.name.Equals("SoyGravy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Sogravy].upgradeLevel)) {
                                if (selectedObject == null) {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(soyGravy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Sogravy].upgradeLevel], soyGravy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Sogravy].upgradeLevel].transform.position, Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                                }
                            }
		                    else if (hit.collider.gameObject.name.Equals("Noodles_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Noodles].upgradeLevel)) {
                                if (selectedObject == null) {
				                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
				                    moved = false;
				                    selectedObject = Instantiate(noodles[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Noodles].upgradeLevel], noodles[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Noodles].upgradeLevel].transform.position, Quaternion.identity);
				                    scaleX = selectedObject.transform.localScale.x;
				                    scaleY = selectedObject.transform.localScale.y;
				                    SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Tofu")) {
                            if (selectedObject == null) {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                itemPos = hit.collider.transform.position;
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                // The object jumps to the pointer at depth scaleOffset, because
                                // ScreenToWorldPoint treats the z of the screen point as the
                                // distance from the camera.
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                // The (bool) cast uses Unity's object-to-bool conversion, which is
                                // true only when the parent has a FryingPanDetails. That pan is
                                // then flagged as having its ingredient in hand.
                                if (selectedObject.transform.parent != null && (bool) hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Fish")) {
                            if (selectedObject == null) {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                itemPos = hit.collider.transform.position;
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                if (selectedObject.transform.parent != null && (bool) hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
	                    else if (hit.collider.gameObject.name.Equals("Steak")) {
	                        if (selectedObject == null) {
	                            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
	                            moved = false;
	                            itemPos = hit.collider.transform.position;
	                            selectedObject = hit.collider.gameObject;
	                            scaleX = hit.collider.transform.localScale.x;
	                            scaleY = hit.collider.transform.localScale.y;
	                            selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
	                            if (selectedObject.transform.parent != null && (bool) hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
	                                hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
	                            }
	                            SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
	                        }
	                    }
	                    else if (hit.collider.gameObject.name.Equals("BokChoy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Bokchoy].upgradeLevel)) {
	                        if (!OnBoarding.instance.onBoardingPlaying) {
	                            if (selectedObject == null) {
	                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
	                                moved = false;
	                                selectedObject = Instantiate(bokChoy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Bokchoy].upgradeLevel], bokChoy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientName.Bokchoy].upgradeLevel].transform.position, Quaternion.identity);
	                                scaleX = selectedObject.transform.localScale.x;
	                                scaleY = selectedObject.transform.localScale.y;
	                            }
	                        }
	                    }
                        else if (hit.collider.gameObject.name.Equals("SoyGravy_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Sogravy].upgradeLevel)) {
                            if (!OnBoarding.instance.onBoardingPlaying) {
                                if (selectedObject == null) {
                                    mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                    moved = false;
                                    selectedObject = Instantiate(soyGravy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Sogravy].upgradeLevel], soyGravy[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int) IngredientName.Sogravy].upgradeLevel].transform.position, Quaternion.identity);
                                    scaleX = selectedObject.transform.localScale.x;
                                    scaleY = selectedObject.transform.localScale.y;
                                }
                            }
                        }
	                    else if ( hit.collider.gameObject.name.Equals ( "Noodles_" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Noodles ].upgradeLevel ) ) {
	                        if ( !OnBoarding.instance.onBoardingPlaying ) {
	                            if ( selectedObject == null ) {
	                                mousePositionPressed = new Vector3 ( Input.mousePosition.x, Input.mousePosition.y, scaleOffset );
	                                moved = false;
	                                selectedObject = Instantiate ( noodles [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Noodles ].upgradeLevel ] , noodles [ UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Noodles ].upgradeLevel ].transform.position , Quaternion.identity );
	                                scaleX = selectedObject.transform.localScale.x;
	                                scaleY = selectedObject.transform.localScale.y;
	                            }
	                        }
	                    }
                    	else if (hit.collider.gameObject.name.Contains("Tofu_Burnt")) {
                            if (selectedObject == null) {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                itemPos = hit.collider.transform.position;
                                if ((bool) hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Fish_Burnt")) {
                            if (selectedObject == null) {
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                selectedObject = hit.collider.gameObject;
                                scaleX = hit.collider.transform.localScale.x;
                                scaleY = hit.collider.transform.localScale.y;
                                itemPos = hit.collider.transform.position;
                                if ((bool) hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
                                    hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
                                }
                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
                            }
                        }
	                    else if (hit.collider.gameObject.name.Contains("Steak_Burnt")) {
	                        if (selectedObject == null) {
	                            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
	                            selectedObject = hit.collider.gameObject;
	                            scaleX = hit.collider.transform.localScale.x;
	                            scaleY = hit.collider.transform.localScale.y;
	                            itemPos = hit.collider.transform.position;
								if ((bool)hit.collider.transform.parent.GetComponent<FryingPanDetails>()) {
									hit.collider.transform.parent.GetComponent<FryingPanDetails>().isIngredientInHand = true;
								}
								SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_ADD_ON);
	                        }
	                    }
                        else if (hit.collider.gameObject.name.Contains("DustBin")) {
                            HandleDustBin();
                        }
                        else if (hit.collider.gameObject.name.Equals("Main Beverage")) {
                            if (selectedObject == null) {
                                Transform _mainBeverageBlank = hit.collider.transform;
                                mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                moved = false;
                                selectedObject = Instantiate(_mainBeverageBlank.gameObject, _mainBeverageBlank.position, Quaternion.identity);
                                // Scale is recorded before the copy is shrunk to 0.5, so a restore
                                // puts it back at the source's scale.
                                scaleX = selectedObject.transform.localScale.x;
                                scaleY = selectedObject.transform.localScale.y;
                                selectedObject.name = "Main Beverage";
                                selectedObject.transform.localScale = new Vector3(0.5f, 0.5f, selectedObject.transform.localScale.z);
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                isItemSelected = true;
                                itemSelected = _mainBeverageBlank.gameObject;
                                itemSelected.transform.position = _mainBeverageBlank.position;
                                itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                if (_mainBeverageBlank.transform.parent != null) {
                                    // While the beverage is out, the parent's third child is
                                    // hidden, along with a child named "Shadow" when one exists.
                                    _mainBeverageBlank.transform.parent.GetChild(2).gameObject.SetActive(false);
                                    if (_mainBeverageBlank.transform.parent.Find("Shadow") != null) {
                                        _mainBeverageBlank.transform.parent.Find("Shadow").gameObject.SetActive(false);
                                    }
                                }
                                isItemSelected = true;
                                // canMatchWithCustomers lets the next tap on a customer run
                                // CheckProduct with itemSelected.
                                canMatchWithCustomers = true;
                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_SELECT);
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Side Beverage1")) {
                            if (selectedObject == null) {
                                // The IcedTea component sits on the tapped object's grandparent.
                                // Index 0 addresses this dispenser's entries in icedTeaDispencer
                                // and isFilling.
                                var _icedTeaData = hit.collider.transform.parent.parent.GetComponent<IcedTea>();
                                // A tap on dispenser 0 has three outcomes. If it is not busy,
                                // StartNow(0) starts it. If it is busy and no longer filling, the
                                // drink can be picked up. If it is still filling, the tap is
                                // ignored.
                                if (!_icedTeaData.icedTeaDispencer[0].isBusy) {
									_icedTeaData.StartNow(0);
                                }
                                else if (!_icedTeaData.isFilling[0]) {
                                    // During onboarding, the drink can only be taken at the
                                    // lemon-tea-ready step.
                                    if (!OnBoarding.instance.onBoardingPlaying || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.lemonTeaReadyToServe)
                                    {
                                        Transform _sideBeverageBlank = hit.collider.transform;
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(_sideBeverageBlank.gameObject, _sideBeverageBlank.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        selectedObject.name = "Side Beverage1";
                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                        isItemSelected = true;
                                        itemSelected = _sideBeverageBlank.gameObject;
                                        itemSelected.transform.position = _sideBeverageBlank.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                        isItemSelected = true;
                                        canMatchWithCustomers = true;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Equals("Side Beverage2")) {
                            // Unlike the first dispenser, the second cannot be used at all while
                            // onboarding runs, not even to start filling.
                            if (!OnBoarding.instance.onBoardingPlaying) {
                                if (selectedObject == null) {
                                    var _icedTeaData = hit.collider.transform.parent.parent.GetComponent<IcedTea>();
                                    if (!_icedTeaData.icedTeaDispencer[1].isBusy) {
                                        _icedTeaData.StartNow(1);
                                    } 
                                    else if (!_icedTeaData.isFilling[1]) {
                                        Transform _sideBeverageBlank = hit.collider.transform;
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(_sideBeverageBlank.gameObject, _sideBeverageBlank.position, Quaternion.identity);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        selectedObject.name = "Side Beverage2";
                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                        isItemSelected = true;
                                        itemSelected = _sideBeverageBlank.gameObject;
                                        itemSelected.transform.position = _sideBeverageBlank.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                        isItemSelected = true;
                                        canMatchWithCustomers = true;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
                                    }
                                }
                            }
                        }
                        else if (hit.collider.gameObject.name.Contains("Appetizer") && !hit.collider.gameObject.name.Contains("Raw")) {
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.garlicBreadReadyMsg || !OnBoarding.instance.onBoardingPlaying) {
                                    if (selectedObject == null) {
                                        Transform _appetizerBlank = hit.collider.transform;
                                        mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                                        moved = false;
                                        selectedObject = Instantiate(_appetizerBlank.gameObject, _appetizerBlank.position, Quaternion.identity);
                                        // Here the scale is set to 0.8 before it is recorded, so a
                                        // restore keeps the copy at 0.8 rather than at the
                                        // source's scale.
                                        selectedObject.transform.localScale = new Vector3(0.8f, 0.8f, selectedObject.transform.localScale.z);
                                        scaleX = selectedObject.transform.localScale.x;
                                        scaleY = selectedObject.transform.localScale.y;
                                        selectedObject.name = "Appetizer";
                                        selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
                                        isItemSelected = true;
                                        itemSelected = _appetizerBlank.gameObject;
                                        itemSelected.transform.position = _appetizerBlank.position;
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = false;
                                        // The appetizer's parent renderer is hidden along with the
                                        // source appetizer.
                                        itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
                                        isItemSelected = true;
                                        canMatchWithCustomers = true;
                                        SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_DUMPLING_VESSEL_PICK);
                                        // When onboarding has its first appetizer order, picking
                                        // one up swaps the ready message for the drop message.
                                        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime) {
                                            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.garlicBreadReadyMsg);
                                            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dropGarlicBreadMsg);
                                        }
                                    }
                                }
                        }
                        else if (hit.collider.gameObject.name.Contains("Customer")) {
                            if (isItemSelected) {
                                Transform _placePosition = hit.collider.transform;
                                if (canMatchWithCustomers) {
                                    CheckProduct(_placePosition, itemSelected.transform);
                                }
                                canMatchWithCustomers = false;
                                // If matched is still false, the source item is shown again, and
                                // the held copy is restored to its recorded scale and destroyed.
                                // scaleX and scaleY are then zeroed and doScale is set. matched is
                                // cleared afterwards, ready for the next delivery.
                                if (!matched) {
                                    if (isItemSelected) {
                                        itemSelected.SetActive(true);
                                        itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                        itemSelected = null;
                                    }
                                    isItemSelected = false;
                                    if (selectedObject != null) {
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
	                    else if (hit.collider.gameObject.name.Equals("Appetizer_Raw")) {
	                        PotatoWedgesManager.instance.StartNow();
	                    }
                        else if (hit.collider.gameObject.name.Equals("SpecialItem Parent")) {
	                        // Nothing is taken when Global.AsianPuddingCount is zero.
	                        if (selectedObject == null && Global.AsianPuddingCount != 0) {
						 		// Pieces are taken from the lowest child index upward as the count
						 		// falls. With 4 children and 4 left, index 0 is taken; with 1
						 		// left, index 3. A count larger than childCount clamps to 0.
						 		int _indexCount = hit.collider.transform.childCount-Global.AsianPuddingCount;  
	                            if (_indexCount < 0) {
	                                _indexCount = 0;
	                            }
	                            Transform _specialItemBlank = hit.collider.transform.GetChild(_indexCount);
	                            mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
	                            moved = false;
	                            selectedObject = Instantiate(_specialItemBlank.gameObject, _specialItemBlank.position, Quaternion.identity);
	                            scaleX = selectedObject.transform.localScale.x;
	                            scaleY = selectedObject.transform.localScale.y;
	                            selectedObject.name = "SpecialItem2";
	                            // The source piece is stored on SpecialItem2.instance as the
	                            // selected piece.
	                            SpecialItem2.instance.selectedPeace = _specialItemBlank;
	                            selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionPressed);
	                            SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
	                            // Scale is set to 1 after it is recorded, so a restore uses the
	                            // source piece's scale.
	                            selectedObject.transform.localScale = new Vector3(1f, 1f, selectedObject.transform.localScale.z);
	                            isItemSelected = true;
	                            itemSelected = _specialItemBlank.gameObject;
	                            itemSelected.transform.position = _specialItemBlank.position;
	                            itemSelected.GetComponent<SpriteRenderer>().enabled = false;
	                            // The shadow under the taken piece is hidden, and the next shadow
	                            // is shown when the array has a next entry.
	                            SpecialItem2.instance.shadowObj[_indexCount].gameObject.SetActive(false);
	                            if (_indexCount < SpecialItem2.instance.shadowObj.Length - 1) {
	                                SpecialItem2.instance.shadowObj[_indexCount + 1].gameObject.SetActive(true);
	                            }
                                isItemSelected = true;
                                canMatchWithCustomers = true;
                            }
                        }

						else if (selectedObject != null) {
							if ( selectedObject.name.Equals ( "Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Fish ].upgradeLevel ) || selectedObject.name.Equals ( "Ingredient1_Burn" + UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Fish ].upgradeLevel ) ) {

							} else {
								if ( isItemSelected ) {
									isItemSelected = false;
									canMatchWithCustomers = false;
									itemSelected.SetActive ( true );
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
									itemSelected = null;
								}

								selectedObject.transform.localScale = new Vector3 ( scaleX , scaleY , selectedObject.transform.localScale.z );
								Destroy ( selectedObject );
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
        // This runs whether or not this press picked anything up, so an object already in hand is
        // refreshed too.
        if (selectedObject != null) {
            // Dishes carrying a ProductManager get the delivery sprite for their spriteName's
            // product ID. A spriteName missing from productIDsDictionary keeps its sprite and
            // scale.
            if (selectedObject.GetComponent<ProductManager>()) {
                string _spriteName = selectedObject.GetComponent<ProductManager>().spriteName;
                if (productIDsDictionary.ContainsKey(_spriteName)) {
                    int _index = productIDsDictionary[_spriteName];
					// IDs below 8 pick their sprite set by the Tofu and Bokchoy levels; other IDs
					// use the Sogravy and BokchoyAndNoodles levels. For example, ID 3 uses the row
					// at the Tofu level, the combination at the Bokchoy level, and sprite 3.
					if ( _index < 8 ) {
						selectedObject.GetComponent<SpriteRenderer> ().sprite = mainDishDeliverySprite [ UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Tofu ].upgradeLevel ].mainDishDeliveryDishCombinations [ UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Bokchoy ].upgradeLevel ].sprite [ _index ];
					} else {
						selectedObject.GetComponent<SpriteRenderer> ().sprite = mainDishDeliverySprite [ UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.Sogravy ].upgradeLevel ].mainDishDeliveryDishCombinations [ UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ ( int ) IngredientName.BokchoyAndNoodles ].upgradeLevel ].sprite [ _index ];
					}
					// Held dishes are drawn at 0.75 scale. This value is not recorded in scaleX or
					// scaleY.
					selectedObject.transform.localScale = new Vector3 ( 0.75f , 0.75f , selectedObject.transform.localScale.z );
                }
            }
            else {
                // Other held objects are matched by the names given to them at pickup, and each
                // gets the delivery sprite for its product's current upgrade level. Any other
                // name, such as a cooked or burnt item, keeps its sprite.
                switch (selectedObject.name) {

                    case "Main Beverage":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = greenTeaDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[(int)ProductName.GreenTea].upgradeLevel];
                        break;
                    case "SpecialItem2":
						selectedObject.GetComponent<SpriteRenderer> ().sprite = puddingDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[(int)ProductName.Pudding].upgradeLevel];               
                        break;
                    case "Appetizer":
                        selectedObject.GetComponent<SpriteRenderer>().sprite = dumplingDelivarySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[(int)ProductName.Potstickers].upgradeLevel];             
                        break;
                }
            }

		    // The held object draws at sorting order 14. When it is named "Item" or "Item(Clone)",
		    // each active child gets a higher order by name: "T", "F" and "S" at 18, "B" at 17,
		    // and "Sg" and "N" at 16. An active child with any other name keeps the last value set
		    // in that pass, starting from 16.
		    if (selectedObject.GetComponent<SpriteRenderer> ()) {
		        selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
		        for (int i = 0; i < selectedObject.transform.childCount; i++) {
		            if (selectedObject.transform.name.Equals ("Item") || selectedObject.transform.name.Equals ("Item(Clone)")){
		                int _index = 16;
		                for (int k = 0; k < selectedObject.transform.childCount; k++) {
		                    if (selectedObject.transform.GetChild (k).gameObject.activeSelf) {
		                        switch (selectedObject.transform.GetChild (k).name) {
		                        case "T":
		                            _index = 18;
		                            break;
		                        case "F":
		                            _index = 18;
		                            break;
		                        case "S":
		                            _index = 18;
		                            break;
		                        case "B":
		                            _index = 17;
		                            break;
		                        case "Sg":
		                            _index = 16;
		                            break;
		                        case "N":
		                            _index = 16;
		                            break;
		                        }
		                        selectedObject.transform.GetChild (k).GetComponent<SpriteRenderer> ().sortingOrder = _index;
		                    }
		                }
		            }
		        }
		    }
        }

        // This is set true on every press that gets past the early returns.
        wrongDelivery = true;
        if (selectedObject != null) {
            // destinationPos records where the held object sits at the moment of this press.
            destinationPos = selectedObject.transform.position;
            if (selectedObject.GetComponent<SpriteRenderer>()) {
                selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
            }
        }
        // This is called at the end of every press that gets past the early returns.
        DisablePlateParticle();
    }
}
