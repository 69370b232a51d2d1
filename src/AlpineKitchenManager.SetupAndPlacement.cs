/*
 * Runs the street's drag-and-drop of plates and ingredients. A tap on a slab clones its item into
 * selectedObject for dragging, hides the original in itemSelected, and records the press position
 * and the source scale. A drop goes to PutSelectedToTarget or PutSelectedToTarget1, which hand the
 * object's ingredient ID to the target plate's ProductManager. They then act by the object's name:
 * the dragged copy is destroyed, sauce chunks are re-shown, or pan-cooked sausage and rosti are
 * sent back to their holder. When a drag finishes here, the copy's scale is written back from
 * scaleX/scaleY, those fields are zeroed, doScale is set and selectedObject is nulled so another
 * pick-up can begin, while resetSelected may only set shouldMove. ResetProgress empties slabs,
 * pans, customers and the potato oven, and CheckForItemUnlocking raises unlock flags by level.
 */
using UnityEngine;

public partial class AlpineKitchenManager : MonoBehaviour {

	/// <summary>
	/// Publishes this component as the static instance during Awake, which Unity runs before any
	/// Start in the scene, so other scripts can reach the manager from their own Start.
	/// </summary>
	void Awake () {
		instance = this;
	}

	/// <summary>
	/// When the street opens, the items that the level being played has reached are unlocked, and
	/// the items standing on the slabs and potato plates take the sprites of their upgrade levels.
	/// </summary>
	void Start () {
		CheckForItemUnlocking (Global.levelNumber);
		ChangeItemSpriteAccordingToUpgradeLevel ();
	}

	#region Actions

	/// <summary>
	/// unlocks items based on level number
	/// </summary>
	/// <param name="levelNo">Level no.</param>
	public void CheckForItemUnlocking(int levelNo) {
		// Each unlock flag flips from 0 to 1 only once and adds 2 to totalNumberOfItemsUnlocked,
		// so a later call with the same or a higher level doesn't count the item again. Example:
		// if productUpgrade[0].unlockLevel for the current city is 3, a call with level 3 or more
		// sets AlpineShorleUnlock and adds 2, and a second call sees the flag already at 1 and
		// skips it.
		if (levelNo >= UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [0].unlockLevel && Global.AlpineShorleUnlock == 0) {
			Global.AlpineShorleUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [1].unlockLevel && Global.AlpineFondueUnlock == 0) {
			Global.AlpineFondueUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [2].unlockLevel && Global.AlpineBlackForestCakeUnlocked == 0) {
			Global.AlpineBlackForestCakeUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}

		// Ingredients are read from slots 4 to 8 of the city's ingredient upgrade list. Each check
		// is independent, so one level can unlock several items at once, and the count grows by 2
		// for each.
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].unlockLevel && Global.AlpineMustardSauceUnlock == 0) {
			Global.AlpineMustardSauceUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].unlockLevel && Global.AlpineSauerkrautUnlock == 0) {
			Global.AlpineSauerkrautUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6].unlockLevel && Global.AlpineRostiUnlock == 0) {
			Global.AlpineRostiUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [7].unlockLevel && Global.AlpineCheeseUnlock == 0) {
			Global.AlpineCheeseUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [8].unlockLevel && Global.AlpineCurrySauceUnlock == 0) {
			Global.AlpineCurrySauceUnlock = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
	}

	public void ResetProgress(){
		// Empties the product on each slab's first child by clearing its sprite, ID (set to -1),
		// price, XP, sprite name and ingredient list, then sets the slab tint back to opaque
		// white.
		for (int i = 0; i < slab.Length; i++) {
			slab [i].GetChild (0).GetComponent<SpriteRenderer> ().sprite = null;
			ProductManager pm = slab [i].GetChild (0).GetComponent<ProductManager> ();
			pm.productID = -1;
			pm.productPrice = 0;
			pm.XP = 0;
			pm.spriteName = string.Empty;

			pm.ingredientIDs.Clear ();
			pm.ingredientContains = null;

			slab [i].transform.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}

		this.isItemSelected = false;
		this.itemSelected = null;
		// A copy that is still being dragged is given back its recorded scale and destroyed, then
		// the drag fields are zeroed so the next pick-up starts from nothing.
		if (selectedObject != null) {
			this.selectedObject.transform.localScale = new Vector3 (this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
			Destroy (this.selectedObject);
		}

		this.scaleX = 0f;
		this.scaleY = 0f;
		this.doScale = true;
		this.selectedObject = null;

		// -1 lies outside every slab index.
		selectedSlab = -1;

		//disabling resetting all above customer active false
		for(int i=0;i<CustomerHandler.instance.Customers.Length;i++){
			CustomerHandler.instance.Customers [i].gameObject.SetActive (false);
		}

		for(int i=0;i<slab.Length;i++){
			slab [i].GetChild (0).gameObject.SetActive (false);
		}

		for(int i=0;i<fryingPan.Length;i++){
			fryingPan [i].GetChild (0).gameObject.SetActive (false);
			fryingPan [i].GetComponent<FryingPanDetails> ().isUnlocked = false;
		}

		// Guarded because PotatoOven.instance can be null. The oven's first three potato objects
		// are hidden before ResetpotatoOven runs.
		if (PotatoOven.instance != null) {
			for (int j = 0; j < 3; j++) {
				PotatoOven.instance.potato [j].SetActive (false);
			}
			PotatoOven.instance.ResetpotatoOven ();
		}

        DisableAllParticles();

        #region refreshing list when select new city one more time and coming back again

        CustomerHandler.instance.customerDetails.Clear();
        CustomerHandler.instance.customerDetailsForTotal.Clear();

        #endregion
    }

    #endregion

    #region Methods

    private void SelectItemFromSlab(Transform itemSelected){
		// Runs only when nothing is being dragged, so a second tap during a drag does nothing. The
		// press position keeps scaleOffset as its z, and moved starts at false for the new press.
		if (this.selectedObject == null) {
			this.mousePositionPressed = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, this.scaleOffset);
			this.moved = false;

            // The dragged object is a clone. The slab's own item is hidden rather than destroyed
            // and kept in itemSelected, so it can be shown again when the drop finishes, as
            // PutSelectedToTarget1 does.
            this.selectedObject = Instantiate(itemSelected.gameObject) as GameObject;

            //selecting actual sprite
            SpriteRenderer sprRenderer = this.selectedObject.GetComponent<SpriteRenderer> ();
			this.scaleX = this.selectedObject.transform.localScale.x;
	 		this.scaleY = this.selectedObject.transform.localScale.y;


			//selected item pos
			this.selectedObject.transform.position = itemSelected.position;

			// The recorded scale comes from the source item, and it is what the drops and resets
			// write back onto the dragged object.
			this.scaleX = itemSelected.localScale.x;
			this.scaleY = itemSelected.localScale.y;

            this.itemSelected = itemSelected.gameObject;

            this.itemSelected.transform.position = itemSelected.position;
            this.itemSelected.SetActive(false);
            
			isItemSelected = true;
            canMatchWithCustomers = true;

			// An item without a sprite gets no pick-up sound and no sorting changes;
			// playPlatePutDownSound is set only for an item that has a sprite.
			if (this.selectedObject.GetComponent<SpriteRenderer>().sprite != null)
			{
                playPlatePutDownSound = true;

                SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PICK_UP);
                // The copy draws at order 18. For a plate named "Item" or its clone, each active
                // child gets an order by topping: sauces 19; rosti, bun and potato skins 20;
                // sausage 21; sauerkraut 23. Example: an active Sausage child gets 21 and draws
                // above a Pretzel bun at 20, whose nested sprites get 23 and 22.
                this.selectedObject.GetComponent<SpriteRenderer> ().sortingOrder = 18;
				for (int i = 0; i < this.selectedObject.transform.childCount; i++) {

					if (this.selectedObject.transform.name.Equals ("Item") || this.selectedObject.transform.name.Equals ("Item(Clone)")) {
						// sortOrder is set once, before the child loop. A child whose name matches
						// no case therefore takes the value left by the previous active child, or
						// 16 if none came before; after an active Sausage it gets 21.
						int sortOrder = 16;
						
						for (int k = 0; k < this.selectedObject.transform.childCount; k++) {
							if (this.selectedObject.transform.GetChild (k).gameObject.activeSelf) {
								switch (this.selectedObject.transform.GetChild (k).name) {
								case "Ketchup":
									sortOrder = 19;
									break;
								case "Curry":
									sortOrder = 19;
									break;
									case "Mustard":
									sortOrder = 19;
									break;
								case "Rosti":
									sortOrder = 20;
									break;
								case "Pretzel bun":
									sortOrder = 20;
									this.selectedObject.transform.GetChild (k).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 23;
									this.selectedObject.transform.GetChild (k).GetChild (0).GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 22;
									break;
								case "Sausage":
									sortOrder = 21;
									break;
								case "Sauerkraut":
									sortOrder = 23;
									break;
								case "Potato Skins":
									sortOrder = 20;
									break;
								}
								this.selectedObject.transform.GetChild (k).GetComponent<SpriteRenderer> ().sortingOrder = sortOrder;
							}
						}
					} else if (this.selectedObject.transform.name.Contains ("Chocolate")) {
						this.selectedObject.transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 19;
					}
				}
			}
		}
	}

	void PutSelectedToTarget(Transform t){
		// Any object carrying IngredientDetails adds its ID to the target plate's first child
		// before the name checks below decide what happens to the dragged object.
		if (this.selectedObject.GetComponent<IngredientDetails> ()) {
			t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForAlpineStreet (this.selectedObject.GetComponent<IngredientDetails> ().ID);
			int ingredientID = this.selectedObject.GetComponent<IngredientDetails> ().ID;
		}

		//naming texts
		string sausageCookedText = "SausageCooked";
		string rostiReadyText = "RostiReady";

			// The bottle's index is the first digit, tested in the order 0, 1, 2, that the name
			// contains, and it defaults to 0; "Curry_2" gives 2. The drop re-enables the first
			// chunk sprite at that index, then destroys the copy.
			if (selectedObject.name.Contains ("Curry_")) {
				int index = 0;
				if (selectedObject.name.Contains ("0"))
					index = 0;
				else if (selectedObject.name.Contains ("1"))
					index = 1;
				else if (selectedObject.name.Contains ("2"))
					index = 2;

                curryChunk[index].obj[0].GetComponent<SpriteRenderer>().enabled = true;

				    DestroySelected ();

			
			} else if (selectedObject.name.Contains ("Ketchup_")) {
				int index = 0;
				if (selectedObject.name.Contains ("0"))
					index = 0;
				else if (selectedObject.name.Contains ("1"))
					index = 1;
				else if (selectedObject.name.Contains ("2"))
					index = 2;
				else if (selectedObject.name.Contains ("3"))
					index = 3;
            
                    ketchupChunk[index].obj[0].GetComponent<SpriteRenderer>().enabled = true;
					DestroySelected ();
				
			} else if (selectedObject.name.Contains ("Mustard_")) {
				int index = 0;
				if (selectedObject.name.Contains ("0"))
					index = 0;
				else if (selectedObject.name.Contains ("1"))
					index = 1;
				else if (selectedObject.name.Contains ("2"))
					index = 2;
				else if (selectedObject.name.Contains ("3"))
					index = 3;
			
                    mustardChunk[index].obj[0].GetComponent<SpriteRenderer>().enabled = true;
					DestroySelected ();
				
			} else if(selectedObject.name.Contains("Pretzel bun Raw_")){
				DestroySelected ();
			}else if(selectedObject.name.Contains("Sauerkraut_")){
				DestroySelected ();
			}else if (selectedObject.name.Contains ("Emmental cheese_")) {
				DestroySelected ();
			}else if (selectedObject.name.Equals (sausageCookedText)) {
				int plateID = t.GetComponent<PlateDetails> ().ID;
				//pan or chocolate block clause
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
					 if (selectedObject.name.Equals (sausageCookedText)) {
						Transform item = t.Find ("Item");
							this.selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
                        SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
					}
				}else if (selectedObject.name.Contains ("Sausage_")) {     
                    if (selectedObject.name.Contains("1"))
                    {
                        SausageMaker.instance.sausageUnit[0].sausage.SetActive(false);
                        SausageMaker.instance.sausageUnit[0].sausage.GetComponent<SpriteRenderer>().enabled = true;
                        SausageMaker.instance.sausageUnit[0].sausage.GetComponent<BoxCollider>().enabled = true;
                    }
                    else if (selectedObject.name.Contains("2"))
                    {
                        SausageMaker.instance.sausageUnit[1].sausage.SetActive(false);
                        SausageMaker.instance.sausageUnit[1].sausage.GetComponent<SpriteRenderer>().enabled = true;
                        SausageMaker.instance.sausageUnit[1].sausage.GetComponent<BoxCollider>().enabled = true;
                    }
                    else if (selectedObject.name.Contains("3"))
                    {
                        SausageMaker.instance.sausageUnit[2].sausage.SetActive(false);
                        SausageMaker.instance.sausageUnit[2].sausage.GetComponent<SpriteRenderer>().enabled = true;
                        SausageMaker.instance.sausageUnit[2].sausage.GetComponent<BoxCollider>().enabled = true;
                    }              
                    //destroying selected object
					selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
					int packetID = selectedObject.GetComponent<IngredientDetails> ().ID;
					int newID = packetID;
					Destroy(this.selectedObject);
				    scaleX = 0f;
					scaleY = 0f;
					doScale = true;
					selectedObject = null;

					shouldMove = false;
				}else if(selectedObject.name.Equals (sausageCookedText)){
                    Transform item = t.Find("Item");

                        selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                        this.selectedObject.GetComponent<IngredientDetails>().ID = -1;
                        this.selectedObject.GetComponent<IngredientDetails>().price = 0;
                        this.selectedObject.name = "Cooked Ingredients";
                        this.selectedObject.SetActive(false);
                        selectedObject.transform.position = itemPos;
                        selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z); ;
                        scaleX = 0f;
                        scaleY = 0f;
                        doScale = true;
                        selectedObject = null;
                        SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
				}
		}else if (selectedObject.name.Equals (rostiReadyText)) {
			int plateID = t.GetComponent<PlateDetails> ().ID;
			//pan clause
			if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
				if (selectedObject.name.Equals (rostiReadyText)) {
					Transform item = t.Find ("Item");
						this.selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
						selectedObject.transform.position = itemPos;
						selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
						selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
						scaleX = 0f;
						scaleY = 0f;
						doScale = true;
						selectedObject = null;
                        SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
					}
			}else if (selectedObject.name.Equals (rostiReadyText)) {
				Transform item = t.Find ("Item");
                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                    this.selectedObject.GetComponent<IngredientDetails>().ID = -1;
                    this.selectedObject.GetComponent<IngredientDetails>().price = 0;
                    this.selectedObject.name = "Cooked Ingredients";
                    this.selectedObject.SetActive(false);
                    selectedObject.transform.position = itemPos;
                    selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z); ;
                    scaleX = 0f;
                    scaleY = 0f;
                    doScale = true;
                    selectedObject = null;
                    SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);
				
			}
		}
		// Whatever branch ran, the plate's matched flag and the shared ProductManager.added and
		// checkWithPlate flags are cleared, so the next drop starts unmatched.
		t.GetChild (0).GetComponent<ProductManager> ().matched = false;

		ProductManager.added = false;
		checkWithPlate = false;
	}

	void PutSelectedToTarget1(Transform t){
		if (this.selectedObject.GetComponent<IngredientDetails> ()) {
			t.GetChild (0).GetComponent<ProductManager> ().SetPlateItemsForAlpineStreet (this.selectedObject.GetComponent<IngredientDetails> ().ID);
		}

		//setting Alpha as 1 sysices on plate
		if (itemSelected != null) {
			if (itemSelected.transform.name.Equals ("Item")) {
				itemSelected.SetActive (true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			}
			itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
			itemSelected = null;
			canMatchWithCustomers = false;
			moved = false;
			isItemSelected = false;
		}

		//if matched

		if (t.GetChild (0).GetComponent<ProductManager> ().matched) {
			//naming texts
			string sausageCookedText = "SausageCooked";
			string rostiReadyText = "RostiReady";

			if (selectedObject.name.Equals (sausageCookedText)) {
                

					int plateID = t.GetComponent<PlateDetails> ().ID;
					//pan or chocolate block clause
					if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
					if (selectedObject.name.Equals (sausageCookedText) || selectedObject.name.Equals (rostiReadyText)) {
						Transform item = t.Find ("Item");
						// On the pan path, the pan counts as correctly used only while the plate's
						// item list lacks ID 86. If 86 is already present, the pan gets its
						// wrong-place reset instead. In both cases the scale is restored and the
						// reference dropped.
						if (!item.GetComponent<ProductManager> ().ingredientIDs.Contains (86)) {
							this.selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						} else {
							this.selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInWrongPlace ();
							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
					}
				}else {
					if (selectedObject.name.Equals (sausageCookedText) || selectedObject.name.Equals (rostiReadyText)) {
						Transform item = t.Find ("Item");
						// The non-pan path tests ID 90 the same way. An auto-cooker grandparent is
						// reset by slot from the raw name (SausageRaw_4, _5 and _6 to slots 0, 1
						// and 2). Any other holder gets its collider back, and the object is
						// emptied and hidden. If 90 is already present, shouldMove is set instead.
						if (!item.GetComponent<ProductManager> ().ingredientIDs.Contains (90)) {
							if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>()) {
								switch (selectedObject.name) {
									case "SausageRaw_4":
										AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (0);
										break;
									case "SausageRaw_5":
										AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (1);
										break;
									case "SausageRaw_6":
										AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (2);
										break;
								}
							}else {
								selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;
								this.selectedObject.GetComponent<IngredientDetails> ().ID = -1;
								this.selectedObject.GetComponent<IngredientDetails> ().price = 0;
								this.selectedObject.name = "Cooked Ingredients";
								this.selectedObject.SetActive (false);
								selectedObject.transform.position = itemPos;
								selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
							}
                            
						} else {
							shouldMove = true;
						}
					}

					selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
					scaleX = 0f;
					scaleY = 0f;
					doScale = true;
					selectedObject = null;
				}
			} else {
				// Other matched items are destroyed unless they are burnt sausage or burnt rosti,
				// which are left in place.
				if (!(selectedObject.name.Equals ("Sausage_Burnt") || selectedObject.name.Equals ("Rosti_Burnt"))) {
					selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
					Destroy (this.selectedObject);
					scaleX = 0f;
					scaleY = 0f;
					doScale = true;
					selectedObject = null;
				}
			}
			t.GetChild (0).GetComponent<ProductManager> ().matched = false;
		} else {
			// Unmatched burnt items go back to itemPos and are kept; every other unmatched item is
			// handled by resetSelected1.
			if (selectedObject.name.Equals ("Sausage_Burnt") || selectedObject.name.Equals ("Rosti_Burnt")) {
				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
				selectedObject.transform.position = itemPos;
				scaleX = 0f;
				scaleY = 0f;
				doScale = true;
				selectedObject = null;
			}else
			resetSelected1();
		}
	}

	private void resetSelected(){

		// Pan-cooked and burnt items are never destroyed here: shouldMove is set whether or not
		// they sit in a frying pan.
		if (selectedObject.name.Equals ("SausageCooked") || selectedObject.name.Equals ("Sausage_Burnt") || selectedObject.name.Equals ("RostiReady") || selectedObject.name.Equals ("Rosti_Burnt")) {
			if (selectedObject.transform.parent != null) {
				if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
					shouldMove = true;
				}
			}

            shouldMove = true;
		} else {
			// Other items are destroyed only when a product was added and checkWithPlate is set,
			// and both flags are then cleared; otherwise shouldMove is set. In both cases every
			// slab gets platesOrignalScale back.
			if (ProductManager.added && checkWithPlate) {
				ProductManager.added = false;
				checkWithPlate = false;
				DestroySelected ();
            }else {
				shouldMove = true;
			}

			for (int i = 0; i < slab.Length; i++) {
				slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}
		}
	}

	private void resetSelected1(){

		// Pan-cooked and burnt items return to itemPos with their recorded scale, and one whose
		// parent is a frying pan also triggers the pan's wrong-place reset and a sound. Anything
		// else is destroyed, and the slabs get their original scale back.
		if (selectedObject.name.Equals ("SausageCooked") || selectedObject.name.Equals ("Sausage_Burnt") || selectedObject.name.Equals ("RostiReady") || selectedObject.name.Equals ("Rosti_Burnt")) {

			if (selectedObject.transform.parent.GetComponent<FryingPanDetails> ()) {
				this.selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInWrongPlace ();
                SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
			}
			selectedObject.transform.position = itemPos;
			selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
			scaleX = 0f;
			scaleY = 0f;
			selectedObject = null;
			doScale = true;
		} else {
			selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy (this.selectedObject);
			scaleX = 0f;
			scaleY = 0f;
			selectedObject = null;
			doScale = true;

			for (int i = 0; i < slab.Length; i++) {
				slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}
		}


        // Each of these four checks looks for a tutorial "place it here" step. If one is active,
        // it hides that step and shows the prompt to fetch the item again; for example,
        // PlaceSausageHere becomes TakeSausageFromPan, so an unmatched drop sends the player back
        // one step.
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlacePretzelBunHere)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlacePretzelBunHere);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapHereToTakeOnePretzelBun);
        }


        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceSausageHere)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceSausageHere);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TakeSausageFromPan);
        }


        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceKetchupHere)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceKetchupHere);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.CustomerAlsoWantsKetchup);
        }

        
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceCheeseHere)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceCheeseHere);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.GratedPotatoIsReadyNowWeCanPutCheese);
        }

    }

    public void DestroySelected(){
		// Does nothing when no object is selected. Otherwise it restores, destroys and forgets the
		// copy and sets every slab back to platesOrignalScale. The sauce and plain-ingredient
		// branches of PutSelectedToTarget end here.
		if (this.selectedObject != null) {
			this.selectedObject.transform.localScale = new Vector3 (this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
			Destroy (this.selectedObject);
			this.scaleX = 0f;
			this.scaleY = 0f;
			this.doScale = true;
			this.selectedObject = null;

			for (int i = 0; i < slab.Length; i++) {
				slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}
		}
	}

	#endregion
}
