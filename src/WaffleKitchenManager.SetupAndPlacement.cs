/*
 * Handles the drag-and-drop of waffle plates, waffle stacks and toppings, resets the kitchen
 * between sessions, and re-skins items to their upgrade levels. A pick from a plate
 * (SelectItemFromSlab) or from the waffle stack (SelectItemFromWaffleSlab) clones the touched
 * object into selectedObject and hides the source, which is kept in itemSelected. On release,
 * PutSelectedToTarget or PutSelectedToTarget1 hands the item to the target's ProductManager and
 * then reads its matched flag to choose between cleanup and resetSelected/resetSelected1. These
 * methods share the fields selectedObject, itemSelected, isItemSelected, scaleX/scaleY, doScale,
 * shouldMove, Index and checkWithPlate, so each path clears them in a set order.
 */
using System.Collections;
using UnityEngine;

public partial class WaffleKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Update waffle slab according to upgrade
	/// </summary>
	void UpdateWaffleSlabAccordingtoUpgrade()
	{

		// Each ingredient ID maps to a slot in the city's ingredient upgrade list (57→0, 58→1,
		// 62→5, 63→6, 64→7, 65→8); a child with any other ID keeps its current sprite.
		int ingredientInventoryIndex = 0;
		IngredientUpgrade ingredientUpgrade;
		Transform parrent = WaffleSlab.transform;
		// Every child of WaffleSlab must carry an IngredientDetails. Each sprite array is indexed
		// by upgradeLevel, so it needs one entry per level; if ingredient slot 7 is at level 2,
		// the ice cream child gets icecreamSprite[2].
		for (int i = 0; i < WaffleSlab.transform.childCount; i++) {
			switch (parrent.GetChild (i).GetComponent<IngredientDetails> ().ID) {
			case 57:
				ingredientInventoryIndex = 0;
				ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ingredientInventoryIndex];
				parrent.GetChild (i).GetComponent<SpriteRenderer> ().sprite = WaffleMaker.instance.wafflesOverSlabSprite [ingredientUpgrade.upgradeLevel];
				break;
			case 64:
				ingredientInventoryIndex = 7;
				ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ingredientInventoryIndex];
				parrent.GetChild (i).GetComponent<SpriteRenderer> ().sprite = icecreamSprite [ingredientUpgrade.upgradeLevel];
				break;
			case 62:
				ingredientInventoryIndex = 5;
				ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ingredientInventoryIndex];
				parrent.GetChild (i).GetComponent<SpriteRenderer> ().sprite = strawberrySyrupSpriteOnWaffle [ingredientUpgrade.upgradeLevel];
				// A syrup child has a first child of its own, drawn where the syrup runs over ice
				// cream, and both sprites are set from the same upgrade level.
				parrent.GetChild (i).GetChild (0).GetComponent<SpriteRenderer> ().sprite = strawberrySyrupSpriteOnIcecream [ingredientUpgrade.upgradeLevel];
				break;
			case 63:
				ingredientInventoryIndex = 6;
				ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ingredientInventoryIndex];
				parrent.GetChild (i).GetComponent<SpriteRenderer> ().sprite = mappleSyrupSpriteOnWaffle [ingredientUpgrade.upgradeLevel];
				parrent.GetChild (i).GetChild (0).GetComponent<SpriteRenderer> ().sprite = mappleSyrupSpriteOnIcecream [ingredientUpgrade.upgradeLevel];
				break;
			case 65:
				ingredientInventoryIndex = 8;
				ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ingredientInventoryIndex];
				parrent.GetChild (i).GetComponent<SpriteRenderer> ().sprite = blueberrySyrupSpriteOnWaffle [ingredientUpgrade.upgradeLevel];
				parrent.GetChild (i).GetChild (0).GetComponent<SpriteRenderer> ().sprite = blueberrySyrupSpriteOnIcecream [ingredientUpgrade.upgradeLevel];
				break;
			case 58:
				ingredientInventoryIndex = 1;
				ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ingredientInventoryIndex];
				parrent.GetChild (i).GetComponent<SpriteRenderer> ().sprite = chocolateSyrupSpriteOnWaffle [ingredientUpgrade.upgradeLevel];
				parrent.GetChild (i).GetChild (0).GetComponent<SpriteRenderer> ().sprite = chocolateSyrupSpriteOniceceam [ingredientUpgrade.upgradeLevel];
				break;


			}
		}
	}

	#region Particle System

	/// <summary>
	/// Disables the plate particle.
	/// </summary>
	private void DisablePlateParticle()
	{
	}

	/// <summary>
	/// Runs after a drop that was not sent back. This street has no plate particle to show, as
	/// DisablePlateParticle and DisableAllParticles have none to hide.
	/// </summary>
	private void EnablePlateParticle()
	{
	}

	#endregion


	public void StartPreparingMainBeverage()
	{
		// colaDrop is read with the same index as colaDispencer, so it must be at least as long.
		// Only dispensers whose parent object is active show their drop and get StartNow(i).
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++){
			if (BeverageManager.instance.colaDispencer [i].transform.parent.gameObject.activeSelf) {
                BeverageManager.instance.colaDrop[i].gameObject.SetActive (true);
				BeverageManager.instance.StartNow (i);
			}
		}
	}
	/// <summary>
	/// Resets the progress.
	/// </summary>
	public void ResetProgress()
	{
		// Child 0 of each plate holds its ProductManager; this loop clears its sprite, ID (-1),
		// price, XP, sprite name and ingredient list.
		for (int i = 0; i < slab.Length; i++) {
			slab[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
			slab[i].GetChild(0).GetComponent<ProductManager>().productID = -1;
			slab[i].GetChild(0).GetComponent<ProductManager>().productPrice = 0;
			slab[i].GetChild(0).GetComponent<ProductManager>().XP = 0;
			slab[i].GetChild(0).GetComponent<ProductManager>().spriteName = string.Empty;
			// Removes entries from the end back to the start, so the index of each entry still to
			// be removed never shifts.
			for(int j = slab[i].GetChild(0).GetComponent<ProductManager>().ingredientIDs.Count - 1; j >= 0; j--){
				slab[i].GetChild(0).GetComponent<ProductManager>().ingredientIDs.RemoveAt (j);
			}


			// ingredientContains is left null, so code that reads it after a reset must cope with
			// null.
			slab[i].GetChild(0).GetComponent<ProductManager>().ingredientContains = null;
			// Restores the plate's tint to opaque white.
			slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		}
		// The waffle stack's product is reset and the stack is shown again, whatever state a drag
		// left it in.
		WaffleSlab.GetComponent<ProductManager>().Reset ();
		WaffleSlab.SetActive (true);
		isItemSelected = false;
		itemSelected = null;
		// A clone still being dragged gets its recorded scale back and is destroyed, as
		// DestroySelected does.
		if (selectedObject != null)
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy(selectedObject);
		}
		// Same field reset as DestroySelected: recorded scale zeroed, doScale back to true,
		// selectedSlab -1 for no plate.
		scaleX = 0;
		scaleY = 0;
        doScale = true;
		selectedObject = null;
		selectedSlab = -1;
		// Storage is rebuilt only when WaffleDomePlateUnlocked is nonzero. Appliance slot 4 gives
		// the level, and capacity[level] gives how many containers to enable. If that capacity is
		// 3, containers 0 to 2 get the level's sprites and are shown unlocked, and the rest are
		// not touched.
		if (Global.WaffleDomePlateUnlocked != 0) {
			ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade [4];
			for(int i=0; i< applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];i++){
				storageContainerTop [i].GetComponent<SpriteRenderer> ().sprite = storageTopSprite [applianceUpgrade.upgradeLevel];
				storageContainerBase [i].GetComponent<SpriteRenderer> ().sprite = storageBaseSprite [applianceUpgrade.upgradeLevel];
				storageContainerTop [i].SetActive (true);
				storageContainerBase [i].SetActive (true);
				StorageLock [i].SetActive (false);
				StorageItems [i].SetActive (true);
			}
		}

		// Every customer is hidden and every plate's product object is turned off after being
		// cleared above.
		for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
		{
			CustomerHandler.instance.Customers[i].gameObject.SetActive(false);
		}
		for (int i = 0; i < slab.Length; i++)
		{
			slab[i].GetChild(0).gameObject.SetActive(false);
		}
		DisableAllParticles();
		// Dispensers and drops are all hidden; StartPreparingMainBeverage restarts only those
		// whose parent is active.
		for(int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++){
			BeverageManager.instance.colaDispencer [i].transform.gameObject.SetActive (false);
			BeverageManager.instance.colaDrop [i].gameObject.SetActive (false);
		}
		// Both customer detail lists are emptied, so no order from the last session is carried
		// over.
		CustomerHandler.instance.customerDetails.Clear ();
		CustomerHandler.instance.customerDetailsForTotal.Clear ();
	}

	public void DisableAllParticles(){
	}

	/// <summary>
	/// Slides the dragged object back towards destinationPos, where it was picked up, until it is
	/// within 0.5 units, then completes the release through OnMouseUpCustom1.
	/// </summary>
	IEnumerator TraverseBack()
	{
		// With nothing selected the coroutine ends at once and OnMouseUpCustom1 is not called.
		if (selectedObject != null)
		{
			// Each frame moves the clone at most deltaTime × traverseBackSpeed; with a speed of 10
			// at 60 frames per second that is about 0.167 units per frame, stopping once within
			// 0.5 units.
			while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
			{
				selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
				yield return new WaitForEndOfFrame();
			}
			OnMouseUpCustom1();
		}
	}

	/// <summary>
	/// Select item from slab to put on ice cream
	/// </summary>
	/// <param name="itemSelected">Item selected.</param>
	private void SelectItemFromSlab(Transform itemSelected)
	{
		// A press while another object is already being dragged is ignored.
		if (selectedObject == null)
		{
			// Records the press position with z set to scaleOffset and clears moved for the new
			// drag.
			mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
			moved = false;
			// The clone is what follows the pointer; the source is kept in itemSelected, nudged by
			// (0.1, 0.1) and hidden.
			selectedObject = Instantiate(itemSelected.gameObject);
            // scaleX/scaleY are first read from the clone and then overwritten with the source's
            // local scale. The source's scale is what DestroySelected and resetSelected1 write
            // back onto the clone.
            scaleX = selectedObject.transform.localScale.x;
            scaleY = selectedObject.transform.localScale.y;
			selectedObject.transform.position = itemSelected.position;
		    scaleX = itemSelected.localScale.x;
			scaleY = itemSelected.localScale.y;
			this.itemSelected = itemSelected.gameObject;
			this.itemSelected.transform.position = itemSelected.position + new Vector3 (.1f, .1f, 0); 
			this.itemSelected.SetActive(false);
			isItemSelected = true;
			// Plate picks may be matched with customers; waffle stack picks set this to false.
			canMatchWithCustomers = true;

			// Sorting orders are changed only when the clone has a sprite, which an empty plate
			// lacks because ResetProgress nulls it.
			if (selectedObject.GetComponent<SpriteRenderer>().sprite != null)
			{
				//playSound
                playPlatePutDownSound = true;
                SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
				// The dragged plate is drawn at 18 and its active layers above it: W 19, syrups
				// 20, I 21, B 23, Str 24, Bb 25. order is not reset for each child, so a child
				// with an unlisted name takes the order of the last listed one before it; after W
				// it gets 19.
				selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 18;
				if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)")) {
					int order = 19;
					for (int i = 0; i < selectedObject.transform.childCount; i++) {
						if (selectedObject.transform.GetChild (i).gameObject.activeSelf) {
							switch (selectedObject.transform.GetChild (i).name) {
							case "W":
								order = 19;
								break;
							case "Chs":
								order = 20;
								break;
							case "Bs":
								order = 20;
								break;
							case "Ms":
								order = 20;
								break;
							case "Ss":
								order = 20;
								break;
							case "I":
								order = 21;
								break;
							case "B":
								order = 23;
								break;
							case "Str":
								order = 24;
								break;
							case "Bb":
								order = 25;
								break;
							}
						selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer> ().sortingOrder = order;
						if (selectedObject.transform.GetChild (i).childCount > 0) {
							// The first child of a layer, such as a syrup's overlay on ice cream,
							// is drawn at 22, above the ice cream at 21.
							selectedObject.transform.GetChild (i).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 22;
						}
					    }
					}
				}
			}
		}
	}

	/// <summary>
	/// Selects the item from waffle slab. it will be shown as single slab on top of waffle/icecream
	/// </summary>
	/// <param name="itemSelected">Item selected.</param>
	private void SelectItemFromWaffleSlab(Transform itemSelected)
	{
		// As in SelectItemFromSlab, nothing happens while another drag is active.
		if (selectedObject == null)
		{
			mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
			moved = false;
			selectedObject = Instantiate(itemSelected.gameObject, itemSelected.position, Quaternion.identity);
			// A clone whose name contains "Ingredients" gets a fixed uniform scale on its "I"
			// child.
			if(selectedObject.name.Contains("Ingredients")){
				selectedObject.transform.Find ("I").localScale = new Vector3 (1.27877f, 1.27877f, 1.27877f);
			}
			// The clone is renamed "Slab(Clone)" so the name checks for "Slab" in
			// PutSelectedToTarget and ResettItemsSlab recognise it. Its fixed 0.9 scale is what
			// gets recorded in scaleX/scaleY.
			selectedObject.name = "Slab(Clone)";
			selectedObject.transform.localScale = new Vector3 (0.9f,0.9f,0.9f);
			scaleX = selectedObject.transform.localScale.x;
			scaleY = selectedObject.transform.localScale.y;
			this.itemSelected = itemSelected.gameObject;
			// A "Cooked Ingredients" source is hidden whole. Any other source hides as many
			// WaffleSlab children as the source has, while the WaffleSlab object itself stays
			// active.
			if (itemSelected.name.Equals("Cooked Ingredients")) {
				itemSelected.gameObject.SetActive (false);
			} else {
				for (int i = 0; i < itemSelected.transform.childCount; i++) {
					WaffleSlab.transform.GetChild (i).gameObject.SetActive (false);
				}
			}


			isItemSelected = true;
			// Waffle stack picks are not matched with customers.
			canMatchWithCustomers = false;

			if (selectedObject != null)
			{
				//playSound
                playPlatePutDownSound = true;
                SoundManager.instance.PlaySFX(SoundState.SFX_PICK_WAFFLE_ICECREAM);
				// Only the base layers are reordered here: W 19, syrups 20, I 21, overlay children
				// 22. Any other name keeps the order of the previous listed child.
				if (selectedObject.transform.name.Contains("Slab") || selectedObject.transform.name.Equals("Slab(Clone)")) {
					int order = 19;
					for (int i = 0; i < selectedObject.transform.childCount; i++) {
						if (selectedObject.transform.GetChild (i).gameObject.activeSelf) {
							switch (selectedObject.transform.GetChild (i).name) {
							case "W":
								order = 19;
								break;
							case "Chs":
								order = 20;
								break;
							case "Bs":
								order = 20;
								break;
							case "Ms":
								order = 20;
								break;
							case "Ss":
								order = 20;
								break;
							case "I":
								order = 21;
								break;
							}
						selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer> ().sortingOrder = order;
						if (selectedObject.transform.GetChild (i).childCount > 0) {
							selectedObject.transform.GetChild (i).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 22;
						}
					    }
					}
				}
			}
		}
	}

	/// <summary>
	/// Resetts the items slab.
	/// </summary>

	public void ResettItemsSlab()
	{
		// selectedObject must not be null here. Only a dragged stack clone resets its source's
		// product, clears the selection flags and shows WaffleSlab again.
		if (selectedObject.name.Contains ("Slab")) {
			itemSelected.GetComponent<ProductManager> ().Reset ();
			itemSelected = null;
			isItemSelected = false;
			shouldMove = false;
			WaffleSlab.SetActive (true);
		}
	}

	public void DestroySelected()
	{
		// With nothing selected this does nothing. Otherwise it restores the recorded scale,
		// destroys the clone, clears the scale fields and puts every plate back to
		// platesOrignalScale.
		if (selectedObject != null)  //destroy object after removing
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy(selectedObject);
			scaleX = 0;
			scaleY = 0;
            doScale = true;
			selectedObject = null;
			for (int i = 0; i < slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}

	public void DestroySelectedForWaffleSlabIngriedient()
	{
		// Unlike DestroySelected, this only destroys the clone; scaleX/scaleY and plate scales are
		// left as they are.
		if (selectedObject != null)  //destroy object after removing
		{
			Destroy(selectedObject);
			selectedObject = null;
		}
	}

	/// <summary>
	/// Puts the selected to target.
	/// </summary>
	/// <param name="t">T.</param>
	private void PutSelectedToTarget(Transform t)
	{
		// The drop has three cases. An ingredient onto the waffle stack uses mode 1 on the target
		// itself. An ingredient onto a plate or storage uses mode 0 on the target's child 0. A
		// stack clone uses ingredient -1, with mode 2 into storage and mode 0 elsewhere.
		// mainItemTrans is read after the branches, so one of them has to set it.
		Transform mainItemTrans = null;
		if (selectedObject.GetComponent<IngredientDetails> ()) {
			if (t.gameObject.name.Contains ("Slab")) {
				mainItemTrans = t;
				// Index records the branch: 1 for the waffle stack, 0 for a plate. resetSelected
				// restores plate scales only when Index is 0.
				Index = 1;
				mainItemTrans.GetComponent<ProductManager> ().SetPlateItemsForWaffle (selectedObject.GetComponent<IngredientDetails> ().ID, 1, null);
				ReorderSyrypOnStack (t);
			} else {
				Index = 0;
				mainItemTrans = t.GetChild (0);
				if (!selectedObject.name.Contains ("Slab")) {
                    // Only plate targets (name has "Plate" but not "PlateChunk") count. The first
                    // plate used is remembered, and the flag is true only in level 10 when the
                    // drop lands on that same plate. If the first drop was on plate 2 and this one
                    // is on plate 3, the flag becomes false.
                    if(t.name.Contains("Plate") && !t.name.Contains("PlateChunk")){
                        if(previousPlateID == -1)
                        {
                            previousPlateID = t.GetComponent<PlateDetails>().ID;
                        }
                        if(t.GetComponent<PlateDetails>().ID == previousPlateID && Global.levelNumber == 10){
                            Global.isLevelCompleteUsingOneTableTop = true;
                        }else{
                            Global.isLevelCompleteUsingOneTableTop = false;
                        }
                    }
					// The product is updated before ReorderSyrypOnStack, which reads which layers
					// are now active.
					t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForWaffle (selectedObject.GetComponent<IngredientDetails> ().ID, 0, selectedObject.transform);
					ReorderSyrypOnStack (t.GetChild(0).transform);
				}
			}
		} else if (selectedObject.name.Contains ("Slab")) {
			Index = 0;
			mainItemTrans = t.GetChild (0);
            // Dropping a stack into storage uses mode 2; any other target uses mode 0.
            if (t.gameObject.name.Contains ("Storage")) {
				t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForWaffle (-1, 2, selectedObject.transform);
			} else {
				t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForWaffle (-1, 0, selectedObject.transform);
			}
			ReorderSyrypOnStack (t.GetChild (0).transform);
		}
		// matched is set by ProductManager during the call above. Cleanup depends on the clone's
		// name, tested in this order, and "IngredientWaffle" has to come before "Waffle" because
		// it also contains "Waffle".
		if (mainItemTrans.GetComponent<ProductManager> ().matched) {
			if (selectedObject.name.Contains ("IceCream_")) {
				RestIngridientChunkAfterUsed (selectedObject.GetComponent<IngredientDetails> ().ID);
				shouldMove = false;
				DestroySelectedForWaffleSlabIngriedient();
			} else if (selectedObject.name.Contains ("Slab")) {
				// The source stack's product is reset, the static added flag cleared, and
				// WaffleSlab shown again after the clone is destroyed.
				itemSelected.GetComponent<ProductManager> ().Reset ();
				itemSelected = null;
				isItemSelected = false;
				ProductManager.added = false;
				shouldMove = false;
				DestroySelectedForWaffleSlabIngriedient();
				WaffleSlab.SetActive (true);
			} else if (selectedObject.name.Contains ("IngredientWaffle")) {
				// Re-enables the collider on the storage slot the waffle came from, then forgets
				// that slot.
				if (storageIngridient != null) {
					storageIngridient.transform.parent.gameObject.GetComponent<BoxCollider> ().enabled = true;
				}
				shouldMove = false;
				DestroySelectedForWaffleSlabIngriedient();
				storageIngridient = null;
			} else if (selectedObject.name.Contains ("Waffle")) {
				RestIngridientChunkAfterUsed (selectedObject.GetComponent<IngredientDetails> ().ID);
				shouldMove = false;
				// The name is copied first because DestroySelectedForWaffleSlabIngriedient sets
				// selectedObject to null before WaffleMaker.Reset needs it.
				string name = "" + selectedObject.name;
				DestroySelectedForWaffleSlabIngriedient();
				WaffleMaker.instance.Reset (name);
			} else if (selectedObject.name.Contains ("ChocolateSyrup_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel)
				|| selectedObject.name.Contains ("StrawberrySyrup_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)
				|| selectedObject.name.Contains ("MapleSyrup_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel)
				|| selectedObject.name.Contains ("BlueberrySyrup_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel)) {
				// Syrup names carry the current upgrade level: at chocolate level 2 only a name
				// containing "ChocolateSyrup_2" matches. The ID is saved before the clone is
				// destroyed, then its source chunk is reset.
				selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
				int id = selectedObject.GetComponent<IngredientDetails> ().ID;
				int IngridientID = id;
				Destroy (selectedObject);
				RestIngridientChunkAfterUsed (IngridientID);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				shouldMove = false;
			} else if (selectedObject.name.Contains ("StrawBerry_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel)
				|| selectedObject.name.Contains ("Banana_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel)
				|| selectedObject.name.Contains ("Blackberry_"+UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)) {
				// Fruit toppings use upgrade slots 3, 2 and 4 and are cleaned up the same way as
				// syrups.
				selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
				int id = selectedObject.GetComponent<IngredientDetails> ().ID;
				int IngridientID = id;
				Destroy (selectedObject);
				RestIngridientChunkAfterUsed (IngridientID);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				shouldMove = false;
			}
			// matched is cleared so the next drop starts from false.
			mainItemTrans.GetComponent<ProductManager> ().matched = false;
		} else {
			// On no match, checkWithPlate is set so that resetSelected can check
			// ProductManager.added.
			shouldMove = true;
			checkWithPlate = true;
			resetSelected ();
		}
    }

	/// <summary>
	/// Puts the selected to target1. Handels the ingredient Add on the plate.
	/// </summary>
	/// <param name="t">T.</param>
	private void PutSelectedToTarget1(Transform t)
	{
		// Only an ingredient clone is added to the plate. The hidden source is shown again in
		// every case, and an "Item" source is also reactivated with its parent's renderer enabled.
		if (selectedObject.GetComponent<IngredientDetails> ()) {
			t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForBreakfastStreet (selectedObject.GetComponent<IngredientDetails> ().ID);
		}
		if (itemSelected != null)
		{
			if (itemSelected.transform.name.Equals("Item"))
			{
				itemSelected.SetActive(true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			}
			itemSelected.GetComponent<SpriteRenderer>().enabled = true;
			itemSelected = null;
			canMatchWithCustomers = false;
			moved = false;
			isItemSelected = false;
		}
		// On a match only the flag is cleared and the clone is not destroyed here; otherwise
		// resetSelected1 destroys it.
		if (t.GetChild(0).GetComponent<ProductManager>().matched)
		{
			t.GetChild(0).GetComponent<ProductManager>().matched = false;
		}
		else
		{
			resetSelected1();
		}
	}

	/// <summary>
	/// Resets the selected.
	/// </summary>
	private void resetSelected()
	{
        // ResettItemsSlab runs before DestroySelected because it reads selectedObject.name, which
        // DestroySelected sets to null.
        if(ProductManager.added && checkWithPlate){
			ProductManager.added = false;
			checkWithPlate = false;
			ResettItemsSlab ();
			DestroySelected();
		}else{
			shouldMove = true;
		}
		// Plate scales are restored only after a plate-type drop, when Index is 0.
		if (Index == 0) {
			for (int i = 0; i < slab.Length; i++) {
				slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}
		}
		// While onboarding is playing, a "place" prompt is swapped for its matching "drag" prompt;
		// the strawberry syrup step is checked on its own.
		if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrupOnWaffle && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragChocolateSyrupOnWaffle);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragChocolateSyrup);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleOnPlate);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleToPlate);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrupOnTable && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragBlueberrySyrupOnTable);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragBlueberrySyrup);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnTable && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleOnTable);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleToTable);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleToTable_Level15 && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleToTable_Level15);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleOnTable_Level15);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate_level15 && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleOnPlate_level15);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleToPlate_level15);
		}
		if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15 && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragStrawberySyrupOnTable_Level15);
		}
	}

	/// <summary>
	/// Resets the selected object while Ingridient adding on the plate.
	/// </summary>
	private void resetSelected1()
	{
		// selectedObject must be set. The recorded scale is restored, the clone destroyed and the
		// scale fields cleared, as in DestroySelected.
		selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
		Destroy(selectedObject);
		scaleX = 0;
		scaleY = 0;
		selectedObject = null;
        doScale = true;

		for (int i = 0; i < slab.Length; i++)
		{
			slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
		}

		// The onboarding swaps are the same as in resetSelected.
		if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragChocolateSyrupOnWaffle && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragChocolateSyrupOnWaffle);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragChocolateSyrup);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleOnPlate);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleToPlate);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragBlueberrySyrupOnTable && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.DragBlueberrySyrupOnTable);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragBlueberrySyrup);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnTable && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleOnTable);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleToTable);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleToTable_Level15 && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleToTable_Level15);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleOnTable_Level15);
		} else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceWaffleOnPlate_level15 && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceWaffleOnPlate_level15);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragWaffleToPlate_level15);
		}
		if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15 && OnBoarding.instance.onBoardingPlaying) {
			OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.PlaceStrawberySyrupOnTable_Level15);
			OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.DragStrawberySyrupOnTable_Level15);
		}
	}

	/// <summary>
	/// Resets the plate.
	/// </summary>
	public void ResetPlate()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			// Moves each plate's product object back to its plate's origin.
			slab[i].GetChild(0).transform.localPosition = Vector3.zero;
		}
	}

	/// <summary>
	/// Rearranges waffle slab.
	/// </summary>
	public void RearrangeWaffleStack(){
		// Shows each stack layer whose ID is in the product's ingredient list. Layers not in the
		// list are not hidden here, and duplicate IDs only show a layer twice.
		ProductManager pMan = WaffleSlab.GetComponent<ProductManager>();
		for (int i = 0; i < WaffleSlab.transform.childCount; i++) {
			for (int j = 0; j < pMan.ingredientIDs.Count; j++) {
				if (WaffleSlab.transform.GetChild (i).GetComponent<IngredientDetails> ().ID == pMan.ingredientIDs [j]) {
					WaffleSlab.transform.GetChild (i).gameObject.SetActive (true);
				}
			}
		}
	}

	private void ReorderSyrypOnStack(Transform item){
		// Both paths run only while the "I" child is active, and stop at the first active child
		// that has a child of its own. On the stack or in storage, that child's own sprite shows
		// only while "W" is active; on a plate it is always shown. Its overlay is then switched
		// on.
		if (item.name.Contains ("Slab") || item.parent.name.Contains("Storage")) {
			if (item.Find ("I").gameObject.activeSelf) {
				for (int i = 0; i < item.childCount; i++) {
					int syrup = item.GetChild (i).GetComponent<IngredientDetails> ().ID;
					if (item.GetChild (i).gameObject.activeSelf && (item.GetChild (i).childCount > 0)) {
						if (item.Find ("W").gameObject.activeSelf) {
							item.GetChild (i).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
						} else {
							item.GetChild (i).gameObject.GetComponent<SpriteRenderer> ().enabled = false;
						}
						item.GetChild (i).GetChild (0).gameObject.SetActive (true);
							
						break;
					}
				}
			}
		} else if(item.Find ("I").gameObject.activeSelf) {
			// Plate path: the first active layer that has an overlay child gets its sprite and
			// overlay shown.
			for (int i = 0; i < item.childCount; i++) {
				int syrup = item.GetChild (i).GetComponent<IngredientDetails> ().ID;
				if (item.GetChild (i).gameObject.activeSelf && (item.GetChild (i).childCount > 0)) {
						item.GetChild (i).gameObject.GetComponent<SpriteRenderer> ().enabled = true;
						item.GetChild (i).GetChild (0).gameObject.SetActive (true);
					break;
				
				}

			}
		}
	}

}
