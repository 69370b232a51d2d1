/*
 * Handles releasing a dragged kitchen object and the set-up and reset of the bubble tea kitchen.
 * SelectItemFromSlab starts a drag by cloning the pressed item into selectedObject and hiding the
 * original in itemSelected. OnMouseUpCustom1 then restores the hidden sources and casts a ray at
 * the clone's position to choose a glass, customer, dust bin or other outcome. It ends by playing
 * drop sounds chosen from flags that are reset for the next drag. Start unlocks items for the
 * current level and applies upgrade prices and sprites, and ResetProgress empties glasses,
 * appliances and customers.
 */
using System;
using DG.Tweening;
using UnityEngine;

public partial class BubbleTeaKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Ends a drag. The original under the pointer is restored first; everything after that needs
	/// selectedObject, so with no drag in progress only the first block runs.
	/// </summary>
	public void OnMouseUpCustom1()
	{
		this.doScale = false;
		if (this.itemSelected != null)
		{
			// An original named "Item" sits under a glass whose PlateDetails.ID indexes
			// glassShadow, so that ID must lie within glassShadow's bounds.
			if (this.itemSelected.transform.name.Equals("Item"))
			{
				this.glassShadow[this.itemSelected.transform.parent.gameObject.GetComponent<PlateDetails>().ID].SetActive(true);
				this.itemSelected.SetActive(true);
				this.itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			}
			else if (this.selectedObject.name.Contains("Pretzel"))
			{
				// For a pretzel the original comes back together with the collider on its first
				// child, so it can be picked again.
				this.itemSelected.SetActive(true);
				this.itemSelected.transform.GetComponent<SpriteRenderer>().enabled = true;
				this.itemSelected.transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
			}
		}
		if (this.selectedObject != null)
		{
			if (this.ingredientobject != null)
			{
				// The ingredient source was hidden during the drag; its collider, sprite and first
				// child come back, and clearing the field stops a second restore.
				this.ingredientobject.GetComponent<BoxCollider>().enabled = true;
				this.ingredientobject.GetComponent<SpriteRenderer>().enabled = true;
				this.ingredientobject.transform.GetChild(0).gameObject.SetActive(true);
				this.ingredientobject = null;
			}
			for (int i = 0; i < this.glass.Length; i++)
			{
				// Every glass returns to platesOrignalScale on x and y, keeping its own z.
				this.glass[i].transform.localScale = new Vector3(this.platesOrignalScale, this.platesOrignalScale, this.glass[i].transform.localScale.z);
			}
			if (this.selectedObject.name.Contains("WhippedCream_"))
			{
				this.whipperedcreamSpoonOnIcecream.SetActive(true);
			}
			else if (this.selectedObject.name.Contains("Boba_"))
			{
				// The digit in the name picks the steamer slot, tested in the order "1", "2", "3":
				// "Boba_2" re-enables boba[1]. A name holding several digits takes the first
				// branch that matches.
				if (this.selectedObject.name.Contains("1"))
				{
					BobaSteamer.instance.boba[0].GetComponent<SpriteRenderer>().enabled = true;
					BobaSteamer.instance.boba[0].GetComponent<BoxCollider>().enabled = true;
				}
				else if (this.selectedObject.name.Contains("2"))
				{
					BobaSteamer.instance.boba[1].GetComponent<SpriteRenderer>().enabled = true;
					BobaSteamer.instance.boba[1].GetComponent<BoxCollider>().enabled = true;
				}
				else if (this.selectedObject.name.Contains("3"))
				{
					BobaSteamer.instance.boba[2].GetComponent<SpriteRenderer>().enabled = true;
					BobaSteamer.instance.boba[2].GetComponent<BoxCollider>().enabled = true;
				}
			}
			if (this.scaledObj != null && this.scaledObj.objTransform != null)
			{
				// scaledObj holds one object enlarged during the drag with its original uniform
				// scale; it is restored once and cleared.
				this.scaledObj.objTransform.transform.localScale = new Vector3(this.scaledObj.originalScale, this.scaledObj.originalScale, this.scaledObj.objTransform.transform.localScale.z);
				this.scaledObj = null;
			}
			GameObject selectedProduct = null;
			GameObject selectedProductItem = null;
			GameObject selectedIngredient = null;
			if (this.selectedObject != null)
			{
				// Only one of the three locals is set, tested as ProductManager, then
				// IngredientDetails, then ProductDetails; they choose the sounds at the end.
				if (this.selectedObject.GetComponent<ProductManager>())
				{
					selectedProduct = this.selectedObject;
				}
				else if (this.selectedObject.GetComponent<IngredientDetails>())
				{
					selectedIngredient = this.selectedObject;
				}
				else if (this.selectedObject.GetComponent<ProductDetails>())
				{
					selectedProductItem = this.selectedObject;
				}
			}
			// With the result screen up or GameManager.canGoInside false, nothing below runs,
			// including the flag resets.
			if (!this.resultScreen.activeSelf && GameManager.canGoInside)
			{
				if (this.inputType == InputType.SelectAndPut)
				{
					if (this.moved)
					{
						// The ray starts at z = -5 at the clone's x and y and runs 5 units along
						// +z, so only colliders between z -5 and 0 count. If nothing is hit, no
						// drop branch runs, but the resets below still do.
						if (Physics.Raycast(new Vector3(this.selectedObject.transform.position.x, this.selectedObject.transform.position.y, -5f), Vector3.forward, out this.hit1, 5f))
						{
							if (this.hit1.collider.gameObject.name.Equals("BG Overlay"))
							{
								// Returning here leaves the clone, the hidden original and every
								// flag untouched, and skips the sounds and resets.
								return;
							}
							if (this.hit1.collider.gameObject.name.Contains("Glass") && !this.hit1.collider.gameObject.name.Contains("GlassChunk"))
							{
								if (this.selectedObject != null)
								{
									if (!this.isItemSelected)
									{
										// A dragged object with no hidden original is handed to
										// PutSelectedToTarget1 on the hit glass.
										this.PutSelectedToTarget1(this.hit1.collider.transform);
										this.shouldMove = false;
									}
									else
									{
										if (this.isItemSelected)
										{
											// A slab item dropped on a glass is refused: its
											// original is shown again and the clone is scaled back
											// and destroyed.
											this.itemSelected.SetActive(true);
											this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
											this.itemSelected = null;
										}
										this.isItemSelected = false;
										if (this.selectedObject != null)
										{
											this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
											UnityEngine.Object.Destroy(this.selectedObject);
											this.scaleX = 0f;
											this.scaleY = 0f;
											this.doScale = true;
											this.selectedObject = null;
										}
									}
								}
							}
							else if (this.hit1.collider.gameObject.name.Contains("Customer"))
							{
								// CheckProduct only runs for a customer who is neither arriving
								// nor leaving, and only while canMatchWithCustomers is still set
								// from SelectItemFromSlab. It receives the original's transform.
								Transform customer = this.hit1.collider.transform;
								MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
								if (!moveCustomer.isComing && !moveCustomer.isGoing && this.canMatchWithCustomers)
								{
									this.CheckProduct(customer, this.itemSelected.transform);
								}
								// Cleared straight away, so one pick can be matched against
								// customers at most once.
								this.canMatchWithCustomers = false;
								if (!this.matched)
								{
									// Not matched: the original reappears and the clone goes back
									// through resetSelected1. Matched: the order and every
									// customer return to their stored scales.
									if (this.isItemSelected)
									{
										this.itemSelected.SetActive(true);
										this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
									}
									this.isItemSelected = false;
									if (this.selectedObject != null)
									{
										this.resetSelected1();
									}
								}
								else
								{
									this.ResetCustomerOrderScale();
									for (int j = 0; j < this.scaleCustomers.Length; j++)
									{
										this.scaleCustomers[j].customerobj.localScale = new Vector3(this.scaleCustomers[j].originalScaleX, this.scaleCustomers[j].originalScaleY, 1f);
										this.customerScaledObj = null;
									}
								}
								this.matched = false;
							}
							else if (this.hit1.collider.gameObject.name.Contains("DustBin"))
							{
								this.HandleDustBin();
							}
							else
							{
								// Any other collider counts as a failed drop, and the clone is
								// reset.
								this.isItemSelected = false;
								if (this.selectedObject != null)
								{
									this.resetSelected1();
								}
							}
						}
					}
					else
					{
						// No movement means a tap: the clone is reset, destroyed and forgotten,
						// and the original is shown again.
						if (this.selectedObject != null)
						{
							this.resetSelected1();
							UnityEngine.Object.Destroy(this.selectedObject);
							this.selectedObject = null;
						}
						if (this.isItemSelected)
						{
							this.isItemSelected = false;
							this.canMatchWithCustomers = false;
							if (this.itemSelected.name.Contains("SpecialItem2"))
							{
								// Worked example: totalCakeSlices 6 and a count of 4 give shadow
								// 2. A count above the total would go negative and is clamped to
								// 0.
								int shadowIndex = Global.totalCakeSlices - Global.BubbleTeaFortuneCookiesCount;
								if (shadowIndex < 0)
								{
									shadowIndex = 0;
								}
								SpecialItem2.instance.shadowObj[shadowIndex].gameObject.SetActive(true);
								SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
							}
							if (this.itemSelected.GetComponent<SpriteRenderer>() != null)
							{
								this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
							}
							this.itemSelected.SetActive(true);
							this.itemSelected = null;
						}
						else if (this.itemSelected != null)
						{
							// Covers an original that is still set while isItemSelected is already
							// false.
							this.itemSelected.SetActive(true);
							if (this.itemSelected.GetComponent<SpriteRenderer>() != null)
							{
								this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
							}
							this.itemSelected = null;
							this.isItemSelected = false;
						}
						this.canMatchWithCustomers = false;
					}
				}
				// Cleared on every release that passes the gate, so the next press starts as a tap
				// with no match.
				this.moved = false;
				this.matched = false;
				// While Global.BubbleTeaFortuneCookiesCount is zero or below, each release shows
				// refillSpecialItem, recomputes InGameState's size and hides the first
				// SpecialItem2 shadow.
				if (Global.BubbleTeaFortuneCookiesCount <= 0)
				{
					if (!this.refillSpecialItem.activeSelf)
					{
						this.refillSpecialItem.SetActive(true);
					}
					InGameState.instance.ComputeSize();
					SpecialItem2.instance.shadowObj[0].SetActive(false);
				}
				// wrongDelivery is set back to true at the end of each release, so these sounds
				// play unless it was cleared earlier in this release. A name with "Slab" gets its
				// own sound.
				if (selectedProduct != null && this.wrongDelivery && this.playPlatePutDownSound)
				{
					if (selectedProduct.name.Contains("Slab"))
					{
						SoundManager.instance.PlaySFX(SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE);
					}
					else
					{
						SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PUT_DOWN);
					}
				}
				if (selectedProductItem != null && this.wrongDelivery)
				{
					// ID 368 plays two sounds, 369 and 370 share one, 530 has one, and any other
					// ID is silent.
					switch (selectedProductItem.GetComponent<ProductDetails>().ID)
					{
					case 368:
						SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
						SoundManager.instance.PlaySFX(SoundState.SFX_GLASS_RETURN);
						break;
					case 369:
					case 370:
						SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_RELEASE);
						break;
					case 530:
						SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
						break;
					}
				}
				if (selectedIngredient != null && this.wrongDelivery && this.shouldPlaySFX)
				{
					// Ingredient sounds also need shouldPlaySFX. IDs outside those listed play
					// nothing.
					switch (selectedIngredient.GetComponent<IngredientDetails>().ID)
					{
					case 57:
					case 61:
					case 64:
						SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
						break;
					case 58:
					case 62:
					case 63:
					case 65:
						SoundManager.instance.PlaySFX(SoundState.SFX_SYRUP_PICK);
						break;
					case 59:
					case 60:
						SoundManager.instance.PlaySFX(SoundState.SFX_SYRUP_PICK);
						break;
					}
				}
				// Resets the sound flags to their starting state for the next drag.
				this.shouldPlaySFX = false;
				this.wrongDelivery = true;
				this.playPlatePutDownSound = false;
			}
		}
	}

	/// <summary>
	/// Puts the hidden original back without a drop, restoring the parent sprite of an "Item" and
	/// the parent's "Shadow" child of a "Main Beverage". isItemSelected is cleared even when
	/// nothing was held.
	/// </summary>
	public void EnableItem()
	{
		if (this.itemSelected != null)
		{
			if (this.itemSelected.transform.name.Equals("Item"))
			{
				// The glass behind an "Item" is turned back on as well.
				this.itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			}
			if (this.itemSelected.name.Equals("Main Beverage") && this.itemSelected.transform.parent != null && this.itemSelected.transform.parent.Find("Shadow") != null)
			{
				this.itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
			}
			if (this.itemSelected.name.Contains("SpecialItem2"))
			{
				int shadowIndex = Global.totalCakeSlices - Global.BubbleTeaFortuneCookiesCount;
				if (shadowIndex < 0)
				{
					shadowIndex = 0;
				}
				// Uses the same clamped index as in OnMouseUpCustom1.
				SpecialItem2.instance.shadowObj[shadowIndex].gameObject.SetActive(true);
				SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
			}
			this.itemSelected.SetActive(true);
			if (this.itemSelected.GetComponent<SpriteRenderer>() != null)
			{
				this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
			}
			this.itemSelected = null;
		}
		this.isItemSelected = false;
	}

	private void Awake()
	{
		// Other scripts reach this manager through the static field; if several instances wake,
		// the last one stays.
		BubbleTeaKitchenManager.instance = this;
	}

	/// <summary>
	/// Unlocks what the level being played has reached and gives the items the prices of their
	/// upgrade levels. With the auto cooker on, the steamer starts by itself, as it does whenever a
	/// boba slot is freed, since a tap on it then does nothing.
	/// </summary>
	private void Start()
	{
		// Runs before the price and sprite pass, which only prices products whose unlock flag is
		// already set.
		this.CheckForItemUnlocking(Global.levelNumber);
		this.ChangeItemSpriteAccordingToUpgradeLevel();
		if (Global.isAutoCookerEnabledForBubbleTea)
		{
			this.targetBobaSteamer = 1f;
			this.StartAutomaticallyBobaSteamer();
		}
	}

	/// <summary>
	/// Each unlock flag is compared with the unlockLevel of a fixed upgrade slot for the current
	/// city. A flag only goes from 0 to 1, and totalNumberOfItemsUnlocked rises once per new
	/// unlock. Example: unlockLevel 10 and levelNo 12 with the flag at 0 set it to 1 and add one; a
	/// second call changes nothing.
	/// </summary>
	public void CheckForItemUnlocking(int levelNo)
	{
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].unlockLevel && Global.BubbleTeaStrawberryAndRaspberryUnlock == 0)
		{
			Global.BubbleTeaStrawberryAndRaspberryUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].unlockLevel && Global.BubbleTeaBlackberryAndBlueberryUnlock == 0)
		{
			Global.BubbleTeaBlackberryAndBlueberryUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].unlockLevel && Global.BubbleTeaMangoAndPassionFruitUnlock == 0)
		{
			Global.BubbleTeaMangoAndPassionFruitUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].unlockLevel && Global.BubbleTeaCoconutAndVanillaUnlock == 0)
		{
			Global.BubbleTeaCoconutAndVanillaUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].unlockLevel && Global.BubbleTeaFruitGarnishUnlock == 0)
		{
			Global.BubbleTeaFruitGarnishUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		// From here on the checks read product upgrades instead of ingredient upgrades.
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].unlockLevel && Global.BubbleTeaFortuneCookiesUnlock == 0)
		{
			Global.BubbleTeaFortuneCookiesUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].unlockLevel && Global.BubbleTeaCupsUnlock == 0)
		{
			Global.BubbleTeaCupsUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].unlockLevel && Global.BubbleTeaLollipopUnlock == 0)
		{
			Global.BubbleTeaLollipopUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].unlockLevel && Global.BubbleTeaBalloonUnlock == 0)
		{
			Global.BubbleTeaBalloonUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].unlockLevel && Global.BubbleTeaPopcornUnlock == 0)
		{
			Global.BubbleTeaPopcornUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
		if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].unlockLevel && Global.BubbleTeaPretzelUnlock == 0)
		{
			Global.BubbleTeaPretzelUnlock = 1;
			Global.totalNumberOfItemsUnlocked++;
		}
	}

	/// <summary>
	/// For each unlocked product, the chunk at its upgradeLevel gets price[upgradeLevel] and a
	/// fixed XP on obj[1]. Every branch reassigns productUpgrade before using it, so the starting
	/// value is never read.
	/// </summary>
	public void ChangeItemSpriteAccordingToUpgradeLevel()
	{
		ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4];
		if (Global.BubbleTeaLollipopUnlock != 0)
		{
			productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
			this.lolipopChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().price = productUpgrade.price[productUpgrade.upgradeLevel];
			this.lolipopChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().XP = Products.LolipopXP;
		}
		if (Global.BubbleTeaPopcornUnlock != 0)
		{
			productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4];
			this.popcornChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().price = productUpgrade.price[productUpgrade.upgradeLevel];
			this.popcornChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().XP = Products.PopcornXP;
		}
		if (Global.BubbleTeaCupsUnlock != 0)
		{
			productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1];
			this.cupChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().price = productUpgrade.price[productUpgrade.upgradeLevel];
			this.cupChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().XP = Products.CupsXP;
		}
		if (Global.BubbleTeaBalloonUnlock != 0)
		{
			productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];
			this.baloonChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().price = productUpgrade.price[productUpgrade.upgradeLevel];
			this.baloonChunk[productUpgrade.upgradeLevel].obj[1].GetComponent<ProductDetails>().XP = Products.BaloonXP;
		}
		// Each glass's first child's children with IngredientDetails get a sprite picked by ID.
		// IDs 76, 81 and 84 use ingredient upgrades 0, 5 and 3; the others use appliance upgrade
		// 1. Example: appliance upgrade 1 at level 2 gives lime_MatchaSpriteTeaSprite[2]. IDs
		// outside 76–84 keep their sprite.
		for (int i = 0; i < this.glass.Length; i++)
		{
			Transform child = this.glass[i].GetChild(0);
			for (int j = 0; j < child.childCount; j++)
			{
				if (child.GetChild(j).GetComponent<IngredientDetails>())
				{
					switch (child.GetChild(j).GetComponent<IngredientDetails>().ID)
					{
					case 76:
					{
						int upgradeIndex = 0;
						IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.whippedCreamWithTeaSprite[ingredientUpgrade.upgradeLevel];
						break;
					}
					case 77:
					{
						int upgradeIndex = 1;
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.lime_MatchaSpriteTeaSprite[applianceUpgrade.upgradeLevel];
						break;
					}
					case 78:
					{
						int upgradeIndex = 1;
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.taro_LavenderSpriteTeaSprite[applianceUpgrade.upgradeLevel];
						break;
					}
					case 79:
					{
						int upgradeIndex = 1;
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.coconut_VanilaSpriteTeaSprite[applianceUpgrade.upgradeLevel];
						break;
					}
					case 80:
					{
						int upgradeIndex = 1;
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.mango_PassionFruitSpriteTeaSprite[applianceUpgrade.upgradeLevel];
						break;
					}
					case 81:
					{
						int upgradeIndex = 5;
						IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.fruitgarnishWithTeaSprite[ingredientUpgrade.upgradeLevel];
						break;
					}
					case 82:
					{
						int upgradeIndex = 1;
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.blueberry_BlackberryTeaSprite[applianceUpgrade.upgradeLevel];
						break;
					}
					case 83:
					{
						int upgradeIndex = 1;
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.strawberry_RaspberrySpriteTeaSprite[applianceUpgrade.upgradeLevel];
						break;
					}
					case 84:
					{
						int upgradeIndex = 3;
						IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[upgradeIndex];
						child.GetChild(j).GetComponent<SpriteRenderer>().sprite = this.bobaWithTeaSprite[ingredientUpgrade.upgradeLevel];
						break;
					}
					}
				}
			}
		}
	}

	/// <summary>
	/// Empties every glass. glassShadow needs at least as many entries as glass.
	/// </summary>
	public void ResetProgress()
	{
		for (int i = 0; i < this.glass.Length; i++)
		{
			this.glassShadow[i].SetActive(false);
			this.glass[i].GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
			this.glass[i].GetComponent<SpriteRenderer>().sprite = null;
			ProductManager productManager = this.glass[i].GetChild(0).GetComponent<ProductManager>();
			// The product becomes empty: ID -1, price and XP 0, no sprite name, no ingredients.
			productManager.productID = -1;
			productManager.productPrice = 0;
			productManager.XP = 0;
			productManager.spriteName = string.Empty;
			// Removes from the back so each RemoveAt leaves the lower indices in place.
			for (int j = productManager.ingredientIDs.Count - 1; j >= 0; j--)
			{
				productManager.ingredientIDs.RemoveAt(j);
			}
			productManager.ingredientContains = null;
			this.glass[i].transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		// Fixed counts: six juice makers and three boba and pretzel slots, so those arrays must
		// hold at least that many. Only the pretzel oven may be absent.
		for (int k = 0; k < 6; k++)
		{
			JuiceMaker.instance.juiceMakers[k].juiceMakerJuice.SetActive(false);
			JuiceMaker.instance.juiceMakers[k].juiceMakerJuiceEmpty.SetActive(true);
		}
		for (int l = 0; l < 3; l++)
		{
			BobaSteamer.instance.boba[l].SetActive(false);
		}
		if (PretzelOvenMaker.instance != null)
		{
			for (int m = 0; m < 3; m++)
			{
				PretzelOvenMaker.instance.pretzel[m].SetActive(false);
			}
			PretzelOvenMaker.instance.ResetpretzelOven();
		}
		this.isItemSelected = false;
		this.itemSelected = null;
		// A clone still being dragged is scaled back and destroyed; the scale fields and doScale
		// reset either way.
		if (this.selectedObject != null)
		{
			this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
			UnityEngine.Object.Destroy(this.selectedObject);
		}
		this.scaleX = 0f;
		this.scaleY = 0f;
		this.doScale = true;
		this.selectedObject = null;
		BubbleTeaKitchenManager.selectedSlab = -1;
		// Hides every customer and the emptied glass contents, then drops the recorded customer
		// details.
		for (int n = 0; n < CustomerHandler.instance.Customers.Length; n++)
		{
			CustomerHandler.instance.Customers[n].gameObject.SetActive(false);
		}
		for (int glassIndex = 0; glassIndex < this.glass.Length; glassIndex++)
		{
			this.glass[glassIndex].GetChild(0).gameObject.SetActive(false);
		}
		this.DisableAllParticles();
		CustomerHandler.instance.customerDetails.Clear();
		CustomerHandler.instance.customerDetailsForTotal.Clear();
	}

	/// <summary>
	/// Starts a drag only when nothing is already dragged, and records the press position with z
	/// set to scaleOffset.
	/// </summary>
	private void SelectItemFromSlab(Transform itemSelected)
	{
		if (this.selectedObject == null)
		{
			this.mousePositionPressed = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.scaleOffset);
			this.moved = false;
			// The clone is what moves; the original is hidden until OnMouseUpCustom1 or EnableItem
			// shows it again.
			this.selectedObject = UnityEngine.Object.Instantiate<GameObject>(itemSelected.gameObject);
			this.scaleX = this.selectedObject.transform.localScale.x;
			this.scaleY = this.selectedObject.transform.localScale.y;
			this.selectedObject.transform.position = itemSelected.position;
			// Overrides the values just read from the clone with the source item's scale.
			this.scaleX = itemSelected.localScale.x;
			this.scaleY = itemSelected.localScale.y;
			this.itemSelected = itemSelected.gameObject;
			this.itemSelected.transform.position = itemSelected.position;
			this.itemSelected.SetActive(false);
			this.isItemSelected = true;
			// Lets the next release try one customer match.
			this.canMatchWithCustomers = true;
			// Only a clone with a sprite triggers the put-down flag, the pick-up sound and sorting
			// order 18. The clone must carry a SpriteRenderer.
			if (this.selectedObject.GetComponent<SpriteRenderer>().sprite != null)
			{
				this.playPlatePutDownSound = true;
				SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_PICK_UP);
				this.selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 18;
				// Instantiate adds "(Clone)" to names, so both spellings are accepted.
				if (this.selectedObject.transform.name.Equals("Item") || this.selectedObject.transform.name.Equals("Item(Clone)"))
				{
					int sortingOrder = 19;
					for (int i = 0; i < this.selectedObject.transform.childCount; i++)
					{
						if (this.selectedObject.transform.GetChild(i).gameObject.activeSelf)
						{
							// Active children are sorted by name: "Wcr" 21, "FGs" 22, "Boba" 20,
							// other listed names 19. sortingOrder is not reset for each child, so
							// an unlisted name keeps the previous child's order, e.g. 20 right
							// after "Boba".
							switch (this.selectedObject.transform.GetChild(i).name)
							{
							case "Wcr":
								sortingOrder = 21;
								break;
							case "Lmch":
								sortingOrder = 19;
								break;
							case "Tlv":
								sortingOrder = 19;
								break;
							case "Cvl":
								sortingOrder = 19;
								break;
							case "Mpf":
								sortingOrder = 19;
								break;
							case "FGs":
								sortingOrder = 22;
								break;
							case "Bbr":
								sortingOrder = 19;
								break;
							case "Strrs":
								sortingOrder = 19;
								break;
							case "Boba":
								sortingOrder = 20;
								break;
							}
							this.selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
						}
					}
				}
			}
		}
	}
}
