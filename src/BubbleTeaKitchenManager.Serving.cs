/*
 * Matches a delivered product against the order entries attached to a customer. On a match it
 * bills the customer and refills their patience. When the whole order is served it settles tips,
 * quest, achievement and statistics counters, then either sends the customer away or keeps them
 * for a special item. CheckProduct scans the customer's extra children from last to first and
 * compares each one's ProductDetails ID with the delivered item, which it reads in one of three
 * ways: a ProductManager on the item, a ProductDetails on its first child, or a ProductDetails on
 * the item itself. State is shared through CustomerHandler.instance's two per-customer detail
 * arrays, static Global and CustomQuestManager counters, and this manager's selection fields. Any
 * match sets matched, and that flag drives the customer-scale reset at the end of the method.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// Bubble tea kitchen manager.
/// </summary>
public partial class BubbleTeaKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Both transforms are dereferenced without checks, so neither may be null. The customer's
	/// children past CustomerHandler.customerDefaultChildCount are read as order entries. The item
	/// is the delivered product, and which branch runs depends on the components it carries.
	/// Nothing is returned; results go into the customer detail records, the static counters,
	/// wrongDelivery, matched and the selection fields of this manager.
	/// </summary>
	private void CheckProduct(Transform customer, Transform item)
	{
		// Only a customer with more children than the default set has order entries to compare;
		// otherwise the whole scan is skipped and only the matched check at the end runs.
		if (customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			// Walks downward from the last child to index customerDefaultChildCount. With a
			// default count of 3 and 5 children, it checks index 4 and then index 3. Unity defers
			// Destroy to the end of the frame, so destroying a matched child inside this loop does
			// not shift the indices still to be visited.
			for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
			{
				// Every child in the scanned range must carry ProductDetails; otherwise
				// GetComponent yields null and reading ID throws.
				int productID = customer.GetChild(i).GetComponent<ProductDetails>().ID;
				// These are reset on every iteration. tipAmount stays 0 unless a tip test below
				// passes, and that 0 is still written into TipAmount and added to the tip totals.
				int productPrice = 0;
				int productTip = 0;
				int tipAmount = 0;
				// First shape: a prepared product driven by ProductManager, whose productID is
				// compared with the order entry's ID.
				if (item.GetComponent<ProductManager>())
				{
					if (item.GetComponent<ProductManager>().productID == productID)
					{
						// The beverage daily-quest event fires on every match in this branch,
						// before the code knows whether the order is complete.
						DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None);
						// Product IDs 476 to 523 inclusive (48 IDs) take this extra step. It
						// raises the bubble tea served counter, feeds the 5-second window counter,
						// resets the plate under the item and clears the item's sprite.
						if (productID >= 476 && productID <= 523)
						{
							Global.NoOfBubbleTeaServed++;
							// Only the serve that finds the window counter at 0 schedules the
							// named method through Invoke, to run 5 seconds later. Serves made
							// before it runs only raise the counter by one each.
							if (Global.noOfServe3BubbleTeasIn5Seconds == 0)
							{
								Invoke("Serve3BubbleTeasOfAnyFlavourIn5Seconds", 5f);
							}
							Global.noOfServe3BubbleTeasIn5Seconds++;
							// item.parent must carry PlateDetails. Its ResetPlate runs here,
							// before the product's own reset at the end of the branch.
							item.parent.GetComponent<PlateDetails>().ResetPlate();
							if (item.GetComponent<SpriteRenderer>().sprite)
							{
								// The sprite is cleared only when one is set. The item object
								// itself stays in place and is made active again during clean-up.
								item.GetComponent<SpriteRenderer>().sprite = null;
							}
						}
						// Product ID 480 is tied here to the onboarding step named
						// ServerLimeTeaToCustomer. That step closes only while it is the current
						// step, onboarding is playing, and the level number is 1.
						if (productID == 480)
						{
							if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ServerLimeTeaToCustomer && OnBoarding.instance.onBoardingPlaying && Global.levelNumber == 1)
							{
								OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ServerLimeTeaToCustomer);
								// Backdates the customer timer so the elapsed time reads as
								// timeBeforeOnBoarding plus 2 seconds. With Time.time at 50 and
								// timeBeforeOnBoarding at 10, startTime becomes 38 and 12 seconds
								// count as already passed.
								CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
								// Turns the timer back on and marks onboarding as no longer
								// playing, so the condition above cannot pass again for this step.
								OnBoarding.instance.disableTimer = false;
								OnBoarding.instance.onBoardingPlaying = false;
								// Records that the level 1 onboarding is done and re-enables the
								// dustbin's BoxCollider so it takes collisions again.
								Global.Islevel_1_BubbleteaOnboardingDone = true;
								dustbin.GetComponent<BoxCollider>().enabled = true;
							}
						}
						// The CustomerID value indexes both CustomerHandler detail arrays and must
						// be in range for each. The customer's daily-quest ID is published before
						// the tips event raised further down.
						int index = customer.GetComponent<CustomerID>().ID;
						DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
						// Price and XP come from the ProductManager. They are added to both
						// arrays, so bill and XP stay equal in the live record and the order-total
						// record.
						productPrice = item.GetComponent<ProductManager>().productPrice;
						productTip = item.GetComponent<ProductManager>().XP;
						CustomerHandler.instance.customerDetails[index].BillAmount += productPrice;
						CustomerHandler.instance.customerDetails[index].XP += productTip;
						CustomerHandler.instance.customerDetailsForTotal[index].BillAmount += productPrice;
						CustomerHandler.instance.customerDetailsForTotal[index].XP += productTip;
						SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);
						// NumberOfItemOrdered in customerDetails is the live count of unserved
						// items. The loop scans only that many ItemID entries and removes the
						// first one equal to productID. count drops by one whether or not an entry
						// was found.
						int count = CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
						if (count > 0)
						{
							for (int p = 0; p < count; p++)
							{
								if (CustomerHandler.instance.customerDetails[index].ItemID[p] == productID)
								{
									// The break matters. After RemoveAt, later entries shift left,
									// so continuing would skip one entry and could remove a second
									// copy of the same ID.
									CustomerHandler.instance.customerDetails[index].ItemID.RemoveAt(p);
									break;
								}
							}
							// A partially served order refills patience by the increaseWaitingTime
							// entry for the number of items still open. With 3 ordered and one
							// served, count is 2 and increaseWaitingTime[2] is added. The array
							// needs an entry for every remaining count that can occur.
							count -= 1;
							if (count != 0)
							{
								CustomerHandler.instance.customerDetails[index].WaitingTime += increaseWaitingTime[count];
								// The same refill, multiplied by the customer's decreamentAmount,
								// is handed to MoveCustomer through increaseBy.
								customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[count] * customer.GetComponent<MoveCustomer>().decreamentAmount;
								// Caps the refilled live wait at the order's starting wait. A
								// total of 30, a live wait of 25 and a refill of 10 give 35, which
								// is clamped to 30.
								if (CustomerHandler.instance.customerDetails[index].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime)
								{
                                    CustomerHandler.instance.customerDetails[index].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime;
								}
							}
							// Writes back the lowered count. When count was already 0 this block
							// is skipped, and the test below still treats the order as complete.
							CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered = count;
						}

						// count is 0 either because the last open item was just served or because
						// nothing was outstanding. In both cases the customer is settled as fully
						// served.
						if (count == 0)
						{
							// Lifetime and location counters rise once per completed customer.
							// This branch uses the TexMex counter, while the other branches use
							// the AsiaStreat one.
							Global.totalNoOfCustomersServed++;
							Global.NoOfCustomersServedInTexMex++;
							// Custom-quest counters move only when four gates all hold: the quest
							// is eligible, MenuSystem reports a connection, the
							// levelCompletedForQuest preference (0 when absent) is at least 6, and
							// quest onboarding is done. Every CustomQuestManager update in this
							// method uses this same gate.
							if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								CustomQuestManager.totalCustServed++;
								// The in-location count rises only when the quest location at
								// specificQuestLocationIndex equals the current cityID.
								if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
								{
									CustomQuestManager.totalCustServedInLoc++;

								}
								// Multi-item orders are judged on the order-time total, because
								// the live count is 0 here. Its in-location variant compares the
								// quest location with the constant 10 rather than with cityID.
								if (CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered >= 2)
								{
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
									{
										CustomQuestManager.served2orMoreOrderInLoc++;
									}
									CustomQuestManager.served2orMoreOrder++;
								}
							}
							// check for GP Achievement for serving customers.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
							// The three serving achievements are checked on every completed
							// customer; the thresholds are left to GPAchievementManager.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            // A tip is given when more than half of the starting wait is still
                            // left. With a total of 30, a live wait of 20 beats 15 and earns a
                            // tip; a live wait of 15 or less earns none. The halving is done in
                            // float, so a total of 31 compares against 15.5.
                            if ((((float)CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime) / 2 ) < CustomerHandler.instance.customerDetails[index].WaitingTime)
							{
								// This branch pays a fixed 4 coins, while the other branches pay
								// merchandiseTipAmount.
								int waitAmount = 4;
								tipAmount = waitAmount;
								Global.noOfCustomersGaveTipInALevel++;
							}
							// Both records get the served flag and the same tip, so readers of
							// either array see one outcome.
							CustomerHandler.instance.customerDetails[index].IsServed = true;
							CustomerHandler.instance.customerDetailsForTotal[index].IsServed = true;
							CustomerHandler.instance.customerDetails[index].TipAmount = tipAmount;
							CustomerHandler.instance.customerDetailsForTotal[index].TipAmount = tipAmount;
							// The level tip total and level served count are updated even when the
							// tip is 0.
							Global.tipEarnedInCurrentLevel += tipAmount;
							Global.noOfCustomersServedInCurrentLevel++;
                            // Only this branch counts fast service. Starting wait minus live wait
                            // at or below 3 qualifies: 30 minus 28 is 2 and counts. Refills raise
                            // the live wait, which lowers this difference.
                            if (CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime - CustomerHandler.instance.customerDetails[index].WaitingTime <= 3f && CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
								{
									CustomQuestManager.servedWithin3SecInLoc++;

								}
								CustomQuestManager.servedWithin3Sec++;
							}
							
							// The lifetime tip total is always added to. The counters inside the
							// if below rise only for a positive tip.
							Global.totalTipsEarned += tipAmount;
							if (tipAmount > 0)
							{
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.noOfCustGaveTips++;
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.noOfCustGaveTipsInLoc++;

									}
								}
								Global.noOfCustomerWhoPayedTipInALevel++;
							}
							// The per-level received total takes the tip again here, alongside
							// tipEarnedInCurrentLevel above. The tip achievement checks of the
							// other branches do not run in this one.
							Global.totalTipRecievedInALevel += tipAmount;
							// The tips daily-quest event carries the actual amount, which may be
							// 0.
							DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);
							// Play customer voice.
							MoveCustomer mcScript = customer.GetComponent<MoveCustomer>();
							// A voice plays only when RandomBoolean returns true. Slot 4 is used
							// when the layer 0 animator state is Normal or NoExpression, and slot
							// 5 for any other state, so customerVoices needs at least six entries.
							if (GameManager.instance.RandomBoolean())
							{
								if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
								{
									SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[4]);
								}
								else
								{
									SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[5]);
								}
							}

							// A customer in the Angry or Furious state at the moment of completion
							// counts toward the angry-customer quests, under the usual quest gate.
							if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
							{
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
									{
										CustomQuestManager.totalNoOfAngryCustServedInLoc++;
									}
									CustomQuestManager.totalNoOfAngryCustServed++;
								}
							}

							// A completed order clears wrongDelivery.
							wrongDelivery = false;
							// A customer with a special-item list is not sent away here. The
							// list's first entry decides whether fortune cookies spawn: it must
							// not be ordered yet, must have ItemId 530, and must be either not
							// timed out or not served.
							if (mcScript.customerOrderedSpecialItem != null)
							{
								SpecialItemDetail specialItemDetails = mcScript.customerOrderedSpecialItem[0];
								if (specialItemDetails.IsTimeOver == false || specialItemDetails.IsServed == false)
								{
                                    if (!specialItemDetails.IsOrdered)
                                    {
                                        int specialItemID = specialItemDetails.ItemId;
                                        if (specialItemID == 530)
                                        {
                                            mcScript.InstantiateFortuneCookies();
                                        }
                                    }
								}
								// The glasses counter rises on both paths of the special-item
								// test.
								if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
								{
									Global.noOfCustomerServedWearingGlasses++;
								}
							}
							else
							{
								// Random.Range with int arguments excludes the upper bound, so
								// randomGoing is 0 or 1 and customerGoingTarget needs two entries.
								int randomGoing = UnityEngine.Random.Range(0, 2);
								// isGoing plus a new target starts the customer's exit. Before the
								// target is set, the customer's sprites are moved back to their
								// default sorting layer.
								mcScript.isGoing = true;
								// Only this branch feeds noOfBreakfastCustomerServeIn1Seconds.
								Global.noOfBreakfastCustomerServeIn1Seconds++;
								if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
								{
									Global.noOfCustomerServedWearingGlasses++;
								}
								// Each sprite for this customerNumber in
								// GameManager.customerSpriteHandler takes the layer name stored at
								// the same index of Global.defaultCharacterLayer.
								for (int spriteCount = 0; spriteCount < GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites.Length; spriteCount++)
								{
									GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites[spriteCount].sortingLayerName = Global.defaultCharacterLayer[mcScript.customerNumber];

								}
								mcScript.target = mcScript.customerGoingTarget[randomGoing];
							}
							// CheckAllCoinsCollected runs after settlement. Then delayInDelivery
							// records starting minus live wait (30 minus 22 gives 8), and
							// Global.tipAmount keeps the tip of the last completed customer.
							CheckAllCoinsCollected();
							Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime - CustomerHandler.instance.customerDetails[index].WaitingTime;
							Global.tipAmount = tipAmount;
						}
						// These run on every match, complete or not. totalItemsServed is the
						// order-time count minus the live count, so 3 ordered with 1 left gives 2.
						Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered;
						Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
						Global.orderedItemsList = CustomerHandler.instance.customerDetails[index].ItemName;

						// Clean-up of the delivered product: the item stays active, its plate is
						// marked empty, and its children are only hidden, not destroyed as in the
						// other branches.
						item.gameObject.SetActive(true);
						ResetCustomerOrderScale();
						item.parent.GetComponent<PlateDetails>().isEmpty = true;
						for (int i1 = 0; i1 < item.childCount; i1++)
						{
							item.GetChild(i1).gameObject.SetActive(false);
						}
						// Destroys the matched order entry. GetChild(i) still resolves here
						// because the destruction waits for the end of the frame.
						Destroy(customer.GetChild(i).transform.gameObject);
						// Drops the selection. If a dragged copy exists, it gets the stored scaleX
						// and scaleY back and is destroyed, the stored scale is zeroed, and
						// doScale is raised again.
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
						// matched is set, but this branch keeps scanning, so earlier order entries
						// are still compared with the same item.
						matched = true;
						// The ProductManager is cleared last, after its productID, price and XP
						// have been read above.
						item.GetComponent<ProductManager>().isjuicefilled = false;
						item.GetComponent<ProductManager>().Reset();
					}
				}
				else if (item.transform.childCount > 0 && item.GetChild(0).gameObject.GetComponent<ProductDetails>())
				{
	                if (productID == 528)
	                {
	                    if (item.GetChild(0).gameObject.GetComponent<ProductDetails>().ID == 528)
	                    {
                            // Raises the dishes daily-quest event once per match, before any
                            // billing is done.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);
							
							int index = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							// Price and XP are taken from the child's ProductDetails, not from the
							// item itself.
							productPrice = item.GetChild(0).gameObject.GetComponent<ProductDetails>().price;
							productTip = item.GetChild(0).gameObject.GetComponent<ProductDetails>().XP;
							CustomerHandler.instance.customerDetails[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetailsForTotal[index].BillAmount += productPrice;

							CustomerHandler.instance.customerDetails[index].XP += productTip;
							CustomerHandler.instance.customerDetailsForTotal[index].XP += productTip;
							// This branch plays the milkshake-served sound, as the ProductDetails
							// cases below do.
							SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);
							// Item removal and patience refill follow the first branch, with the
							// ID search fixed to 528.
							int count = CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							if (count > 0)
							{
								for (int j = 0; j < count; j++)
								{
									if (CustomerHandler.instance.customerDetails[index].ItemID[j] == 528)
									{
										CustomerHandler.instance.customerDetails[index].ItemID.RemoveAt(j);
										break;
									}
								}
								count -= 1;
								if (count != 0)
								{
									CustomerHandler.instance.customerDetails[index].WaitingTime += increaseWaitingTime[count];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[count] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									if (CustomerHandler.instance.customerDetails[index].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime)
									{
                                        CustomerHandler.instance.customerDetails[index].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered = count;
							}

							if (count == 0)
							{
								Global.totalNoOfCustomersServed++;
								// Completed customers here feed the AsiaStreat counter instead of
								// TexMex.
								Global.NoOfCustomersServedInAsiaStreat++;
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed++;
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc++;

									}
									if (CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered >= 2)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.served2orMoreOrderInLoc++;
										}
										CustomQuestManager.served2orMoreOrder++;
									}
								}

							// check for GP Achievement for serving customers.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

								// The half-wait tip test is the same as in the first branch, but
								// the tip paid is merchandiseTipAmount, so a total wait of 40 with
								// 25 left pays it and 20 left pays nothing.
								if ((((float)CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime) / 2) < CustomerHandler.instance.customerDetails[index].WaitingTime)
								{
									int waitAmount = merchandiseTipAmount;
									tipAmount = waitAmount;
									Global.noOfCustomersGaveTipInALevel++;
								}
								CustomerHandler.instance.customerDetails[index].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[index].IsServed = true;
								CustomerHandler.instance.customerDetails[index].TipAmount = tipAmount;
								CustomerHandler.instance.customerDetailsForTotal[index].TipAmount = tipAmount;
								Global.tipEarnedInCurrentLevel += tipAmount;
								Global.noOfCustomersServedInCurrentLevel++;
								// There is no fast-service quest count here; only the first branch
								// has it.
								Global.totalTipsEarned += tipAmount;
								if (tipAmount > 0)
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.noOfCustGaveTips++;
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.noOfCustGaveTipsInLoc++;

										}
									}
									Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tipAmount;
								//GPAchievement
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								// The tip achievements are checked after every tip total is
								// updated, so each check already includes this customer's tip.
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);
								// Play customer voice.
								MoveCustomer mcScript = customer.GetComponent<MoveCustomer>();
								// The voice choice works as in the first branch: a random gate,
								// then slot 4 or 5 by the layer 0 animator state.
								if (GameManager.instance.RandomBoolean())
								{
									if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[4]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[5]);
									}
								}

								if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc++;
										}
										CustomQuestManager.totalNoOfAngryCustServed++;
									}
								}

								wrongDelivery = false;
								// The special-item test is the same as in the first branch. A
								// customer holding the list stays, and 530 cookies spawn only for
								// an entry that is not yet ordered.
								if (mcScript.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetails = mcScript.customerOrderedSpecialItem[0];
									if (specialItemDetails.IsTimeOver == false || specialItemDetails.IsServed == false)
									{
										if (!specialItemDetails.IsOrdered)
										{
											int specialItemID = specialItemDetails.ItemId;
											if (specialItemID == 530)
											{
												mcScript.InstantiateFortuneCookies();
											}
										}
									}
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}

								}
								else
								{
									// This exit path does not feed the breakfast counter that the
									// first branch raises.
									int randomGoing = UnityEngine.Random.Range(0, 2);
									mcScript.isGoing = true;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									for (int spriteCount = 0; spriteCount < GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites.Length; spriteCount++)
									{
										GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites[spriteCount].sortingLayerName = Global.defaultCharacterLayer[mcScript.customerNumber];

									}
									mcScript.target = mcScript.customerGoingTarget[randomGoing];
								}
								CheckAllCoinsCollected();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime - CustomerHandler.instance.customerDetails[index].WaitingTime;
								Global.tipAmount = tipAmount;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[index].ItemName;
							// itemServed gets this branch's fixed label, whereas the first branch
							// leaves it as it was.
							Global.itemServed = "Pretzel";

							// The item object stays active and keeps its children. Only the order
							// entry is destroyed.
							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							// The selected source object is hidden and its SpriteRenderer switched
							// back on. Both calls run before the null check below, so itemSelected
							// must be set when this branch matches.
							itemSelected.SetActive(false);
							itemSelected.GetComponent<SpriteRenderer>().enabled = true;
							if (itemSelected != null)
							{
								itemSelected = null;
							}
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								// Setting i to 0 ends the scan. The loop's decrement takes it to
								// -1, which fails the bound whenever customerDefaultChildCount is
								// not negative, so no earlier order entry is compared once a
								// dragged copy existed.
								i = 0;
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
							// ResetCustomerOrderScale is called a second time here, after matched
							// is set.
							ResetCustomerOrderScale();
						}
	                }
				}
				else if (item.GetComponent<ProductDetails>())
				{
					#region Checking to destroy balloon
					// Third shape: ProductDetails on the item itself. The switch is on the order
					// entry's ID, and each case also checks the item's ID, so a case fires only
					// when both agree. An order ID with no case does nothing.
					switch (productID)
					{
					// Case 524 follows the second branch's flow for billing, refill, settlement,
					// tip and exit, with its own label and with the item's children destroyed at
					// the end.
					case 524:
						if (item.GetComponent<ProductDetails>().ID == 524)
						{
							int index = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							productPrice = item.GetComponent<ProductDetails>().price;
							productTip = item.GetComponent<ProductDetails>().XP;
							CustomerHandler.instance.customerDetails[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetailsForTotal[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetails[index].XP += productTip;
							CustomerHandler.instance.customerDetailsForTotal[index].XP += productTip;
							// The sound is the same milkshake-served effect as in the second
							// branch.
							SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);
							int count = CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							if (count > 0)
							{
								for (int j = 0; j < count; j++)
								{
									if (CustomerHandler.instance.customerDetails[index].ItemID[j] == 524)
									{
										CustomerHandler.instance.customerDetails[index].ItemID.RemoveAt(j);
						                // This break leaves only the search loop. The switch's own
						                // break comes after the clean-up.
						                break; 
									}
								}
								count -= 1;
								if (count != 0)
								{
									CustomerHandler.instance.customerDetails[index].WaitingTime += increaseWaitingTime[count];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[count] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									if (CustomerHandler.instance.customerDetails[index].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime)
									{
                                        CustomerHandler.instance.customerDetails[index].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime;
									}
								}
								// The lowered count is stored only when it started positive; an
								// order already at 0 goes straight to settlement.
								CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered = count;
							}

							if (count == 0)
							{
								Global.totalNoOfCustomersServed++;
								// The completed-customer counters match the second branch,
								// including AsiaStreat.
								Global.NoOfCustomersServedInAsiaStreat++;
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed++;
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc++;

									}
									if (CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered >= 2)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.served2orMoreOrderInLoc++;
										}
										CustomQuestManager.served2orMoreOrder++;
									}
								}
							// check for GP Achievement for serving customers.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

								// The tip is merchandiseTipAmount when more than half the starting
								// wait remains.
								if ((((float)CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime) / 2) < CustomerHandler.instance.customerDetails[index].WaitingTime)
								{
									int waitAmount = merchandiseTipAmount;
									tipAmount = waitAmount;
									Global.noOfCustomersGaveTipInALevel++;
								}
								CustomerHandler.instance.customerDetails[index].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[index].IsServed = true;
								CustomerHandler.instance.customerDetails[index].TipAmount = tipAmount;
								CustomerHandler.instance.customerDetailsForTotal[index].TipAmount = tipAmount;
								Global.tipEarnedInCurrentLevel += tipAmount;
								Global.noOfCustomersServedInCurrentLevel++;
								Global.totalTipsEarned += tipAmount;
								if (tipAmount > 0)
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.noOfCustGaveTips++;
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.noOfCustGaveTipsInLoc++;

										}
									}
									Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tipAmount;
								//GPAchievement
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
								// The tips quest event fires after the tip achievements, with an
								// amount that can be 0.
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);
								// Play customer voice.
								MoveCustomer mcScript = customer.GetComponent<MoveCustomer>();
								if (GameManager.instance.RandomBoolean())
								{
									if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[4]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[5]);
									}
								}

								if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc++;
										}
										CustomQuestManager.totalNoOfAngryCustServed++;
									}
								}

								wrongDelivery = false;
								// The same rule as the other branches decides whether the customer
								// stays for a special item or leaves by one of two random targets.
								if (mcScript.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetails = mcScript.customerOrderedSpecialItem[0];
									if (specialItemDetails.IsTimeOver == false || specialItemDetails.IsServed == false)
									{
										if (!specialItemDetails.IsOrdered)
										{
											int specialItemID = specialItemDetails.ItemId;
											if (specialItemID == 530)
											{
												mcScript.InstantiateFortuneCookies();
											}
										}
									}
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}

								}
								else
								{
									int randomGoing = UnityEngine.Random.Range(0, 2);
									mcScript.isGoing = true;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									for (int spriteCount = 0; spriteCount < GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites.Length; spriteCount++)
									{
										GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites[spriteCount].sortingLayerName = Global.defaultCharacterLayer[mcScript.customerNumber];

									}
									mcScript.target = mcScript.customerGoingTarget[randomGoing];
								}
								// Delay and tip are recorded only for completed customers. The
								// item statistics below update on every match.
								CheckAllCoinsCollected();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime - CustomerHandler.instance.customerDetails[index].WaitingTime;
								Global.tipAmount = tipAmount;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[index].ItemName;
							// The label written to itemServed identifies this case to later
							// readers of Global.
							Global.itemServed = "balloon";

							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							// Unlike the first branch, the item's children are destroyed rather
							// than hidden. Destroy is deferred, so childCount stays stable during
							// the loop.
							for (int i1 = 0; i1 < item.childCount; i1++)
							{
								Destroy(item.GetChild(i1).gameObject);
							}
							Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							// Only the reference is dropped here. Unlike the second branch,
							// itemSelected is not hidden or changed.
							if (itemSelected != null)
							{
								itemSelected = null;
							}
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								// As in the second branch, resetting i stops the scan once a
								// dragged copy has been handled.
								i = 0;
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
							ResetCustomerOrderScale();
						}
						break;
					// Case 525 matches case 524 except for the ID searched in ItemID and the
					// itemServed label.
					case 525:
						if (item.GetComponent<ProductDetails>().ID == 525)
						{
							int index = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							productPrice = item.GetComponent<ProductDetails>().price;
							productTip = item.GetComponent<ProductDetails>().XP;
							CustomerHandler.instance.customerDetails[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetailsForTotal[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetails[index].XP += productTip;
							CustomerHandler.instance.customerDetailsForTotal[index].XP += productTip;
							SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);
							int count = CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							if (count > 0)
							{
								for (int j = 0; j < count; j++)
								{
									if (CustomerHandler.instance.customerDetails[index].ItemID[j] == 525)
									{
										CustomerHandler.instance.customerDetails[index].ItemID.RemoveAt(j);
						                break; 
									}
								}
								count -= 1;
								if (count != 0)
								{
									// The refill is indexed by the remaining count, then clamped
									// to the order's starting wait.
									CustomerHandler.instance.customerDetails[index].WaitingTime += increaseWaitingTime[count];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[count] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									if (CustomerHandler.instance.customerDetails[index].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime)
									{
                                        CustomerHandler.instance.customerDetails[index].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered = count;
							}

							if (count == 0)
							{
								Global.totalNoOfCustomersServed++;
								Global.NoOfCustomersServedInAsiaStreat++;
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed++;
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc++;

									}
									if (CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered >= 2)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.served2orMoreOrderInLoc++;
										}
										CustomQuestManager.served2orMoreOrder++;
									}
								}
							// check for GP Achievement for serving customers.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

								// The tip test and amount are as in case 524.
								if ((((float)CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime) / 2) < CustomerHandler.instance.customerDetails[index].WaitingTime)
								{
									int waitAmount = merchandiseTipAmount;
									tipAmount = waitAmount;
									Global.noOfCustomersGaveTipInALevel++;
								}
								CustomerHandler.instance.customerDetails[index].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[index].IsServed = true;
								CustomerHandler.instance.customerDetails[index].TipAmount = tipAmount;
								CustomerHandler.instance.customerDetailsForTotal[index].TipAmount = tipAmount;
								Global.tipEarnedInCurrentLevel += tipAmount;
								Global.noOfCustomersServedInCurrentLevel++;
								Global.totalTipsEarned += tipAmount;
								if (tipAmount > 0)
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.noOfCustGaveTips++;
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.noOfCustGaveTipsInLoc++;

										}
									}
									Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tipAmount;
								//GPAchievement
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);
								// Play customer voice.
								MoveCustomer mcScript = customer.GetComponent<MoveCustomer>();
								if (GameManager.instance.RandomBoolean())
								{
									if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[4]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[5]);
									}
								}

								if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc++;
										}
										CustomQuestManager.totalNoOfAngryCustServed++;
									}
								}

								wrongDelivery = false;
								// A customer holding a special-item list stays. Otherwise an exit
								// target is picked.
								if (mcScript.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetails = mcScript.customerOrderedSpecialItem[0];
									if (specialItemDetails.IsTimeOver == false || specialItemDetails.IsServed == false)
									{
										if (!specialItemDetails.IsOrdered)
										{
											int specialItemID = specialItemDetails.ItemId;
											if (specialItemID == 530)
											{
												mcScript.InstantiateFortuneCookies();
											}
										}
									}
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
								}
								else
								{
									int randomGoing = UnityEngine.Random.Range(0, 2);
									mcScript.isGoing = true;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									for (int spriteCount = 0; spriteCount < GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites.Length; spriteCount++)
									{
										GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites[spriteCount].sortingLayerName = Global.defaultCharacterLayer[mcScript.customerNumber];

									}
									mcScript.target = mcScript.customerGoingTarget[randomGoing];
								}
								CheckAllCoinsCollected();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime - CustomerHandler.instance.customerDetails[index].WaitingTime;
								Global.tipAmount = tipAmount;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[index].ItemName;
							// This case's label goes to itemServed.
							Global.itemServed = "VanilaMilkShake";

							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							for (int i1 = 0; i1 < item.childCount; i1++)
							{
								Destroy(item.GetChild(i1).gameObject);
							}
							Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							if (itemSelected != null)
							{
								itemSelected = null;
							}
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								i = 0;
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
							ResetCustomerOrderScale();
						}
						break;
					// Case 526 matches case 524 except for the ID and the itemServed label.
					case 526:
						if (item.GetComponent<ProductDetails>().ID == 526)
						{
							int index = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							productPrice = item.GetComponent<ProductDetails>().price;
							productTip = item.GetComponent<ProductDetails>().XP;
							CustomerHandler.instance.customerDetails[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetailsForTotal[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetails[index].XP += productTip;
							CustomerHandler.instance.customerDetailsForTotal[index].XP += productTip;
							SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);
							int count = CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							if (count > 0)
							{
								for (int j = 0; j < count; j++)
								{
									if (CustomerHandler.instance.customerDetails[index].ItemID[j] == 526)
									{
										CustomerHandler.instance.customerDetails[index].ItemID.RemoveAt(j);
						                break; 
									}
								}
								count -= 1;
								if (count != 0)
								{
									// The patience refill follows the same indexing and clamping
									// as the other cases.
									CustomerHandler.instance.customerDetails[index].WaitingTime += increaseWaitingTime[count];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[count] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									if (CustomerHandler.instance.customerDetails[index].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime)
									{
                                        CustomerHandler.instance.customerDetails[index].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered = count;
							}

							if (count == 0)
							{
								Global.totalNoOfCustomersServed++;
								Global.NoOfCustomersServedInAsiaStreat++;
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed++;
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc++;

									}
									if (CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered >= 2)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.served2orMoreOrderInLoc++;
										}
										CustomQuestManager.served2orMoreOrder++;
									}
								}
							// check for GP Achievement for serving customers.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

								// The tip test and amount are as in case 524.
								if ((((float)CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime) / 2) < CustomerHandler.instance.customerDetails[index].WaitingTime)
								{
									int waitAmount = merchandiseTipAmount;
									tipAmount = waitAmount;
									Global.noOfCustomersGaveTipInALevel++;
								}
								CustomerHandler.instance.customerDetails[index].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[index].IsServed = true;
								CustomerHandler.instance.customerDetails[index].TipAmount = tipAmount;
								CustomerHandler.instance.customerDetailsForTotal[index].TipAmount = tipAmount;
								Global.tipEarnedInCurrentLevel += tipAmount;
								Global.noOfCustomersServedInCurrentLevel++;
								Global.totalTipsEarned += tipAmount;
								if (tipAmount > 0)
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.noOfCustGaveTips++;
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.noOfCustGaveTipsInLoc++;

										}
									}
									Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tipAmount;
								//GPAchievement
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);
								// Play customer voice.
								MoveCustomer mcScript = customer.GetComponent<MoveCustomer>();
								if (GameManager.instance.RandomBoolean())
								{
									if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[4]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[5]);
									}
								}

								if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc++;
										}
										CustomQuestManager.totalNoOfAngryCustServed++;
									}
								}

								wrongDelivery = false;
								// The stay-or-leave decision is the same as in the other completed
								// branches.
								if (mcScript.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetails = mcScript.customerOrderedSpecialItem[0];
									if (specialItemDetails.IsTimeOver == false || specialItemDetails.IsServed == false)
									{
										if (!specialItemDetails.IsOrdered)
										{
											int specialItemID = specialItemDetails.ItemId;
											if (specialItemID == 530)
											{
												mcScript.InstantiateFortuneCookies();
											}
										}
									}
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
								}
								else
								{
									int randomGoing = UnityEngine.Random.Range(0, 2);
									mcScript.isGoing = true;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									for (int spriteCount = 0; spriteCount < GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites.Length; spriteCount++)
									{
										GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites[spriteCount].sortingLayerName = Global.defaultCharacterLayer[mcScript.customerNumber];

									}
									mcScript.target = mcScript.customerGoingTarget[randomGoing];
								}
								CheckAllCoinsCollected();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime - CustomerHandler.instance.customerDetails[index].WaitingTime;
								Global.tipAmount = tipAmount;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[index].ItemName;
							// This case's label goes to itemServed.
							Global.itemServed = "Lolipop";

							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							for (int i1 = 0; i1 < item.childCount; i1++)
							{
								Destroy(item.GetChild(i1).gameObject);
							}
							Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							if (itemSelected != null)
							{
								itemSelected = null;
							}
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								i = 0;
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
							ResetCustomerOrderScale();
						}
						break;
					// Case 527 matches case 524 except for the ID and the itemServed label.
					case 527:
						if (item.GetComponent<ProductDetails>().ID == 527)
						{
							int index = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							productPrice = item.GetComponent<ProductDetails>().price;
							productTip = item.GetComponent<ProductDetails>().XP;
							CustomerHandler.instance.customerDetails[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetailsForTotal[index].BillAmount += productPrice;
							CustomerHandler.instance.customerDetails[index].XP += productTip;
							CustomerHandler.instance.customerDetailsForTotal[index].XP += productTip;
							SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);
							int count = CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							if (count > 0)
							{
								for (int j = 0; j < count; j++)
								{
									if (CustomerHandler.instance.customerDetails[index].ItemID[j] == 527)
									{
										CustomerHandler.instance.customerDetails[index].ItemID.RemoveAt(j);
						                break; 
									}
								}
								count -= 1;
								if (count != 0)
								{
									// The patience refill follows the same indexing and clamping
									// as the other cases.
									CustomerHandler.instance.customerDetails[index].WaitingTime += increaseWaitingTime[count];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[count] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									if (CustomerHandler.instance.customerDetails[index].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime)
									{
                                        CustomerHandler.instance.customerDetails[index].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered = count;
							}

							if (count == 0)
							{
								Global.totalNoOfCustomersServed++;
								Global.NoOfCustomersServedInAsiaStreat++;
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed++;
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc++;

									}
									if (CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered >= 2)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.served2orMoreOrderInLoc++;
										}
										CustomQuestManager.served2orMoreOrder++;
									}
								}
							// check for GP Achievement for serving customers.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

								// The tip test and amount are as in case 524.
								if ((((float)CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime) / 2) < CustomerHandler.instance.customerDetails[index].WaitingTime)
								{
									int waitAmount = merchandiseTipAmount;
									tipAmount = waitAmount;
									Global.noOfCustomersGaveTipInALevel++;
								}
								CustomerHandler.instance.customerDetails[index].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[index].IsServed = true;
								CustomerHandler.instance.customerDetails[index].TipAmount = tipAmount;
								CustomerHandler.instance.customerDetailsForTotal[index].TipAmount = tipAmount;
								Global.tipEarnedInCurrentLevel += tipAmount;
								Global.noOfCustomersServedInCurrentLevel++;
								Global.totalTipsEarned += tipAmount;
								if (tipAmount > 0)
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.noOfCustGaveTips++;
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.noOfCustGaveTipsInLoc++;

										}
									}
									Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tipAmount;
								//GPAchievement
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);
								// Play customer voice.
								MoveCustomer mcScript = customer.GetComponent<MoveCustomer>();
								if (GameManager.instance.RandomBoolean())
								{
									if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[4]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(mcScript.customerVoices[5]);
									}
								}

								if (mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || mcScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 10)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc++;
										}
										CustomQuestManager.totalNoOfAngryCustServed++;
									}
								}

								wrongDelivery = false;
								// The stay-or-leave decision is the same as in the other completed
								// branches.
								if (mcScript.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetails = mcScript.customerOrderedSpecialItem[0];
									if (specialItemDetails.IsTimeOver == false || specialItemDetails.IsServed == false)
									{
										if (!specialItemDetails.IsOrdered)
										{
											int specialItemID = specialItemDetails.ItemId;
											if (specialItemID == 530)
											{
												mcScript.InstantiateFortuneCookies();
											}
										}
									}
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
								}
								else
								{
									int randomGoing = UnityEngine.Random.Range(0, 2);
									mcScript.isGoing = true;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									for (int spriteCount = 0; spriteCount < GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites.Length; spriteCount++)
									{
										GameManager.instance.customerSpriteHandler[mcScript.customerNumber].sprites[spriteCount].sortingLayerName = Global.defaultCharacterLayer[mcScript.customerNumber];

									}
									mcScript.target = mcScript.customerGoingTarget[randomGoing];
								}
								CheckAllCoinsCollected();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[index].WaitingTime - CustomerHandler.instance.customerDetails[index].WaitingTime;
								Global.tipAmount = tipAmount;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[index].ItemName;
							// This case's label goes to itemServed.
							Global.itemServed = "popcorn";

							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							for (int i1 = 0; i1 < item.childCount; i1++)
							{
								Destroy(item.GetChild(i1).gameObject);
							}
							Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							if (itemSelected != null)
							{
								itemSelected = null;
							}
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								i = 0;
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
							ResetCustomerOrderScale();
						}
						break;
					// Case 530 bills a special item without touching the regular order.
					// NumberOfItemOrdered, ItemID and the order entry are left as they are, and
					// the customer is neither settled nor sent away.
					case 530:
						if (item.GetComponent<ProductDetails>().ID == 530)
						{
                            // The special-items quest event and the analytics event fire on any
                            // 530 match, even when the billing condition below fails.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None);
                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);

							MoveCustomer mcScript = customer.GetComponent<MoveCustomer>();

							// Billing needs the customer's special-item list with its first entry
							// ordered and not timed out. When that fails, the item is still
							// cleared and matched is still set.
							if (mcScript.customerOrderedSpecialItem != null && mcScript.customerOrderedSpecialItem[0].IsOrdered && !mcScript.customerOrderedSpecialItem[0].IsTimeOver)
							{
								// The served flag is set on the MoveCustomer entry and on both
								// detail arrays, indexed here by mcScript.customerID, while
								// billing uses the CustomerID component's ID.
								mcScript.customerOrderedSpecialItem[0].IsServed = true;
								CustomerHandler.instance.customerDetails[mcScript.customerID].IsServedSpecialItem = true;
								CustomerHandler.instance.customerDetailsForTotal[mcScript.customerID].IsServedSpecialItem = true;
								int index = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
								productPrice = item.GetComponent<ProductDetails>().price;
								productTip = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[index].BillAmount += productPrice;
								CustomerHandler.instance.customerDetailsForTotal[index].BillAmount += productPrice;
								CustomerHandler.instance.customerDetails[index].XP += productTip;
								CustomerHandler.instance.customerDetailsForTotal[index].XP += productTip;
								// wrongDelivery is cleared only when the special item is billed.
								wrongDelivery = false;
								// Plays the appetizer-select sound, asks MoveCustomer to destroy
								// its special item, and raises the fortune cookie counter.
								SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
								mcScript.DestroySpecialItem();
								Global.NoOfBubbleTeaFortuneCookiesServed++;
								// Order statistics are refreshed from counts this case leaves
								// unchanged, so totalItemsServed reflects the regular items only.
								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[index].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[index].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[index].ItemName;
								Global.itemServed = "fortune_cookies";
							}

							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							for (int i1 = 0; i1 < item.childCount; i1++)
							{
								Destroy(item.GetChild(i1).gameObject);
							}
							isItemSelected = false;
							// When a source object is selected, it is hidden, its parent's
							// SpecialItem2 gets ResetAfterRightDelivery, and its renderer is
							// re-enabled before the reference is dropped. The parent must carry
							// SpecialItem2.
							if (itemSelected != null)
							{
								itemSelected.SetActive(false);
								itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
								itemSelected.GetComponent<SpriteRenderer>().enabled = true;
								itemSelected = null;
							}
							// This case does not reset i, so the scan continues to earlier order
							// entries.
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
						}
						break;
						#endregion
					}
				}
			}
		}
		// After any match, every entry in scaleCustomers gets its stored X and Y scale back, with
		// Z set to 1, and the order scale is reset once more.
		if (matched)
		{
			for (int i = 0; i < scaleCustomers.Length; i++)
			{
				scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
				// customerScaledObj is cleared inside the loop, so it ends null whenever
				// scaleCustomers has at least one entry and is left as it was when the array is
				// empty.
				customerScaledObj = null;
			}
			ResetCustomerOrderScale();
		}
	}
}
