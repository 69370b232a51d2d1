/*
 * Drives the picking up and dropping of kitchen items, and sets up or clears the station for a
 * level. SelectItemFromSlab hides the touched item and holds a clone of it in selectedObject,
 * keeping the source in itemSelected and its scale in scaleX and scaleY. OnMouseUpCustom1 then
 * raycasts from the clone to decide whether it landed on a plate, a customer, the dust bin or
 * nothing, restores scales and the hidden source, and plays drop sounds. PutSelectedToTarget moves
 * a cooked ingredient onto a plate only when that plate has no conflicting ingredient. Start runs
 * the unlock check, sprite choice and beverage start once, and ResetProgress clears slabs,
 * customers and any held clone.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class AsianKitchenManager : MonoBehaviour {
    /// <summary>
    /// Handles pointer release. The hidden source item is shown again before any drop logic runs,
    /// so it reappears even when an early return follows; the drop outcome comes from a raycast at
    /// the held clone's position.
    /// </summary>
    public void OnMouseUpCustom1()
	{
		doScale = false;
		if (itemSelected != null)
		{
			// A source named "Item" sits on a slab whose own sprite renderer is shown again along
			// with it.
			if (itemSelected.transform.name.Equals("Item"))
			{
				itemSelected.SetActive(true);
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			}
			if (itemSelected.name.Equals("Main Beverage"))
			{
				if (itemSelected.transform.parent != null)
				{
					if (itemSelected.transform.parent.Find("Shadow") != null)
					{
						itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
						SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
					}
				}
			}
		}
		if (selectedObject != null)
		{
			// Every slab goes back to platesOrignalScale on x and y, keeping its own z.
			for (int i = 0; i < slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}

			if(scaledObj != null){
				if(scaledObj.objTransform != null){
					scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
					scaledObj = null;
				}
			}
			GameObject gameObject = null;
			GameObject gameObject2 = null;
			GameObject gameObject3 = null;
			// The component checks run in order, so an object that has a ProductManager is treated
			// as a plate product even if it also carries ingredient or product details.
			if (selectedObject != null)
			{
				if ((bool)selectedObject.GetComponent<ProductManager>())
                {
					gameObject = selectedObject;
				}
				else if ((bool)selectedObject.GetComponent<IngredientDetails>())
                {
					gameObject3 = selectedObject;
				}
				else if ((bool)selectedObject.GetComponent<ProductDetails>())
				{
					gameObject2 = selectedObject;
				}
			}
			// Returning here leaves moved, matched, wrongDelivery and the sound flags as they are,
			// because their resets come further down.
			if (resultScreen.activeSelf || !GameManager.canGoInside)
			{
				return;
			}
			if (inputType == InputType.SelectAndPut)
				{
					if (moved)
					{
						// The ray starts at z = -5 and runs 5 units forward, so it only finds
						// colliders lying between z = -5 and z = 0 under the clone.
						Vector3 origin = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
						if (Physics.Raycast(origin, Vector3.forward, out hit1, 5f))
						{
							// A hit on the overlay ends the release early, leaving the clone and
							// the selection state untouched.
							if (hit1.collider.gameObject.name.Equals("BG Overlay"))
							{
								return;
							}
							// Names holding "Plate" count as drop targets, but "PlateChunk" is
							// excluded even though it also contains "Plate".
							if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
							{
								if (selectedObject != null)
								{
									if (!isItemSelected)
									{
										PutSelectedToTarget1(hit1.collider.transform);
									}
									else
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
											selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
											Destroy(selectedObject);
											scaleX = 0f;
											scaleY = 0f;
											doScale = true;
											selectedObject = null;
										}
									}
								}
							}
							else if (hit1.collider.gameObject.name.Contains("Tofu"))
							{
							}

							else if (hit1.collider.gameObject.name.Contains("Customer"))
							{
								Transform transform = hit1.collider.transform;
								MoveCustomer component = transform.GetComponent<MoveCustomer>();
								// The product is only checked against a customer who is neither
								// arriving nor leaving, and only if matching was enabled at
								// pickup.
								if (!component.isComing && !component.isGoing && canMatchWithCustomers)
								{
									CheckProduct(transform, itemSelected.transform);
								}
								// Matching is turned off right after one attempt, so a single
								// release can check a customer at most once.
								canMatchWithCustomers = false;
								// When matched is still false, the pick is undone. Otherwise the
								// order bubble and every scaled customer go back to their original
								// x and y, with z set to 1.
								if (!matched)
								{
									if (isItemSelected)
									{
										itemSelected.SetActive(true);
										itemSelected.GetComponent<SpriteRenderer>().enabled = true;
									}
									isItemSelected = false;
									if (selectedObject != null)
									{
										resetSelected1();
									}
								}
								else
								{
									ResetCustomerOrderScale();
									for (int i = 0; i < scaleCustomers.Length; i++)
									{
										scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
										customerScaledObj = null;
									}
								}
								matched = false;
							}
							else if (hit1.collider.gameObject.name.Contains("DustBin"))
							{
								HandleDustBin();
							}
							else
							{
								isItemSelected = false;
								if (selectedObject != null)
								{
									resetSelected1();
								}
							}
						}

					}
					else
					{
						if (selectedObject != null)
						{
							resetSelected1();
							Destroy(selectedObject);
							selectedObject = null;
						}
						if (isItemSelected)
						{
							isItemSelected = false;
							canMatchWithCustomers = false;
							if(itemSelected.name.Contains("SpecialItem2")){
								// The shadow index is totalCakeSlices minus AsianPuddingCount,
								// floored at 0. For example, 6 and 4 give t = 2, so shadowObj[2]
								// is shown and shadowObj[3], if present, is hidden.
								int t = (Global.totalCakeSlices-Global.AsianPuddingCount);
								if(t < 0)
								{
									t=0;
								}
								SpecialItem2.instance.shadowObj[t].gameObject.SetActive(true);
								if(t < SpecialItem2.instance.shadowObj.Length - 1)
								{
									SpecialItem2.instance.shadowObj[t + 1].gameObject.SetActive(false);
								}
			
								SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
							}
							itemSelected.GetComponent<SpriteRenderer>().enabled = true;
							itemSelected.SetActive(true);
							itemSelected = null;
						}
						// This covers a source item still held while isItemSelected is false, so
						// it is never left hidden.
						if(itemSelected != null)
						{
							itemSelected.SetActive(true);
							itemSelected.GetComponent<SpriteRenderer>().enabled = true;
							itemSelected = null;

							isItemSelected = false;
						}

						canMatchWithCustomers = false;
					}
				}
				// These resets run on every release that gets past the early returns above.
				moved = false;
				matched = false;
						// Once the pudding count drops to zero or below, the refill prompt is
						// shown and the first pudding shadow is hidden; this is checked on every
						// such release, whatever was dropped.
						if (Global.AsianPuddingCount <= 0) 
						{
							if (!refillSpecialItem.activeSelf)
							{
								refillSpecialItem.SetActive(true);
								
							}
							SpecialItem2.instance.shadowObj[0].SetActive(false);


						}

			// The drop sounds play only while wrongDelivery is still true, and it is set back to
			// true at the end of each release. The plate sound also needs playPlatePutDownSound,
			// which a pickup with a sprite turns on.
			if(gameObject != null && wrongDelivery){
			   if(playPlatePutDownSound){
			       SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_PLATE_DROP);
			   }
			}
			if(gameObject2 != null && wrongDelivery){
			    // Product ID 214 plays the dumpling vessel drop and 215 the appetizer select. 213
			    // plays both the beverage delivery and the glass return. Any other ID is silent.
			    switch(gameObject2.GetComponent<ProductDetails>().ID){
				  case 214:
				    SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_DUMPLING_VESSEL_DROP);
				    break;
				  case 215:
				    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
				    break;
				  case 213:
				    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
				    SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
					break;
				}
			}
			shouldPlaySFX = false;
			wrongDelivery = true;
			playPlatePutDownSound = false;
		   
			
		}
	}
	

	/// <summary>
	/// Places the held object on plate t. A dropped ingredient is first added to the plate's item,
	/// and the plate's matched flag then decides which branch runs. Cooked tofu, fish or steak
	/// leave their cooker and end the selection, a clash or a burnt piece sets shouldMove, and
	/// anything else sets checkWithPlate and resets the selection.
	/// </summary>
	private void PutSelectedToTarget(Transform t)
	{
		if ((bool)selectedObject.GetComponent<IngredientDetails>())
		{
			t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForAsianStreet(selectedObject.GetComponent<IngredientDetails>().ID);
		}
		if (t.GetChild(0).GetComponent<ProductManager>().matched)
		{
		   
			string value = "Tofu";
			string value2 = "Fish";
			string value3 = "Steak";


		    // Each cooked kind refuses a plate whose item already holds either of the other two
		    // IDs. Going by the sprite switch below, 35 is tofu, 36 is fish and 37 is steak, so
		    // fish rejects 35 and 37.
		    if (selectedObject.name.Equals(value2) || selectedObject.name.Equals(value) || selectedObject.name.Equals(value3))
			{
				int iD = t.GetComponent<PlateDetails>().ID;
				// A piece whose parent has FryingPanDetails came from a frying pan. The pan is
				// reset and the piece is parked at itemPos with no sprite, its stored scale is
				// restored, scaleX and scaleY are zeroed, and the plate's particles are stopped.
				if ((bool)selectedObject.transform.parent.GetComponent<FryingPanDetails>())
				{

					if (selectedObject.name.Equals(value2))
					{
				
						Transform transform = t.Find("Item");
						if (!transform.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform.GetComponent<ProductManager>().ingredientIDs.Contains(37))
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
							StartCoroutine(StopParticle(iD));
						}
						else
						{
							// shouldMove is set instead of placing the piece when the plate
							// already holds a different cooked kind.
							shouldMove = true;
						}
					}
					else if (selectedObject.name.Equals(value))
					{
						Transform transform2 = t.Find("Item");
						if (!transform2.GetComponent<ProductManager>().ingredientIDs.Contains(37) && !transform2.GetComponent<ProductManager>().ingredientIDs.Contains(36))
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
							StartCoroutine(StopParticle(iD));
						}
						else
						{
							shouldMove = true;
						}
					}
					else if (selectedObject.name.Equals(value3))
					{
						Transform transform3 = t.Find("Item");
						if (!transform3.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform3.GetComponent<ProductManager>().ingredientIDs.Contains(36))
						{
							selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
							StartCoroutine(StopParticle(iD));
						}
						else
						{
							shouldMove = true;
						}
					}

				}
				else if (selectedObject.name.Equals(value2))
				{
					Transform transform4 = t.Find("Item");
					if (!transform4.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform4.GetComponent<ProductManager>().ingredientIDs.Contains(37))
					{
						// A grandparent with AutoCookerManager means the piece came from the auto
						// cooker. The index passed is 1 for fish, 0 for tofu and 2 for steak.
						if ((bool)selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
						{
							AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
						}
						else
						{
							// Outside the auto cooker the holder's collider is turned back on, and
							// the piece is marked empty: ID -1, price 0, renamed "Cooked
							// Ingredients" and deactivated.
							selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
							selectedObject.GetComponent<IngredientDetails>().ID = -1;
							selectedObject.GetComponent<IngredientDetails>().price = 0;
							selectedObject.name = "Cooked Ingredients";
							selectedObject.SetActive(false);
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
						}
						// The scale is restored before selectedObject is cleared, because the
						// reference is lost after that.
						selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
						scaleX = 0f;
						scaleY = 0f;
						doScale = true;
						selectedObject = null;
						StartCoroutine(StopParticle(iD));
					}
					else
					{
						shouldMove = true;
					}
				}
				else if (selectedObject.name.Equals(value))
				{
					Transform transform5 = t.Find("Item");
					if (!transform5.GetComponent<ProductManager>().ingredientIDs.Contains(37) && !transform5.GetComponent<ProductManager>().ingredientIDs.Contains(36))
					{
						if ((bool)selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
						{
							AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
						}
						else
						{
							selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
							selectedObject.GetComponent<IngredientDetails>().ID = -1;
							selectedObject.GetComponent<IngredientDetails>().price = 0;
							selectedObject.name = "Cooked Ingredients";
							selectedObject.SetActive(false);
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
						}
						selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
						scaleX = 0f;
						scaleY = 0f;
						doScale = true;
						selectedObject = null;
						StartCoroutine(StopParticle(iD));
					}
					else
					{
						shouldMove = true;
					}
				}
				else if (selectedObject.name.Equals(value3))
				{
					Transform transform6 = t.Find("Item");
					if (!transform6.GetComponent<ProductManager>().ingredientIDs.Contains(35) && !transform6.GetComponent<ProductManager>().ingredientIDs.Contains(36))
					{
						if ((bool)selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
						{
							AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
						}
						else
						{
							selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
							selectedObject.GetComponent<IngredientDetails>().ID = -1;
							selectedObject.GetComponent<IngredientDetails>().price = 0;
							selectedObject.name = "Cooked Ingredients";
							selectedObject.SetActive(false);
							selectedObject.transform.position = itemPos;
							selectedObject.GetComponent<SpriteRenderer>().sprite = null;
						}
						selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
						scaleX = 0f;
						scaleY = 0f;
						doScale = true;
						selectedObject = null;
						StartCoroutine(StopParticle(iD));
					}
					else
					{
						shouldMove = true;
					}
				}
			}
			
			
			else if (selectedObject.name.Equals("Tofu_Burnt") || selectedObject.name.Equals("Fish_Burnt") || selectedObject.name.Equals("Steak_Burnt"))
			{
				shouldMove = true;
			}
			else
			{
				checkWithPlate = true;
			    resetSelected();
			}
			// The flag is cleared so the next drop on this plate is judged fresh.
			t.GetChild(0).GetComponent<ProductManager>().matched = false;
					   
		}
		else if (selectedObject.name.Equals("Tofu_Burnt") || selectedObject.name.Equals("Fish_Burnt") || selectedObject.name.Equals("Steak_Burnt"))
		{
			shouldMove = true;
		}
		else
		{
				checkWithPlate = true;
				resetSelected();
		}
	}
	
    /// <summary>
    /// Starts a pickup only when nothing is already held. The touched item is cloned into
    /// selectedObject, the original is hidden and kept in itemSelected, and customer matching is
    /// enabled for the coming release.
    /// </summary>
    private void SelectItemFromSlab(Transform itemSelected)
	{
	   if (selectedObject == null)
		{
			mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
			
				// moved starts false, so a release with no drag in between takes the "not moved"
				// path in OnMouseUpCustom1.
				moved = false;
			
			selectedObject = (GameObject)Instantiate(itemSelected.gameObject);
			scaleX = selectedObject.transform.localScale.x;
			scaleY = selectedObject.transform.localScale.y;
			
			selectedObject.transform.position = itemSelected.position;
			// The source's local scale is what gets restored on the clone when it is dropped or
			// destroyed.
			scaleX = itemSelected.localScale.x;
			scaleY = itemSelected.localScale.y;
			this.itemSelected = itemSelected.gameObject;
			this.itemSelected.transform.position = itemSelected.position;
			this.itemSelected.SetActive(false);
			
			isItemSelected = true;
			canMatchWithCustomers = true;
				// Only a clone with a sprite plays the plate pick sound and arms the plate drop
				// sound for the release.
				if (selectedObject.GetComponent<SpriteRenderer>().sprite != null)
				{
					playPlatePutDownSound = true;
					SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_PLATE_PICK);
					selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
					for (int i = 0; i < selectedObject.transform.childCount; i++)
					{
						// Unity names a clone of "Item" as "Item(Clone)", which is why both names
						// are accepted.
						if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
						{
							// sorting carries over from one active child to the next. A child with
							// a name not in the switch gets the previous child's value, so after
							// "B" it would get 17.
							int sorting = 16;
							for (int j = 0; j < selectedObject.transform.childCount; j++)
							{
								if (selectedObject.transform.GetChild(j).gameObject.activeSelf)
								{
									switch (selectedObject.transform.GetChild(j).name)
									{
									case "T":
										sorting = 18;
										break;
									case "F":
										sorting = 18;
										break;
									case "S":
										sorting = 18;
										break;
									case "B":
										sorting = 17;
										break;
									case "N":
										sorting = 16;
										break;
									case "Sg":
										sorting = 16;
										break;
									}
									selectedObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sortingOrder = sorting;
								}
							}
						}
					}
				}
		}
	}

	/// <summary>
	/// Empties every slab product, drops any held clone and selection, hides customers, slab items,
	/// pan contents, particles and dispensers, and clears both customer detail lists.
	/// </summary>
	public void ResetProgress()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			slab[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
			ProductManager component = slab[i].GetChild(0).GetComponent<ProductManager>();
			component.productID = -1;
			component.productPrice = 0;
			component.XP = 0;
			component.spriteName = string.Empty;
		
			component.ingredientIDs.Clear();
			component.ingredientContains = null;
			slab[i].transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		isItemSelected = false;
		itemSelected = null;
		// The stored scale is put back before the clone is destroyed, then scaleX and scaleY are
		// zeroed either way.
		if (selectedObject != null)
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy(selectedObject);
		}
		scaleX = 0f;
		scaleY = 0f;
		doScale = true;
		selectedObject = null;
		selectedSlab = -1;
				for (int k = 0; k < CustomerHandler.instance.Customers.Length; k++)
		{
			CustomerHandler.instance.Customers[k].gameObject.SetActive(false);
		}
		for (int l = 0; l < slab.Length; l++)
		{
			slab[l].GetChild(0).gameObject.SetActive(false);
		}
		for (int m = 0; m < fryingPan.Length; m++)
		{
			fryingPan[m].GetChild(0).gameObject.SetActive(false);
		}
		
		DisableAllParticles();
		if (Global.DumplingUnlocked == 1)
		{
          
			// The raw appetizer shown is chosen by the product's upgrade level, and only the first
			// capacity plates have their child 1 sprite cleared. For example, capacity 2 clears
			// plates 0 and 1.
			appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
			int upgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
			int capacity = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].capacity[upgradeLevel];
			for (int i = 0; i < capacity;i++)
			{
				appetizerPlates[i].transform.GetChild(1).transform.GetComponent<SpriteRenderer>().sprite = null;
			}
		}
		// colaDrop and steamParticle use the same index as colaDispencer, so they need at least as
		// many entries.
		for (int l = 0; l < BeverageManager.instance.colaDispencer.Length; l++)
		{
			BeverageManager.instance.colaDispencer[l].transform.gameObject.SetActive(false);
			BeverageManager.instance.colaDrop[l].gameObject.SetActive(false);
			BeverageManager.instance.steamParticle[l].gameObject.SetActive(false);
		}
		CustomerHandler.instance.customerDetails.Clear();
		CustomerHandler.instance.customerDetailsForTotal.Clear();
	}

  
	
	/// <summary>
	/// Puts the hidden source item back without any drop logic. Unlike the release handler, it
	/// plays no sound and leaves selectedObject as it is.
	/// </summary>
	public void EnableItem()
	{
		if (itemSelected != null)
		{
			if (itemSelected.transform.name.Equals("Item"))
			{
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			}
			if (itemSelected.name.Equals("Main Beverage"))
			{
				if (itemSelected.transform.parent != null)
				{
					if (itemSelected.transform.parent.Find("Shadow") != null)
					{
						itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
					}
				}
			}
			itemSelected.SetActive(true);
			itemSelected.GetComponent<SpriteRenderer>().enabled = true;
			itemSelected = null;
		}
		isItemSelected = false;
	}
    void Awake()
    {
        // Awake runs before any Start in the scene, so instance is set before Start methods use
        // it.
        instance = this;
    }

    /// <summary>
    /// When the street opens, unlocks what the level being played has reached and shows the
    /// stations for it, then picks the item sprites by upgrade level, and the green tea
    /// dispensers that are shown start pouring.
    /// </summary>
    void Start()
    {
        CheckForItemUnlocking(Global.levelNumber);
        ChangeItemSpriteAccordingToUpgradeLevel();
        StartPreparingMainBeverage();
    }

    /// <summary>
    /// For every slab item, each child with IngredientDetails gets the sprite for its ingredient's
    /// current upgrade level. IDs 35 to 40 map to upgrade slots 0 to 5, and other IDs are left
    /// alone. For example, ID 36 at upgrade level 2 takes fishSprites[2].
    /// </summary>
    public void ChangeItemSpriteAccordingToUpgradeLevel()
	{
		for (int i = 0; i < slab.Length; i++)
		{
			Transform transform = slab[i].Find("Item");
			int num = 0;
			IngredientUpgrade ingredientUpgrade;
			for (int j = 0; j < transform.childCount; j++)
			{
				if ((bool)transform.GetChild(j).GetComponent<IngredientDetails>())
				{
					switch (transform.GetChild(j).GetComponent<IngredientDetails>().ID)
					{
					case 35:
						num = 0;
						ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
						transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = tofuSprites[ingredientUpgrade.upgradeLevel];
						break;
					case 36:
						num = 1;
						ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
						transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = fishSprites[ingredientUpgrade.upgradeLevel];
						break;
					case 37:
						num = 2;
						ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
						transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = steakSprites[ingredientUpgrade.upgradeLevel];
						break;
					case 39:
						num = 4;
						ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
						transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = soygravySprites[ingredientUpgrade.upgradeLevel];
						break;
					case 38:
						num = 3;
						ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
						transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = bokchoySprites[ingredientUpgrade.upgradeLevel];
						break;
					case 40:
						num = 5;
						ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[num];
						transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = noodlesSprites[ingredientUpgrade.upgradeLevel];
						break;
					}
				}
			}
		}
	}

   /// <summary>
   /// Each item unlocks once, when levelNo reaches its unlock level and its flag is still 0. The
   /// flag then keeps totalNumberOfItemsUnlocked from being counted twice: dumpling, fish and steak
   /// add 2, soy gravy and pudding add 1.
   /// </summary>
   public void CheckForItemUnlocking(int levelNo)
	{
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].unlockLevel && Global.DumplingUnlocked == 0)
		{
			Global.DumplingUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if(levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].unlockLevel && Global.FishUnlocked == 0)
		{
			Global.FishUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if(levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].unlockLevel && Global.SteakUnlocked == 0)
		{
			Global.SteakUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 2;
		}
		if(levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].unlockLevel && Global.SoyGravy == 0)
		{
			Global.SoyGravy = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if(levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].unlockLevel && Global.AsianPuddingUnlocked == 0)
		{
			Global.AsianPuddingUnlocked = 1;
			Global.totalNumberOfItemsUnlocked += 1;
		}
		// The pudding tray can only be used once pudding is unlocked and there is pudding left.
		if(Global.AsianPuddingUnlocked != 0 && Global.AsianPuddingCount > 0)
		{
			puddingTray.enabled = true;
		}
		else 
		{
			puddingTray.enabled = false;
		}
		ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
		int upgradeLevel = applianceUpgrade.upgradeLevel;
		int capacity = applianceUpgrade.capacity[upgradeLevel];
		// Only the first capacity storage slots are switched on, and none are switched off here.
		// The warmer sprite is picked by capacity minus one, so capacity 3 uses
		// foodWarmerSprites[2].
		for (int i = 0; i < capacity;i++)
		{
			storage[i].gameObject.SetActive(true);
		}
		foodWarmerSpriteRendrer.sprite = foodWarmerSprites[capacity - 1];
		if (Global.DumplingUnlocked != 0)
		{
            stewPot.SetActive(true);
			appetizerRaw[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].SetActive(true);
			int upgradeLevel2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
			int num = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].capacity[upgradeLevel2];
			// All appetizer plates are first shown faded, with alpha 100 of 255 and child 0
			// active. The first num plates are then made opaque with child 0 hidden; for example,
			// 4 plates with capacity 2 leave plates 2 and 3 faded.
			for (int j = 0; j < appetizerPlates.Length; j++)
			{
				appetizerPlates[j].SetActive(true);
				appetizerPlates[j].GetComponent<SpriteRenderer>().enabled = true;
				appetizerPlates[j].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
				appetizerPlates[j].transform.GetChild(0).gameObject.SetActive(true);
			}
			for (int k = 0; k < num; k++)
			{
				appetizerPlates[k].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, byte.MaxValue);
				appetizerPlates[k].transform.GetChild(0).gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Only dispensers whose parent object is active get their drop shown and their pour started
	/// through BeverageManager.StartNow.
	/// </summary>
	public void StartPreparingMainBeverage()
	{
		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
		{
			if (BeverageManager.instance.colaDispencer[i].transform.parent.gameObject.activeSelf)
			{
				BeverageManager.instance.colaDrop[i].gameObject.SetActive(true);
				BeverageManager.instance.StartNow(i);
			}
		}
	}
}
