/*
 * Handles three jobs on the kitchen screen: the one-time collect-all-coins tutorial, throwing the
 * held item into the dustbin, and per-frame pan lights. Most of the shared state is the held-item
 * state in selectedObject, itemSelected, scaleX/scaleY and doScale. HandleDustBin reads that
 * state, records a penalty in GameManager.coinsLost, shows it through scoreDeduction, then resets
 * or destroys the item and clears the selection. Other members restore customer order icon scales
 * and walk a dragged object back to destinationPos before calling OnMouseUpCustom1. Update runs
 * SwitchInductionLight every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class AlpineKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Counts coins that are active and whose CoinValue.placeID is not -1. The tutorial fires only
	/// when the count is exactly 3; for example, placeIDs 2, -1, 5 and 0 on active coins give 3,
	/// but a fourth placed coin gives 4 and does not fire. The check is skipped once
	/// Global.isCollectAllCoinsOnBoardingDone is set.
	/// </summary>
	private void CheckAllCoinsCollected()
	{
		if (!Global.isCollectAllCoinsOnBoardingDone)
		{
			int coinCount = 0;
			for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
			{
				if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf)
				{
					coinCount++;
				}
			}
			if (coinCount == 3 && !Global.isCollectAllCoinsOnBoardingDone)
			{
				base.StartCoroutine(DelayCoinCollect());
				// Marks the tutorial as playing and stops its timer, storing Time.time so the
				// elapsed time before the tutorial can be measured from this moment.
				OnBoarding.instance.onBoardingPlaying = true;
				OnBoarding.instance.disableTimer = true;
				OnBoarding.instance.timeBeforeOnBoarding = Time.time;
			}
		}
	}

	/// <summary>
	/// Starts the tutorial popup on its own coroutine with a 1-second delay, then freezes the game
	/// after a quarter of a second.
	/// </summary>
	private IEnumerator DelayCoinCollect()
	{
		base.StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.collectAllCoins, 1f));
		yield return new WaitForSeconds(0.25f);
		// Time is frozen only after the wait because WaitForSeconds runs on scaled time. Any later
		// scaled-time wait stalls while timeScale stays at 0.
		Time.timeScale = 0f;
		yield break;
	}

	/// <summary>
	/// Chooses a branch from selectedObject.name. Exact names for cooked or burnt sausage and rösti
	/// are tested first, then substring tests in a fixed order, so the first match wins. Each
	/// matched branch follows the same steps: on zero or negative coins, set the zero-earning
	/// discard flag and check that achievement; increment the per-level discard count; show
	/// "-price" with the DeductTrigger animation; set coinsLost; then reset or destroy the item and
	/// clear the selection. A name that matches nothing only plays the sound.
	/// </summary>
	public void HandleDustBin()
	{
		if (this.selectedObject != null)
		{
			// wrongDelivery is cleared for any selected object, whether or not a branch below
			// matches it.
			wrongDelivery = false;
			SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
			string cookedSausage = "SausageCooked";
			string burntSausage = "Sausage_Burnt";
			string cookedRosti = "RostiReady";
			string burntRosti = "Rosti_Burnt";
			// This test uses Equals, so only these two exact names take the sausage-pan path. Any
			// other name goes on to the substring tests below.
			if (this.selectedObject.name.Equals(cookedSausage) || this.selectedObject.name.Equals(burntSausage))
			{
				if (this.selectedObject.name.Contains(cookedSausage) || this.selectedObject.name.Contains(burntSausage))
				{
					if (GameManager.coinsCollected <= 0)
					{
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;
					// The sausage penalty is the price of upgrade slot 0 for the current city at
					// its current level. For example, upgradeLevel 2 with prices {3, 4, 5} shows
					// "-5" and sets coinsLost to 5.
					IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
					this.scoreDeduction.text = "-" + ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
					this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientUpgrade.price[ingredientUpgrade.upgradeLevel];
				}
				// A sausage in a frying pan goes back to itemPos and the pan resets itself.
				if (this.selectedObject.transform.parent.GetComponent<FryingPanDetails>() != null)
				{
					this.selectedObject.transform.position = this.itemPos;
					this.selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
				}
				else
				{
					// Outside a pan, only an item under a parent whose name contains "Storage" is
					// cleared. The slot's collider is turned back on so it can take a new item,
					// the ingredient ID becomes -1 and its price 0, and the object is renamed and
					// hidden rather than destroyed.
					if (this.selectedObject.transform.parent != null && this.selectedObject.transform.parent.name.Contains("Storage"))
					{
						this.selectedObject.transform.position = this.itemPos;
						this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
						this.selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
						this.selectedObject.GetComponent<IngredientDetails>().ID = -1;
						this.selectedObject.GetComponent<IngredientDetails>().price = 0;
						this.selectedObject.name = "Cooked Ingredients";
						this.selectedObject.SetActive(false);
					}
				}
				// Writes scaleX/scaleY back into x and y and keeps z. The scale fields are then
				// zeroed, doScale is set, and selectedObject is cleared last because every earlier
				// line still reads it.
				this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
				this.scaleX = 0f;
				this.scaleY = 0f;
				this.doScale = true;
				this.selectedObject = null;
			}
			else
			{
				if (this.selectedObject.name.Equals(cookedRosti) || this.selectedObject.name.Equals(burntRosti))
				{
					if (this.selectedObject.name.Contains(cookedRosti) || this.selectedObject.name.Contains(burntRosti))
					{
						if (GameManager.coinsCollected <= 0)
						{
							Global.isDishDumpInDustbinWhileEarningZero = true;
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
						}
						Global.discardDishesIntoDustbinInALevel++;
						// Rösti takes the same path as the sausage, but its price comes from
						// upgrade slot 6.
						IngredientUpgrade ingredientUpgrade2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6];
						this.scoreDeduction.text = "-" + ingredientUpgrade2.price[ingredientUpgrade2.upgradeLevel];
						this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
						GameManager.coinsLost = ingredientUpgrade2.price[ingredientUpgrade2.upgradeLevel];
					}
					if (this.selectedObject.transform.parent.GetComponent<FryingPanDetails>() != null)
					{
						this.selectedObject.transform.position = this.itemPos;
						this.selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
					}
					else
					{
						if (this.selectedObject.transform.parent != null && this.selectedObject.transform.parent.name.Contains("Storage"))
						{
							this.selectedObject.transform.position = this.itemPos;
							this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							this.selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
							this.selectedObject.GetComponent<IngredientDetails>().ID = -1;
							this.selectedObject.GetComponent<IngredientDetails>().price = 0;
							this.selectedObject.name = "Cooked Ingredients";
							this.selectedObject.SetActive(false);
						}
					}
					this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
					this.scaleX = 0f;
					this.scaleY = 0f;
					this.doScale = true;
					this.selectedObject = null;
				}
				else
				{
					// A condiment matches only when its name carries the current upgrade level of
					// its slot (3, 4 or 8). For example, mustard at level 1 must contain
					// "Mustard_1"; a name with any other level falls through to the later tests.
					if (this.selectedObject.name.Contains("Ketchup_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) || this.selectedObject.name.Contains("Mustard_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) || this.selectedObject.name.Contains("Curry_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel))
					{
						this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
						// ID starts from IngredientDetails and is replaced with 3, 4 or 8 by
						// prefix. These are the same upgrade slots used in the match above, so the
						// price lookup agrees with it.
						int ID = this.selectedObject.GetComponent<IngredientDetails>().ID;
						if (this.selectedObject.name.Contains("Ketchup_"))
						{
							ID = 3;
						}
						else
						{
							if (this.selectedObject.name.Contains("Mustard_"))
							{
								ID = 4;
							}
							else
							{
								if (this.selectedObject.name.Contains("Curry_"))
								{
									ID = 8;
								}
							}
						}
						if (this.selectedObject.name.Contains("Ketchup_") || this.selectedObject.name.Contains("Mustard_") || this.selectedObject.name.Contains("Curry_"))
						{
							// The chunk index is the first digit found, tested in the order 0, 1,
							// 2, 3. For example, "Ketchup_2" gives 2, but a name holding both "0"
							// and "2" gives 0.
							int chunkIndex = 0;
							if (this.selectedObject.name.Contains("0"))
							{
								chunkIndex = 0;
							}
							else
							{
								if (this.selectedObject.name.Contains("1"))
								{
									chunkIndex = 1;
								}
								else
								{
									if (this.selectedObject.name.Contains("2"))
									{
										chunkIndex = 2;
									}
									else
									{
										if (this.selectedObject.name.Contains("3"))
										{
											chunkIndex = 3;
										}
									}
								}
							}
							// Turns back on the renderer of the first object in the matching chunk
							// entry.
							if (this.selectedObject.name.Contains("Ketchup"))
							{
								this.ketchupChunk[chunkIndex].obj[0].GetComponent<SpriteRenderer>().enabled = true;
							}
							else
							{
								if (this.selectedObject.name.Contains("Mustard"))
								{
									this.mustardChunk[chunkIndex].obj[0].GetComponent<SpriteRenderer>().enabled = true;
								}
								else
								{
									if (this.selectedObject.name.Contains("Curry"))
									{
										this.curryChunk[chunkIndex].obj[0].GetComponent<SpriteRenderer>().enabled = true;
									}
								}
							}
						}
						IngredientUpgrade ingredientUpgrade3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ID];
						if (GameManager.coinsCollected <= 0)
						{
							Global.isDishDumpInDustbinWhileEarningZero = true;
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
						}
						Global.discardDishesIntoDustbinInALevel++;
						this.scoreDeduction.text = "-" + ingredientUpgrade3.price[ingredientUpgrade3.upgradeLevel];
						this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
						GameManager.coinsLost = ingredientUpgrade3.price[ingredientUpgrade3.upgradeLevel];
						this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
						// Unity destroys the object only after the current frame. Nulling
						// selectedObject below is what ends its use in this class.
						UnityEngine.Object.Destroy(this.selectedObject);
						this.scaleX = 0f;
						this.scaleY = 0f;
						this.doScale = true;
						this.selectedObject = null;
					}
					else
					{
						// A raw pretzel bun is priced from upgrade slot 1 and destroyed. Unlike
						// the pan items, it has no station to reset.
						if (this.selectedObject.name.Contains("Pretzel bun Raw"))
						{
							this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
							IngredientUpgrade ingredientUpgrade4 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
							if (GameManager.coinsCollected <= 0)
							{
								Global.isDishDumpInDustbinWhileEarningZero = true;
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
							}
							Global.discardDishesIntoDustbinInALevel++;
							this.scoreDeduction.text = "-" + ingredientUpgrade4.price[ingredientUpgrade4.upgradeLevel];
							this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
							GameManager.coinsLost = ingredientUpgrade4.price[ingredientUpgrade4.upgradeLevel];
							this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
							UnityEngine.Object.Destroy(this.selectedObject);
							this.scaleX = 0f;
							this.scaleY = 0f;
							this.doScale = true;
							this.selectedObject = null;
						}
						else
						{
							if (this.selectedObject.name.Contains("Sauerkraut_"))
							{
								this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
								// Sauerkraut is priced from upgrade slot 5.
								IngredientUpgrade ingredientUpgrade5 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
								if (GameManager.coinsCollected <= 0)
								{
									Global.isDishDumpInDustbinWhileEarningZero = true;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
								}
								Global.discardDishesIntoDustbinInALevel++;
								this.scoreDeduction.text = "-" + ingredientUpgrade5.price[ingredientUpgrade5.upgradeLevel];
								this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
								GameManager.coinsLost = ingredientUpgrade5.price[ingredientUpgrade5.upgradeLevel];
								this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
								UnityEngine.Object.Destroy(this.selectedObject);
								this.scaleX = 0f;
								this.scaleY = 0f;
								this.doScale = true;
								this.selectedObject = null;
							}
							else
							{
								if (this.selectedObject.name.Contains("Emmental cheese_"))
								{
									this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
									// Emmental is priced from upgrade slot 7.
									IngredientUpgrade ingredientUpgrade6 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7];
									if (GameManager.coinsCollected <= 0)
									{
										Global.isDishDumpInDustbinWhileEarningZero = true;
										GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
									}
									Global.discardDishesIntoDustbinInALevel++;
									this.scoreDeduction.text = "-" + ingredientUpgrade6.price[ingredientUpgrade6.upgradeLevel];
									this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
									GameManager.coinsLost = ingredientUpgrade6.price[ingredientUpgrade6.upgradeLevel];
									this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
									UnityEngine.Object.Destroy(this.selectedObject);
									this.scaleX = 0f;
									this.scaleY = 0f;
									this.doScale = true;
									this.selectedObject = null;
								}
								else
								{
									if (this.selectedObject.name.Contains("Potato_"))
									{
										this.selectedObject.GetComponent<SpriteRenderer>().sprite = null;
										// Potato is priced from upgrade slot 2.
										IngredientUpgrade ingredientUpgrade7 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
										if (GameManager.coinsCollected <= 0)
										{
											Global.isDishDumpInDustbinWhileEarningZero = true;
											GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
										}
										Global.discardDishesIntoDustbinInALevel++;
										this.scoreDeduction.text = "-" + ingredientUpgrade7.price[ingredientUpgrade7.upgradeLevel];
										this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
										GameManager.coinsLost = ingredientUpgrade7.price[ingredientUpgrade7.upgradeLevel];
										this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
										UnityEngine.Object.Destroy(this.selectedObject);
										this.scaleX = 0f;
										this.scaleY = 0f;
										this.doScale = true;
										this.selectedObject = null;
									}
									else
									{
										// The Schorle penalty comes from the ProductDetails.price
										// on the object itself, not from the upgrade table. This
										// branch also clears itemSelected, isItemSelected and
										// canMatchWithCustomers, and destroys the object without
										// restoring its scale first.
										if (this.selectedObject.name.Contains("Schorle_"))
										{
											if (GameManager.coinsCollected <= 0)
											{
												Global.isDishDumpInDustbinWhileEarningZero = true;
												GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
											}
											Global.discardDishesIntoDustbinInALevel++;
											this.scoreDeduction.text = "-" + this.selectedObject.GetComponent<ProductDetails>().price;
											this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
											GameManager.coinsLost = this.selectedObject.GetComponent<ProductDetails>().price;
											this.itemSelected = null;
											this.isItemSelected = false;
											UnityEngine.Object.Destroy(this.selectedObject);
											this.scaleX = 0f;
											this.scaleY = 0f;
											this.doScale = true;
											this.selectedObject = null;
											this.canMatchWithCustomers = false;
										}
										else
										{
											// Chocolate fondue is handled the same way as Schorle,
											// with its price read from its own ProductDetails.
											if (this.selectedObject.name.Contains("ChocolateFondue_"))
											{
												if (GameManager.coinsCollected <= 0)
												{
													Global.isDishDumpInDustbinWhileEarningZero = true;
													GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
												}
												Global.discardDishesIntoDustbinInALevel++;
												this.scoreDeduction.text = "-" + this.selectedObject.GetComponent<ProductDetails>().price;
												this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
												GameManager.coinsLost = this.selectedObject.GetComponent<ProductDetails>().price;
												this.itemSelected = null;
												this.isItemSelected = false;
												UnityEngine.Object.Destroy(this.selectedObject);
												this.scaleX = 0f;
												this.scaleY = 0f;
												this.doScale = true;
												this.selectedObject = null;
												this.canMatchWithCustomers = false;
											}
											else
											{
												// Reached only by names containing "Sausage_" other
												// than the exact "Sausage_Burnt" tested at the top.
												// The penalty here is a fixed 3 coins, not a table
												// lookup.
												if (this.selectedObject.name.Contains("Sausage_"))
												{
													if (GameManager.coinsCollected <= 0)
													{
														Global.isDishDumpInDustbinWhileEarningZero = true;
														GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
													}
													Global.discardDishesIntoDustbinInALevel++;
													this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
													this.scoreDeduction.text = "-" + 3;
													this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
													GameManager.coinsLost = 3;
													this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
													UnityEngine.Object.Destroy(this.selectedObject);
													this.scaleX = 0f;
													this.scaleY = 0f;
													this.doScale = true;
													this.selectedObject = null;
												}
												else
												{
													// This test runs before the generic "Item" test
													// below, because "SpecialItem2" also contains
													// "Item". This branch reads itemSelected without a
													// null test. It hides the item, has the parent
													// SpecialItem2 reset, and turns the item's renderer
													// back on before clearing the selection.
													if (this.selectedObject.name.Contains("SpecialItem2"))
													{
														if (GameManager.coinsCollected <= 0)
														{
															Global.isDishDumpInDustbinWhileEarningZero = true;
															GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
														}
														Global.discardDishesIntoDustbinInALevel++;
														this.scoreDeduction.text = "-" + this.selectedObject.GetComponent<ProductDetails>().price;
														this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
														GameManager.coinsLost = this.selectedObject.GetComponent<ProductDetails>().price;
														this.itemSelected.SetActive(false);
														this.itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
														this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
														this.itemSelected = null;
														this.isItemSelected = false;
														this.selectedObject.transform.localScale = new Vector3(this.scaleX, this.scaleY, this.selectedObject.transform.localScale.z);
														UnityEngine.Object.Destroy(this.selectedObject);
														this.scaleX = 0f;
														this.scaleY = 0f;
														this.doScale = true;
														this.selectedObject = null;
														this.canMatchWithCustomers = false;
													}
													else
													{
														// Generic plated items need both an "Item" name and
														// a non-null itemSelected. The plate item is emptied
														// and reactivated, all its children are hidden, and
														// both its renderer and the parent plate's renderer
														// are turned on.
														if (this.selectedObject.name.Contains("Item") && this.itemSelected != null)
														{
															this.itemSelected.GetComponent<SpriteRenderer>().sprite = null;
															this.itemSelected.SetActive(true);
															for (int i = 0; i < this.itemSelected.transform.childCount; i++)
															{
																this.itemSelected.transform.GetChild(i).gameObject.SetActive(false);
															}
															this.itemSelected.GetComponent<SpriteRenderer>().enabled = true;
															this.itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
															if (GameManager.coinsCollected <= 0)
															{
																Global.isDishDumpInDustbinWhileEarningZero = true;
																GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
															}
															Global.discardDishesIntoDustbinInALevel++;
															// The penalty is ProductManager.productPrice, read
															// before ResetPlate and Reset run on the plate and
															// the product.
															this.scoreDeduction.text = "-" + this.itemSelected.GetComponent<ProductManager>().productPrice;
															this.scoreDeductionAnimator.SetTrigger("DeductTrigger");
															GameManager.coinsLost = this.itemSelected.GetComponent<ProductManager>().productPrice;
															this.itemSelected.transform.parent.GetComponent<PlateDetails>().ResetPlate();
															this.itemSelected.GetComponent<ProductManager>().Reset();
															this.itemSelected = null;
															this.isItemSelected = false;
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
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Both discard achievements are checked on every call, including calls with no selection
		// or no matching branch.
		CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
	}

	/// <summary>
	/// Reports the mission when the counter is at least 3. The counter is reset to 0 on every call,
	/// whatever its value, so each call starts a new count.
	/// </summary>
	private void CheckServe3PotSIn5Seconds()
	{
		if (this.currentServePotSIn5Seconds >= 3)
		{
			MissionSystemManager.instance.Serve3PotSIn5Seconds();
		}
		this.currentServePotSIn5Seconds = 0;
	}

	private void CheckNoOfCustomerServedIn7Secs()
	{
		MissionSystemManager.instance.Serve4ClientsIn7SecondsInAlpine();
	}

	/// <summary>
	/// Turns on the dustbin's BoxCollider; DisableDustBinCollider below turns it off.
	/// </summary>
	public void EnableDustBinCollider()
	{
		this.dustbin.GetComponent<BoxCollider>().enabled = true;
	}

	public void DisableDustBinCollider()
	{
		this.dustbin.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// For every customer whose customerDetail list is non-empty, walks the children from the last
	/// one down to index customerDefaultChildCount. Each child with a ProductDetails gets its x and
	/// y scale restored from deliveryItemOrignalScale, with z set to 1. For example, with 3 default
	/// children and 5 in total, only indices 4 and 3 are visited.
	/// </summary>
	private void ResetCustomerOrderScale()
	{
		for (int i = 0; i < CustomerHandler.instance.Customers.Length; i++)
		{
			if (CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0)
			{
				for (int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--)
				{
					if (CustomerHandler.instance.Customers[i].GetChild(j).GetComponent<ProductDetails>() != null)
					{
						int productID = CustomerHandler.instance.Customers[i].GetChild(j).GetComponent<ProductDetails>().ID;
						// Product IDs 550 to 581 use scale entry 0, and 582 to 589 use entry 1.
						// Other IDs leave the scale unchanged unless one of the name tests below
						// matches.
						switch (productID)
						{
						case 550:
						case 551:
						case 552:
						case 553:
						case 554:
						case 555:
						case 556:
						case 557:
						case 558:
						case 559:
						case 560:
						case 561:
						case 562:
						case 563:
						case 564:
						case 565:
						case 566:
						case 567:
						case 568:
						case 569:
						case 570:
						case 571:
						case 572:
						case 573:
						case 574:
						case 575:
						case 576:
						case 577:
						case 578:
						case 579:
						case 580:
						case 581:
							CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(this.deliveryItemOrignalScale[0], this.deliveryItemOrignalScale[0], 1f);
							break;
						case 582:
						case 583:
						case 584:
						case 585:
						case 586:
						case 587:
						case 588:
						case 589:
							CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(this.deliveryItemOrignalScale[1], this.deliveryItemOrignalScale[1], 1f);
							break;
						}
						// These three tests go by the GameObject's name, not its ID: "591", "590"
						// and "592" use entries 2, 3 and 4. They run after the switch, so a child
						// matched by both keeps the scale set by the name test.
						if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == 591.ToString())
						{
							CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(this.deliveryItemOrignalScale[2], this.deliveryItemOrignalScale[2], 1f);
						}
						if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == 590.ToString())
						{
							CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(this.deliveryItemOrignalScale[3], this.deliveryItemOrignalScale[3], 1f);
						}
						if (CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name == 592.ToString())
						{
							CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(this.deliveryItemOrignalScale[4], this.deliveryItemOrignalScale[4], 1f);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Restores scales for one customer only, using the same rules as the overload above.
	/// customerID must be a valid index into CustomerHandler.instance.Customers.
	/// </summary>
	public void ResetCustomerOrderScale(int customerID)
	{
		if (CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail != null && CustomerHandler.instance.Customers[customerID].GetComponent<MoveCustomer>().customerDetail.Count > 0)
		{
			for (int i = CustomerHandler.instance.Customers[customerID].childCount - 1; i >= CustomerHandler.customerDefaultChildCount; i--)
			{
				if (CustomerHandler.instance.Customers[customerID].GetChild(i).GetComponent<ProductDetails>() != null)
				{
					int productID = CustomerHandler.instance.Customers[customerID].GetChild(i).GetComponent<ProductDetails>().ID;
					switch (productID)
					{
					case 550:
					case 551:
					case 552:
					case 553:
					case 554:
					case 555:
					case 556:
					case 557:
					case 558:
					case 559:
					case 560:
					case 561:
					case 562:
					case 563:
					case 564:
					case 565:
					case 566:
					case 567:
					case 568:
					case 569:
					case 570:
					case 571:
					case 572:
					case 573:
					case 574:
					case 575:
					case 576:
					case 577:
					case 578:
					case 579:
					case 580:
					case 581:
						CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(this.deliveryItemOrignalScale[0], this.deliveryItemOrignalScale[0], 1f);
						break;
					case 582:
					case 583:
					case 584:
					case 585:
					case 586:
					case 587:
					case 588:
					case 589:
						CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(this.deliveryItemOrignalScale[1], this.deliveryItemOrignalScale[1], 1f);
						break;
					}
					if (CustomerHandler.instance.Customers[customerID].GetChild(i).gameObject.name == 591.ToString())
					{
						CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(this.deliveryItemOrignalScale[2], this.deliveryItemOrignalScale[2], 1f);
					}
					if (CustomerHandler.instance.Customers[customerID].GetChild(i).gameObject.name == 590.ToString())
					{
						CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(this.deliveryItemOrignalScale[3], this.deliveryItemOrignalScale[3], 1f);
					}
					if (CustomerHandler.instance.Customers[customerID].GetChild(i).gameObject.name == 592.ToString())
					{
						CustomerHandler.instance.Customers[customerID].GetChild(i).localScale = new Vector3(this.deliveryItemOrignalScale[4], this.deliveryItemOrignalScale[4], 1f);
					}
				}
			}
		}
	}

	private void EnablePlateParticle()
	{
	}

	public void DisableAllParticles()
	{
	}

	/// <summary>
	/// Moves the held object toward destinationPos by traverseBackSpeed times deltaTime each frame,
	/// stops within 0.05 units, then runs OnMouseUpCustom1. For example, 2 units at speed 10 with a
	/// deltaTime of 0.02 moves 0.2 per frame, about 10 frames.
	/// </summary>
	private IEnumerator TraverseBack()
	{
		if (this.selectedObject != null)
		{
			while (Vector2.Distance(this.selectedObject.transform.position, this.destinationPos) > 0.05f)
			{
				// MoveTowards returns a Vector2, so assigning it to position sets z to 0 on every
				// step.
				this.selectedObject.transform.position = Vector2.MoveTowards(this.selectedObject.transform.position, this.destinationPos, Time.deltaTime * Global.traverseBackSpeed);
				yield return new WaitForEndOfFrame();
			}
			this.OnMouseUpCustom1();
		}
		yield break;
	}

	private void StartPotatoOven()
	{
		// The oven is started only when PotatoOven reports that it can start; otherwise nothing
		// happens.
		bool canStartPotatoOven = PotatoOven.instance.canStartPotatoOven;
		if (canStartPotatoOven)
		{
			PotatoOven.instance.StartingPotatoOven();
		}
	}

	/// <summary>
	/// The grill and rösti pan lights follow their pans every frame.
	/// </summary>
	private void Update()
	{
		SwitchInductionLight();
	}

	/// <summary>
	/// Each group of pans shows red when any pan is not empty and green when all are empty. The
	/// loop stops at the first non-empty pan, and an empty array leaves allEmpty true, which shows
	/// green.
	/// </summary>
	private void SwitchInductionLight()
	{
		bool allEmpty = true;
		for (int i = 0; i < this.fryingPan.Length; i++)
		{
			if (!this.fryingPan[i].GetComponent<FryingPanDetails>().IsEmpty)
			{
				allEmpty = false;
				break;
			}
		}
		if (!allEmpty)
		{
			this.redLightForBratwusrtPan.SetActive(true);
			this.greenLightForBratwusrtPan.SetActive(false);
		}
		else
		{
			this.redLightForBratwusrtPan.SetActive(false);
			this.greenLightForBratwusrtPan.SetActive(true);
		}
		// allEmpty is reset before the rösti pans are checked, so the sausage pans' result does
		// not carry over to the rösti lights.
		allEmpty = true;
		for (int j = 0; j < this.rostiPan.Length; j++)
		{
			if (!this.rostiPan[j].GetComponent<FryingPanDetails>().IsEmpty)
			{
				allEmpty = false;
				break;
			}
		}
		if (!allEmpty)
		{
			this.redLightForRostiPan.SetActive(true);
			this.greenLightForRostiPan.SetActive(false);
		}
		else
		{
			this.redLightForRostiPan.SetActive(false);
			this.greenLightForRostiPan.SetActive(true);
		}
	}
}
