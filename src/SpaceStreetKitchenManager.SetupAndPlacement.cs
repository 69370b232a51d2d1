/*
 * Prepares the kitchen for the level being played and handles picking up and dropping items on it.
 * Start marks items unlocked by level number and updates Global flags and counters, sizes the food
 * warmer and appetizer plates from appliance upgrade capacities, then swaps slab ingredient
 * sprites to their upgrade level. SelectItemFromSlab clones a slab item into selectedObject, hides
 * the original and raises sorting orders so the copy draws on top. PutSelectedToTarget then places
 * selectedObject on a plate and clears it, or raises shouldMove or checkWithPlate for other code
 * to act on. ResetProgress empties slabs, selection, customers, pans and dispensers; all these
 * share selectedObject, scaleX/scaleY and doScale.
 */
using UnityEngine;

using UnityEngine.UI;

using System.Linq;

using DG.Tweening;


public partial class SpaceStreetKitchenManager : MonoBehaviour
{

	void Awake ()
	{
		// Stored in Awake so other components can reach this manager through the static field
		// before any Start runs; if several instances exist, the last one to wake wins.
		instance = this;
	}

	/// <summary>
	/// Unlocks what the level being played has reached (which also opens the food warmer slots and
	/// appetizer plates), then picks the slab item sprites by upgrade level.
	/// </summary>
	void Start ()
	{
		CheckForItemUnlocking (Global.levelNumber);
		ChangeItemSpriteAccordingToUpgradeLevel ();
	}

	/**
	 * Col PickUp-2
	 * Change the item sprite according to it's upgradation 
	 *
	 */
	void ChangeItemSpriteAccordingToUpgradeLevel ()
	{
		/**
		 * Col PickUp-3
		 * Will get items from each slab and will upgrade it's sprites
		 */
		for (int i=0;i<slab.Length;i++) {
			// Each slab needs a child named "Item"; otherwise Find returns null and the childCount
			// read below throws.
			Transform item = slab [i].Find ("Item");
			int upgradeIndex = 0;
			IngredientUpgrade ev;
			//upgrade time
			for (int j = 0; j < item.childCount; j++) {
				
				// Each child needs an IngredientDetails. The IDs 108 to 113 map to ingredient
				// upgrade slots 0 to 5, that is ID minus 108 (for example 112 gives slot 4). Any
				// other ID keeps its sprite.
				switch (item.GetChild (j).GetComponent<IngredientDetails> ().ID) {
				case 108:
					upgradeIndex = 0;
					ev = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [upgradeIndex];
					// The upgrade level indexes the sprite array directly, so level 2 picks the
					// third sprite; each array needs at least upgradeLevel + 1 entries.
					item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = starSteakSprites [ev.upgradeLevel];
					break;
				case 109:
					upgradeIndex = 1;
					ev = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [upgradeIndex];
					item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = GrilledSpaceCrabSprites [ev.upgradeLevel];
					break;
				case 110:
					upgradeIndex = 2;
					ev = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [upgradeIndex];
					item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = astroBurritoSprites [ev.upgradeLevel];
					break;
				case 112:
					upgradeIndex = 4;
					ev = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [upgradeIndex];
					item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = spaceSaladSprites [ev.upgradeLevel];
					break;
				case 111:
					upgradeIndex = 3;
					ev = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [upgradeIndex];
					item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = ranceSauceSprites [ev.upgradeLevel];
					break;
				case 113:
					upgradeIndex = 5;
					ev = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [upgradeIndex];
					item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = whiteRiceWithChopStickSprites [ev.upgradeLevel];
					break;
				}
			}
		}
	}

	/**
	 * Col UnlockTool-4
	 * After unlocks, items will be unlocked,items will be increased
	 */
	public void CheckForItemUnlocking (int levelNo)
	{
		// Each item unlocks once levelNo reaches its unlockLevel. Checking the flag for 0 first
		// means the total goes up only once. For example, with unlockLevel 5, calling at level 5
		// and again at level 6 adds 2 in total, not 4.
		if (levelNo >= UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].unlockLevel) {
			if (Global.SpaceKababUnlocked == 0) {
				Global.SpaceKababUnlocked = 1;
				Global.totalNumberOfItemsUnlocked += 2;
			}
		}

		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].unlockLevel) {

			if (Global.GrilledSpaceCrabUnlocked == 0) {
				Global.GrilledSpaceCrabUnlocked = 1;
				Global.totalNumberOfItemsUnlocked += 2;
			}
		}

		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].unlockLevel) {
			if (Global.AstroBurritoUnlocked == 0) {
				Global.AstroBurritoUnlocked = 1;
				Global.totalNumberOfItemsUnlocked += 2;
			}
		}
		// White rice adds only 1 to the unlocked total, while kabab, crab and burrito each add 2.
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].unlockLevel) {
			if (Global.WhiteRiceWithChopStickUnlocked == 0) {
				Global.WhiteRiceWithChopStickUnlocked = 1;
				Global.totalNumberOfItemsUnlocked += 1;
			}
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].unlockLevel) {
			if (Global.TessaractChurrosUnlocked == 0) {
				Global.TessaractChurrosUnlocked = 1;
				Global.totalNumberOfItemsUnlocked += 1;
			}
		}
		// The churros tray shows only when churros are unlocked and at least one is counted;
		// otherwise it is hidden on every call.
		if (Global.TessaractChurrosUnlocked != 0 && Global.TessaractChurrosCount > 0)
			tessaractChurrosTray.enabled = true;
		else
			tessaractChurrosTray.enabled = false;

		int capacityOfFoodWarmer;
		var applianceUpgrade = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [4];
		// Capacity comes from appliance slot 4 at its current upgrade level. For example, with
		// capacity {2,3,4} and level 1, storage[0..2] are shown; slots beyond capacity are not
		// hidden here.
		capacityOfFoodWarmer = applianceUpgrade.capacity [applianceUpgrade.upgradeLevel];

		for (int i = 0; i < capacityOfFoodWarmer; i++) {
			storage [i].gameObject.SetActive (true);
		}

		// The sprite is indexed by capacity minus one, so capacity must be at least 1 and
		// foodWarmerSprites needs that many entries.
		foodWarmerSpriteRendrer.sprite = foodWarmerSprites [capacityOfFoodWarmer - 1];
		if (Global.SpaceKababUnlocked != 0) {

			stewPot.SetActive (true);
			appetizerRaw [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].upgradeLevel].SetActive (true);
			int upgradeLevelNoOfPlate = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [7].upgradeLevel;
			// The variable is reused here to hold the appetizer plate capacity from appliance slot
			// 7, not the warmer capacity.
			capacityOfFoodWarmer = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [7].capacity [upgradeLevelNoOfPlate];

			// Every plate is first shown dimmed, at alpha 100 of 255, with its first child active.
			// The loop below then brightens the first capacity plates and hides their first child.
			// For example, with 4 plates and capacity 2, plates 0 and 1 end at full alpha and
			// plates 2 and 3 stay dimmed.
			for (int i = 0; i < appetizerPlates.Length; i++) {
				appetizerPlates [i].SetActive (true);
				appetizerPlates [i].GetComponent<SpriteRenderer> ().enabled = true;
				appetizerPlates [i].GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 100);

				appetizerPlates [i].transform.GetChild (0).gameObject.SetActive (true);
			}

			for (int i = 0; i < capacityOfFoodWarmer; i++) {
				appetizerPlates [i].GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
				appetizerPlates [i].transform.GetChild (0).gameObject.SetActive (false);
			}
		}
	}

	void SelectItemFromSlab (Transform itemSelected)
	{

		// A new pick only starts when nothing is held; further presses while dragging are ignored.
		if (selectedObject == null) {

			// The press position is recorded with z set to scaleOffset, the depth used when this
			// screen point is converted later.
			mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);

			moved = false;
			// The drag works on a clone. The slab's own object is hidden below and stored in
			// itemSelected so it can be restored.
			selectedObject=Instantiate(itemSelected.gameObject);
			SpriteRenderer spriteSelected=selectedObject.GetComponent<SpriteRenderer>();



			scaleX=selectedObject.transform.localScale.x;
			scaleY=selectedObject.transform.localScale.y;
			selectedObject.transform.position = itemSelected.position;
			scaleX = itemSelected.localScale.x;
			scaleY = itemSelected.localScale.y;
			this.itemSelected = itemSelected.gameObject;
			this.itemSelected.transform.position = itemSelected.position;
			this.itemSelected.SetActive(false);
			isItemSelected = true;

			canMatchWithCustomers = true;


			// Only objects with a sprite count as plates. They play the pick-up sound, set the
			// flag for the put-down sound and draw at order 14, above the slab.
			if (selectedObject.GetComponent<SpriteRenderer> ().sprite != null) {
				playPlatePutDownSound = true;
				SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;

				for (int i = 0; i < selectedObject.transform.childCount; i++) {
					// Instantiate adds "(Clone)" to the name, so both spellings are checked to
					// catch a cloned slab item.
					if (selectedObject.transform.name.Equals ("Item") || selectedObject.transform.name.Equals ("Item(Clone)")) {
						int sortingOrderTemp = 16;
						for (int j = 0; j < selectedObject.transform.childCount; j++) {
							if (selectedObject.transform.GetChild (j).gameObject.activeSelf) {
								// Each active child gets a sorting order from its name, between 15
								// and 19, so the ingredients stack in a fixed order above the
								// plate. A name not listed keeps the value left by the previous
								// child, starting at 16.
								switch (selectedObject.transform.GetChild (j).name) {
								case "Ss":
									sortingOrderTemp = 17;
									break;
								case "Gsc":
									sortingOrderTemp = 19;
									break;
								case "Ab":
									sortingOrderTemp = 19;
									break;
								case "Rs":
									sortingOrderTemp = 16;
									break;
								case "Sal":
									sortingOrderTemp = 15;
									break;
								case "Wr":
									sortingOrderTemp = 18;
									break;
								}

								selectedObject.transform.GetChild (j).GetComponent<SpriteRenderer> ().sortingOrder = sortingOrderTemp;
							}
						}
					}
				}
			}
		}
	}

	public void ResetProgress ()
	{
		for (int i = 0; i < slab.Length; i++) {
			// An empty sprite and a productID of -1 mark the slab's product as empty.
			slab [i].GetChild (0).GetComponent<SpriteRenderer> ().sprite = null;
			ProductManager par = slab [i].GetChild (0).GetComponent<ProductManager> ();

			par.productID = -1;
			par.productPrice = 0;
			par.XP = 0;
			par.spriteName = string.Empty;
			// Entries are removed from the end so the remaining indexes do not shift during the
			// loop.
			for (int j = par.ingredientIDs.Count - 1; j >= 0; j--) {
				par.ingredientIDs.RemoveAt (j);
			}
			par.ingredientContains = null;
			slab [i].transform.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);;
		}

		isItemSelected = false;
		itemSelected = null;
		if (selectedObject != null) {
			// The stored scale is put back on the held clone before it is destroyed. The selection
			// fields are then cleared, so no later call sees a held object.
			selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy (selectedObject, 0f);
		}
		scaleX = 0f;
		scaleY = 0f;
		doScale = true;
		selectedObject = null;

		// -1 means no slab is selected.
		selectedSlab = -1;

		for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++) {
			CustomerHandler.instance.Customers [i].gameObject.SetActive (false);
		}

		for (int i = 0; i < slab.Length; i++) {
			slab [i].GetChild (0).gameObject.SetActive (false);
		}

		for (int i = 0; i < fryingPan.Length; i++) {
			fryingPan [i].GetChild (0).gameObject.SetActive (false);
		}

		DisableAllParticles ();

		// Only plates within the current plate capacity have their second child's sprite cleared.
		if (Global.SpaceKababUnlocked == 1) {
			appetizerRaw [UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].upgradeLevel].SetActive (true);
			int upgradeLevelNoOfPlate = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [7].upgradeLevel;
			int capacityOfPlate = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [7].capacity [upgradeLevelNoOfPlate];

			for (int i = 0; i < capacityOfPlate; i++) {
				appetizerPlates [i].transform.GetChild (1).transform.GetComponent<SpriteRenderer> ().sprite = null;
			}
		}
		// colaDrop is indexed with the colaDispencer count, so it needs at least as many entries.
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++) {
			BeverageManager.instance.colaDispencer [i].transform.gameObject.SetActive (false);
			BeverageManager.instance.colaDrop [i].gameObject.SetActive (false);
		}
		// Both customer lists are emptied, which removes the active customers and those kept for
		// totals.
		CustomerHandler.instance.customerDetails.Clear ();
		CustomerHandler.instance.customerDetailsForTotal.Clear ();
	}



	/// <summary>
	/// selectedObject must be non-null, since it is read at once. The target must have a first
	/// child with a ProductManager.
	/// </summary>
	void PutSelectedToTarget (Transform t)
	{

		// A held ingredient is passed to the plate's ProductManager by ID; that call decides
		// whether the plate's matched flag is set.
		if (selectedObject.GetComponent<IngredientDetails> ()) {
			t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForSpaceStreet (selectedObject.GetComponent<IngredientDetails> ().ID);

			int id = selectedObject.GetComponent<IngredientDetails> ().ID;

		}

		if (t.GetChild (0).GetComponent<ProductManager> ().matched) {

			string steakName = "StarSteak";
			string crapeName = "GrilledSpaceCrab";
			string burritoName = "AstroBurrito";


			// The three cooked mains are handled on a matched plate. Burnt versions and other
			// items fall to the branches further down.
			if (selectedObject.name.Equals (crapeName) || selectedObject.name.Equals (steakName) || selectedObject.name.Equals (burritoName)) {
				int id = t.GetComponent<PlateDetails> ().ID;
				// A source with FryingPanDetails on its parent came from a frying pan; otherwise
				// it came from a cooker, handled in the else branch.
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
					if (selectedObject.name.Equals (crapeName)) {
						Transform itemt = t.Find ("Item");
						// The crab is rejected if the plate already holds 108 or 110, the other
						// two mains. Its own ID is not checked because the call above may have
						// just added it. The steak and burrito branches exclude their own IDs the
						// same way.
						if (!itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (110)) {
							selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();

							// On success the pan resets, the dragged object is parked at itemPos
							// without a sprite, and the stored scale is restored before the
							// selection is cleared.
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;

							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;

							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							// The plate's PlateDetails ID chooses which particle the coroutine
							// stops.
							StartCoroutine (StopParticle (id));
						} else {
							// If the plate already holds another main, shouldMove is set and the
							// held item is not consumed here.
							shouldMove = true;

						}
					} else if (selectedObject.name.Equals (steakName)) {

						Transform itemt = t.Find ("Item");
						if (!itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (110) && !itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
							selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();

							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;

							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;

							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));

							// Placing the steak advances the onboarding step to dragging it to a
							// customer, but only while that step is the one playing.
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragStarSteakOnPlate && OnBoarding.instance.onBoardingPlaying) {
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.dragStarSteakOnPlate);
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.dragStarSteakToCustomer);
							}
						} else {
							shouldMove = true;
						}
					} else if (selectedObject.name.Equals (burritoName)) {

						Transform itemt = t.Find ("Item");
						if (!itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
							selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();


							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;

							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;

							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}




					}
				} else {
					if (selectedObject.name.Equals (crapeName)) {

						Transform itemt = t.Find ("Item");
						if (!itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (110)) {
							// A cooker one level up is reset by slot: 1 for crab, 0 for steak and
							// 2 for burrito. Otherwise the source's collider is turned back on and
							// the object is cleared and hidden.
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (1);
							} else {
								selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;

								selectedObject.GetComponent<IngredientDetails> ().ID = -1;
								selectedObject.GetComponent<IngredientDetails> ().price = 0;
								// Renaming means the name checks above no longer match this
								// object, so it cannot be placed again as the same main.
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive (false);


								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							}


							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;

							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}


					} else if (selectedObject.name.Equals (steakName)) {

						Transform itemt = t.Find ("Item");
						if (!itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (110) && !itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (0);
							} else {


								selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;

								selectedObject.GetComponent<IngredientDetails> ().ID = -1;
								selectedObject.GetComponent<IngredientDetails> ().price = 0;
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive (false);


								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							}


							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;

							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}




					} else if (selectedObject.name.Equals (burritoName)) {

						Transform itemt = t.Find ("Item");
						if (!itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (108) && !itemt.GetComponent<ProductManager> ().ingredientIDs.Contains (109)) {
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (2);
							} else {
								selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;

								selectedObject.GetComponent<IngredientDetails> ().ID = -1;
								selectedObject.GetComponent<IngredientDetails> ().price = 0;
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive (false);


								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							}


							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;

							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}




					}
				}
			} else if (selectedObject.name.Equals ("StarSteak_Burnt") || selectedObject.name.Equals ("GrilledSpaceCrab_Burnt") || selectedObject.name.Equals ("AstroBurrito_Burnt")) {
				// Burnt mains are never placed; only shouldMove is set.
				shouldMove = true;
			} else {

				// Any other item on a matched plate is settled through checkWithPlate and
				// resetSelected.
				checkWithPlate = true;

				resetSelected ();
			}

			// matched is cleared after every decision, so the next drop is judged afresh.
			t.GetChild (0).GetComponent<ProductManager> ().matched = false;






		} else if (selectedObject.name.Equals ("StarSteak_Burnt") || selectedObject.name.Equals ("GrilledSpaceCrab_Burnt") || selectedObject.name.Equals ("AstroBurrito_Burnt")) {
			// Burnt mains on an unmatched plate are handled the same way, with only shouldMove
			// set.
			shouldMove = true;
		} else {
			// Every other unmatched drop is passed on through checkWithPlate and released by
			// resetSelected.
			checkWithPlate = true;
			resetSelected ();
		}
	}


}
