/*
 * Sets up the breakfast kitchen from the current level and upgrade data, and moves held items
 * between the slabs, pans and plates. Start writes unlock flags and counts into Global, then shows
 * storage slots, the food warmer, the stew pot and appetizer plates by the current city's upgrade
 * levels in UpgradeManager, then gives slab items sprites by ingredient upgrade level.
 * SelectItemFromSlab clones a slab item into selectedObject and hides the original.
 * PutSelectedToTarget drops it onto a plate and clears its source pan or cooker when the plate
 * accepts it. ResetProgress returns slabs, selection, customers, pans and dispensers to empty,
 * using the selection fields that the other methods share.
 */
using UnityEngine;

public partial class BreakfastKitchenManager : MonoBehaviour {

	/// <summary>
	/// Awake runs before Start, so the static instance is assigned before this object's Start and
	/// its unlock checks run.
	/// </summary>
	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Unlocks what the level being played has reached (which also opens the food warmer slots and
	/// appetizer plates), then picks the slab item sprites by upgrade level.
	/// </summary>
	void Start(){
		CheckForItemUnlocking (Global.levelNumber);
		ChangeItemSpriteAccordingToUpgradeLevel ();
	}

	/// <summary>
	/// For each slab, walks the children of its "Item" object and maps IngredientDetails.ID 51 to
	/// 56 onto ingredient upgrade index 0 to 5 for the current city. That upgrade's upgradeLevel
	/// then picks the sprite from the matching array. For example, a child with ID 54 reads
	/// ingredientUpgrade[3]; at level 2 it gets baconSprites[2]. Children with any other ID keep
	/// their sprite. Every child needs IngredientDetails and a SpriteRenderer, and each upgrade
	/// level must be a valid index into its sprite array.
	/// </summary>
	public void ChangeItemSpriteAccordingToUpgradeLevel(){
		for (int i = 0; i < slab.Length; i++) {
			// Each slab must have a child named "Item", since Find returns null otherwise and the
			// loop reads childCount from it.
			var item = slab [i].Find ("Item");
			int ingredientID=0;
			IngredientUpgrade ingredientUpgrades;
			for (int j = 0; j < item.childCount; j++) {
				switch (item.GetChild(j).GetComponent<IngredientDetails>().ID){
					case 51:
						ingredientID = 0;
						ingredientUpgrades = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [ingredientID];
						item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = breakfastEggSprites [ingredientUpgrades.upgradeLevel];
						break;
					case 52:
						ingredientID = 1;
						ingredientUpgrades = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [ingredientID];
						item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = friedTomatoeskSprites [ingredientUpgrades.upgradeLevel];
						break;
					case 53:
						ingredientID = 2;
						ingredientUpgrades = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [ingredientID];
						item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = toastSprites [ingredientUpgrades.upgradeLevel];
						break;
					case 54:
						ingredientID = 3;
						ingredientUpgrades = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [ingredientID];
						item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = baconSprites [ingredientUpgrades.upgradeLevel];
						break;
					case 55:
						ingredientID = 4;
						ingredientUpgrades = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [ingredientID];
						item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = sausageSprites [ingredientUpgrades.upgradeLevel];
						break;
					case 56:
						ingredientID = 5;
						ingredientUpgrades = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade [ingredientID];
						item.GetChild (j).GetComponent<SpriteRenderer> ().sprite = bakedBeansSprites [ingredientUpgrades.upgradeLevel];
						break;
				}
			}
		}
	}

	/// <summary>
	/// Each unlock fires only when levelNo has reached the upgrade's unlockLevel and its Global
	/// flag is still 0. Calling this again for the same level does not add to
	/// totalNumberOfItemsUnlocked a second time. Pancake uses productUpgrade[1] and adds 2;
	/// sausage, bacon and baked beans use ingredientUpgrade[4], [3] and [5] and add 1 each.
	/// </summary>
	public void CheckForItemUnlocking(int levelNo){
		var cityID = Global.cityID;
		if (levelNo >= UpgradeManager.productUpgradePerCity [cityID].productUpgrade [1].unlockLevel && Global.PancakeUnlocked == 0) {
			Global.PancakeUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [cityID].ingredientUpgrade [4].unlockLevel && Global.SausageUnlocked == 0) {
			Global.SausageUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 1;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [cityID].ingredientUpgrade [3].unlockLevel && Global.BaconUnlocked == 0) {
			Global.BaconUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 1;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [cityID].ingredientUpgrade [5].unlockLevel && Global.BakedBeanUnlocked == 0) {
			Global.BakedBeanUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 1;
		}

		//Same as pancake unlocking !
		if (levelNo >= UpgradeManager.productUpgradePerCity [cityID].productUpgrade [0].unlockLevel && Global.BreakfastDanishPastryUnlock == 0) {
			Global.BreakfastDanishPastryUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 1;
			// The Danish pastry stock is filled to maxCountDanishPastry only on the call that
			// first unlocks it.
			Global.BreakfastDanishPastryCount = UpgradeManager.maxCountDanishPastry;
		}
			
		// Rechecked on every call, so the tray is hidden again once the stock count reaches 0,
		// even while the pastry stays unlocked.
		if (Global.BreakfastDanishPastryUnlock != 0 && Global.BreakfastDanishPastryCount > 0) {
			danishPastryTray.enabled = true;
		}else {
			danishPastryTray.enabled = false;
		}

		// The number of storage slots is capacity[upgradeLevel]. For example, level 1 with
		// capacity {2,3,4} gives 3, which turns on storage[0..2] and uses foodWarmerSprites[2].
		// Slots past the capacity are not turned off here, and the capacity must be at least 1
		// because the sprite index is s_capacity-1.
		ApplianceUpgrade storageUpgrade = UpgradeManager.applianceUpgradePerCity [cityID].applianceUpgrade [4];// 4 means storage
		int s_upLvl = storageUpgrade.upgradeLevel;
		int s_capacity = storageUpgrade.capacity [s_upLvl];

		for (int j = 0; j < s_capacity; j++) {
			storage [j].gameObject.SetActive (true);
		}

		//set food warmer sprite
		foodWarmerSpriteRendrer.sprite = foodWarmerSprites[s_capacity-1];

		// Appetizer setup depends on the pancake flag, so before that unlock the stew pot, raw
		// appetizer and plates keep their scene state.
		if (Global.PancakeUnlocked != 0) {
			//Unlock appetizer items
			stewPot.SetActive (true);
			// Only the raw appetizer object for the product's current upgrade level is turned on.
			int id = UpgradeManager.productUpgradePerCity [cityID].productUpgrade [1].upgradeLevel;
			appetizerRaw [id].SetActive (true);

			int pAID = UpgradeManager.applianceUpgradePerCity [cityID].applianceUpgrade [6].upgradeLevel; // 6 means platform upgrade
			int pA_capacity = UpgradeManager.applianceUpgradePerCity [cityID].applianceUpgrade [6].capacity [pAID]; // because upgrade idx 6 is for platform

			// First every plate is shown faded, at alpha 100 of 255, with child 0 visible. The
			// next loop then makes the first pA_capacity plates opaque and hides their child 0.
			// With 4 plates and capacity 2, plates 0 and 1 become usable and plates 2 and 3 stay
			// faded. pA_capacity must not exceed appetizerPlates.Length.
			for(int i=0; i<appetizerPlates.Length; i++){
				appetizerPlates [i].SetActive (true);
				appetizerPlates [i].GetComponent<SpriteRenderer> ().enabled = true;
				appetizerPlates [i].GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 100);
				appetizerPlates [i].transform.GetChild (0).gameObject.SetActive (true);
			}

			for (int i = 0; i < pA_capacity; i++){
				appetizerPlates [i].GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
				appetizerPlates[i].transform.GetChild (0).gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Acts only when nothing is held, so a second press while dragging is ignored. It records the
	/// press position with scaleOffset as z, then clones the slab item at the same position as
	/// selectedObject. The original is hidden and kept in itemSelected so it can be restored later.
	/// </summary>
	void SelectItemFromSlab(Transform itemSelected){
		if (selectedObject == null) {
			mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
			moved = false;
			selectedObject = Instantiate (itemSelected.gameObject) as GameObject;
			scaleX = selectedObject.transform.localScale.x;
			scaleY = selectedObject.transform.localScale.y;
			selectedObject.transform.position = itemSelected.position;

			// These overwrite the values just read from the clone with the original's local scale.
			// Drop and reset later restore selectedObject to this scale before clearing it.
			scaleX = itemSelected.localScale.x;
			scaleY = itemSelected.localScale.y;

			this.itemSelected = itemSelected.gameObject;
			this.itemSelected.transform.position = itemSelected.position;
			this.itemSelected.SetActive (false);
			isItemSelected = true;
			canMatchWithCustomers = true;

			// Sound and layering apply only to an item that has a sprite. An empty slab item is
			// still cloned and held, but plays no pickup sound and keeps its sorting order.
			if (selectedObject.GetComponent<SpriteRenderer> ().sprite != null) {
				playPlatePutDownSound = true;
				SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
				selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
				for (int i = 0; i < selectedObject.transform.childCount; i++) {
					// Instantiate names the copy "Item(Clone)", so both names are accepted for the
					// held plate.
					if (selectedObject.transform.name.Equals ("Item") || selectedObject.transform.name.Equals ("Item(Clone)")) {
						// Each active child gets a fixed layer by name so food stacks on the plate
						// above the plate's own order of 14. Tt is at 15, Ft at 16, Bn at 17, B at
						// 18, and E and Ss at 19. Because order is set once before the child loop,
						// a child with an unlisted name takes the previous child's value, or 16 if
						// it is first.
						int order = 16;
						for (int j = 0; j < selectedObject.transform.childCount; j++) {
							if (selectedObject.transform.GetChild (j).gameObject.activeSelf) {
								switch (selectedObject.transform.GetChild (j).name) {
								case "Bn":
									order = 17;
									break;
								case "E":
									order = 19;
									break;
								case "Ft":
									order = 16;
									break;
								case "Tt":
									order = 15;
									break;
								case "B":
									order = 18;
									break;
								case "Ss":
									order = 19;
									break;
								}
								selectedObject.transform.GetChild (j).GetComponent<SpriteRenderer> ().sortingOrder = order;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears every slab's product to productID -1, zero price and XP, an empty sprite name, no
	/// ingredient IDs and a null ingredientContains. It also restores the slab tint to opaque
	/// white.
	/// </summary>
	public void ResetProgress(){
		for (int i = 0; i < slab.Length; i++) {
			slab [i].GetChild (0).GetComponent<SpriteRenderer> ().sprite = null;
			ProductManager productManager = slab [i].GetChild (0).GetComponent<ProductManager> ();
			productManager.productID = -1;
			productManager.productPrice = 0;
			productManager.XP = 0;
			productManager.spriteName = string.Empty;
			// Removes from the end so the remaining indices do not shift during the loop.
			for (int j = productManager.ingredientIDs.Count - 1; j >= 0; j--) {
				productManager.ingredientIDs.RemoveAt (j);
			}
			productManager.ingredientContains = null;

			slab [i].transform.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}



		isItemSelected = false;
		itemSelected = null;
		// The held clone gets its stored scale back before it is destroyed. The fields are then
		// cleared, doScale is set, and selectedSlab goes to -1 to mark that no slab is chosen.
		if (selectedObject != null) {
			selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy (selectedObject);
		}
		scaleX = 0;
		scaleY = 0;
		doScale = true;
		selectedObject = null;

		selectedSlab = -1;

		// Hides every customer, every slab's item and every frying pan's content, then turns off
		// particles.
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

		// With pancakes unlocked, the current raw appetizer is shown again. Only the usable
		// plates, the first pA_capacity, have the sprite on their child 1 cleared.
		if (Global.PancakeUnlocked != 0) {
			int id = UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].upgradeLevel;
			appetizerRaw [id].SetActive (true);


			int pAID = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [6].upgradeLevel; // 6 means platform upgrade
			int pA_capacity = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [6].capacity [pAID]; // because upgrade idx 6 is for platform

			for (int i = 0; i < pA_capacity; i++){
				appetizerPlates [i].transform.GetChild (1).transform.GetComponent<SpriteRenderer> ().sprite = null;
			}
		}

		// The colaDispencer length is used to index colaDrop too, so colaDrop needs at least as
		// many entries.
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++) {
			BeverageManager.instance.colaDispencer [i].transform.gameObject.SetActive (false);
			BeverageManager.instance.colaDrop [i].gameObject.SetActive (false);
		}

		// Both customer detail lists are emptied so the next round starts with no recorded orders
		// or totals.
		CustomerHandler.instance.customerDetails.Clear ();
		CustomerHandler.instance.customerDetailsForTotal.Clear ();


	}

	/// <summary>
	/// t is a plate slot whose child 0 holds the ProductManager and which carries PlateDetails. A
	/// held ingredient's ID is passed to SetPlateItemsForBreakfastStreet, and the matched flag on
	/// that ProductManager then decides the branch. Eggs, Bacon and Sausage are cooked items: their
	/// pan or cooker is cleared only when the plate accepts them. If refused, shouldMove is set and
	/// the item stays held.
	/// </summary>
	void PutSelectedToTarget(Transform t){
		if (selectedObject.GetComponent<IngredientDetails>()) {
			t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForBreakfastStreet (selectedObject.GetComponent<IngredientDetails> ().ID);
		}
		if (t.GetChild (0).GetComponent<ProductManager> ().matched) {
			string baconName = "Bacon", eggsName = "Eggs", sausageName = "Sausage";
			if (selectedObject.name.Equals (eggsName) || selectedObject.name.Equals (baconName) || selectedObject.name.Equals (sausageName)) {
				int id = t.GetComponent<PlateDetails> ().ID;
				// An item whose direct parent is a frying pan is cleared through that pan.
				// Otherwise it came from the auto cooker, found on the grandparent, or from
				// another container whose collider was presumably turned off while it was full.
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
					if (selectedObject.name.Equals (eggsName)) {

						var targetProduct = t.Find("Item").GetComponent<ProductManager>();

						// A plate holds at most one of IDs 51, 54 and 55, which
						// ChangeItemSpriteAccordingToUpgradeLevel gives egg, bacon and sausage
						// sprites. So eggs are refused if 54 or 55 is present, bacon if 55 or 51
						// is present, and sausage if 54 or 51 is present.
						if (!targetProduct.ingredientIDs.Contains (54) && !targetProduct.ingredientIDs.Contains (55)) {
							selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							// The plate's PlateDetails ID tells StopParticle which effect to end.
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}
					} else if(selectedObject.name.Equals (baconName)){
						var targetProduct = t.Find("Item").GetComponent<ProductManager>();

						if (!targetProduct.ingredientIDs.Contains (55) && !targetProduct.ingredientIDs.Contains (51)) {
							selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}

					} else if(selectedObject.name.Equals(sausageName)){
						var targetProduct = t.Find("Item").GetComponent<ProductManager>();

						if (!targetProduct.ingredientIDs.Contains (54) && !targetProduct.ingredientIDs.Contains (51)) {
							selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}
					}

				} else {
					//Egg
					if (selectedObject.name.Equals (eggsName)) {
						var targetProduct = t.Find("Item").GetComponent<ProductManager>();

						if (!targetProduct.ingredientIDs.Contains (54) && !targetProduct.ingredientIDs.Contains (55)) {

							// The argument picks the cooker slot: 0 for eggs, 1 for bacon and 2
							// for sausage, matching the three branches.
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (0);
							} else {
								// The holder's collider is turned back on so it can be used again.
								// The item is stripped to ID -1, price 0 and a new name, so the
								// Eggs, Bacon and Sausage name checks no longer match it.
								selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;


								selectedObject.GetComponent<IngredientDetails> ().ID = -1;
								selectedObject.GetComponent<IngredientDetails> ().price = 0;
								selectedObject.name = "Cooked Ingredients";
								selectedObject.SetActive (false);
								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							}


							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}
					} else if(selectedObject.name.Equals (baconName)){
						var targetProduct = t.Find("Item").GetComponent<ProductManager>();

						if (!targetProduct.ingredientIDs.Contains (55) && !targetProduct.ingredientIDs.Contains (51)) {

							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager> ()) {
								AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (1);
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
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}

					} else if(selectedObject.name.Equals(sausageName)){
						var targetProduct = t.Find("Item").GetComponent<ProductManager>();

						if (!targetProduct.ingredientIDs.Contains (54) && !targetProduct.ingredientIDs.Contains (51)) {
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
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
							SoundManager.instance.PlaySFX (SoundState.SFX_POUR_SAUCE);
							StartCoroutine (StopParticle (id));
						} else {
							shouldMove = true;
						}
					}
				}

			}  else if (selectedObject.name.Equals("Bacon_Burnt") || selectedObject.name.Equals("Egg_Burnt") || selectedObject.name.Equals("Sausage_Burnt")){
				shouldMove = true;
			}
			else {
				// Any other matched item leaves the plate check flag set and has its selection
				// cleared through resetSelected.
				checkWithPlate = true;
				resetSelected ();
			}
			// matched is cleared after every matched drop, so the next drop is judged again by
			// SetPlateItemsForBreakfastStreet.
			t.GetChild (0).GetComponent<ProductManager> ().matched = false;
		}
		else if (selectedObject.name.Equals("Bacon_Burnt") || selectedObject.name.Equals("Egg_Burnt") || selectedObject.name.Equals("Sausage_Burnt")){
			shouldMove = true;
		}
		else {
			checkWithPlate = true;
			resetSelected ();
		}

	}






}
