/*
 * Checks the item the player delivers against a customer's pending order icons and, on a match,
 * bills the customer and updates the remaining order. Once nothing is left on the order, it
 * settles the tip, stats, quests and whether the customer stays or leaves. The customer transform
 * holds its order icons as children past CustomerHandler.customerDefaultChildCount, and each icon
 * carries a ProductDetails ID. Items with a ProductManager match the dish ids 593 to 640 and the
 * snack ids 641 and 642. Items with only a ProductDetails match the drink ids 643 to 646 and the
 * special id 647. Every path writes to the shared CustomerHandler.instance records, Global and
 * CustomQuestManager statics, and this class's selection fields, and the matched field then
 * triggers restoring the customers' scales.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TapasKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Takes the customer being served and the item being delivered and reports success only
	/// through the matched field. This method sets matched to true on a match but never sets it
	/// back to false.
	/// </summary>
	private void CheckProduct(Transform customer, Transform item)
	{
		// A customer with no more children than the default count has no order icons, so the loop
		// is skipped and only the matched check at the end runs.
		if (customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			// Walks the order icons from the last child down so that destroying a matched icon
			// does not shift the indices still to be visited. The loop stops after the first
			// match, so one item serves only one icon per call.
			bool itemServed = false;
			// If the default count were 2 and the customer had five children, the loop would visit
			// indices 4, 3 and 2 and never touch the base children 0 and 1.
			for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1 && !itemServed; i--)
			{
				int orderedItemId = customer.GetChild(i).GetComponent<ProductDetails>().ID;
				// price, xp and tip start at 0 for each visited icon. tip stays 0 unless the
				// customer is fully served while enough wait is left, and that 0 is still stored
				// as TipAmount and sent in the tips quest event.
				int price = 0;
				int xp = 0;
				int tip = 0;
				// Unity's bool conversion on a component is true only when the component exists.
				// Items with a ProductManager take this branch, and every other item falls through
				// to the ProductDetails check.
				if ((bool)item.GetComponent<ProductManager>())
				{
					// A ProductManager item matches only the icon whose ID equals its productID.
					// On a mismatch itemServed stays false, so the loop moves on to the next lower
					// icon.
					if (item.GetComponent<ProductManager>().productID == orderedItemId)
					{
						// This quest event fires before the switch. It therefore fires for every
						// ProductManager match, including the snack ids 641 and 642 and any id
						// outside both case lists.
						DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
						switch (orderedItemId)
						{
						case 593:
						case 594:
						case 595:
						case 596:
						case 597:
						case 598:
						case 599:
						case 600:
						case 601:
						case 602:
						case 603:
						case 604:
						case 605:
						case 606:
						case 607:
						case 608:
						case 609:
						case 610:
						case 611:
						case 612:
						case 613:
						case 614:
						case 615:
						case 616:
						case 617:
						case 618:
						case 619:
						case 620:
						case 621:
						case 622:
						case 623:
						case 624:
						case 625:
						case 626:
						case 627:
						case 628:
						case 629:
						case 630:
						case 631:
						case 632:
						case 633:
						case 634:
						case 635:
						case 636:
						case 637:
						case 638:
						case 639:
						case 640:
							// The plate under the item is reset first. This dish branch is the
							// only path in this method that touches PlateDetails.
							item.parent.GetComponent<PlateDetails>().ResetPlate();
							// customerDetails holds the live order: the remaining ItemID list, the
							// remaining count and the current WaitingTime. customerDetailsForTotal
							// keeps the original order size and the full WaitingTime, which serve
							// as cap and reference. Both records receive the bill and XP.
							int dishCustomerId = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							price = item.GetComponent<ProductManager>().productPrice;
							xp = item.GetComponent<ProductManager>().XP;
							CustomerHandler.instance.customerDetails[dishCustomerId].BillAmount += price;
							CustomerHandler.instance.customerDetails[dishCustomerId].XP += xp;
							CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].BillAmount += price;
							CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].XP += xp;
							SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);
							// Removes the first ItemID entry equal to the served id, then
							// decrements the stored count. Example: with three items ordered and
							// one served, the count goes from 3 to 2 and WaitingTime grows by
							// increaseWaitingTime[2].
							int numberOfItemOrdered = CustomerHandler.instance.customerDetails[dishCustomerId].NumberOfItemOrdered;
							// When the stored count is already 0, this block is skipped and
							// numberOfItemOrdered stays 0, so the fully served block below still
							// runs for that customer.
							if (numberOfItemOrdered > 0)
							{
								// The loop is bounded by the stored count rather than the list
								// length. RemoveAt shifts later entries, but the break right after
								// it means no index is visited again.
								for (int j = 0; j < numberOfItemOrdered; j++)
								{
									if (CustomerHandler.instance.customerDetails[dishCustomerId].ItemID[j] == orderedItemId)
									{
										CustomerHandler.instance.customerDetails[dishCustomerId].ItemID.RemoveAt(j);
										break;
									}
								}
								numberOfItemOrdered--;
								if (numberOfItemOrdered != 0)
								{
									// increaseWaitingTime is indexed by the number of items still
									// outstanding, so it needs an entry for every count from 1 up
									// to the largest order size minus one.
									CustomerHandler.instance.customerDetails[dishCustomerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
									// increaseBy hands the same bonus to MoveCustomer, multiplied
									// by that customer's decreamentAmount.
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									// The live WaitingTime is capped at the full WaitingTime in
									// customerDetailsForTotal. Example: with a full wait of 30, a
									// live wait of 25 and a bonus of 8, the sum of 33 is clamped
									// to 30.
									if (CustomerHandler.instance.customerDetails[dishCustomerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].WaitingTime)
									{
										CustomerHandler.instance.customerDetails[dishCustomerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[dishCustomerId].NumberOfItemOrdered = numberOfItemOrdered;
							}
							// Reached once the last outstanding item is served. Everything in this
							// block is bookkeeping done once per customer, not once per item.
							if (numberOfItemOrdered == 0)
							{
								// The first fully served customer schedules
								// CheckNoOfCustomerServedIn8Seconds to run 8 seconds later, and
								// every customer raises the counter. A new Invoke is scheduled
								// only when the counter reads 0.
								if (Global.noOfCustomerServerdInTapasIn8Secs == 0)
								{
									Invoke("CheckNoOfCustomerServedIn8Seconds", 8f);
								}
								Global.noOfCustomerServerdInTapasIn8Secs++;
								Global.totalNoOfCustomersServed++;
								// Quest counters are kept only when the player is quest-eligible,
								// online, has at least 6 in the levelCompletedForQuest pref
								// (default 0) and has finished quest onboarding. Variants of this
								// gate, some without the onboarding flag, guard the other quest
								// counters below.
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed++;
									// The per-location counters compare the entry at
									// Global.specificQuestLocationIndex with Global.cityID. The
									// two-or-more-items and angry-customer counters compare the
									// same entry with a fixed value instead.
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc++;
									}
									// Reads the original order size from customerDetailsForTotal,
									// since the live count is 0 by this point.
									if (CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].NumberOfItemOrdered >= 2)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
										{
											CustomQuestManager.served2orMoreOrderInLoc++;
										}
										CustomQuestManager.served2orMoreOrder++;
									}
								}
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
								// A tip is paid only if more than half of the full WaitingTime
								// remains. Example: with a full wait of 30, a live wait of 16
								// earns a tip because 15 < 16, while 15 does not.
								if (CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].WaitingTime / 2f < CustomerHandler.instance.customerDetails[dishCustomerId].WaitingTime)
								{
									int baseTip = 12;
									int orderCount = CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].NumberOfItemOrdered;
									// The tip grows with order size, but each extra item adds one
									// less. With base 12, one item gives 12, two give (12-1)*2 =
									// 22 and three give (12-2)*3 = 30, and the formula reaches 0
									// at 13 items.
									tip = (baseTip - (orderCount - 1)) * orderCount;
									// The every-customer check below compares the tip-giver count
									// against the number of customers.
									Global.noOfCustomersGaveTipInALevel++;
									// The tip-giver counter only rises here. Once it reaches the
									// count, every later tipping customer sets the flag again and
									// calls CheckMissions again.
									if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
									{
										Global.isCollectTipFromEveryCustomerInTapas = true;
										MissionSystemManager.instance.CheckMissions();
									}
								}
								// Both records are marked served and given the same TipAmount, so
								// the tip can be read from either one.
								CustomerHandler.instance.customerDetails[dishCustomerId].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].IsServed = true;
								CustomerHandler.instance.customerDetails[dishCustomerId].TipAmount = tip;
								CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].TipAmount = tip;
								Global.tipEarnedInCurrentLevel += tip;
								Global.noOfCustomersServedInCurrentLevel++;
								// Elapsed wait is the full WaitingTime minus the live WaitingTime,
								// and 3 or less counts toward the served-within-3 quest. Example:
								// 30 - 28 = 2 counts. The live value includes the per-item
								// bonuses, so the elapsed figure is net of them.
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[dishCustomerId].WaitingTime <= 3f)
								{
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
									{
										CustomQuestManager.servedWithin3SecInLoc++;
									}
									CustomQuestManager.servedWithin3Sec++;
								}
								// The same tip is added to several running totals. The count of
								// paying customers and the tip quest counters rise only when the
								// tip is above 0.
								Global.totalTipsEarned += tip;
								if (tip > 0)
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
								Global.totalTipRecievedInALevel += tip;
								// Only the dish branch adds to
								// totalNoOfCoinsEarnedFromServingPasta. It adds just the price of
								// the item served in this call, not the whole bill.
								Global.totalNoOfCoinsEarnedFromServingPasta += price;
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
								MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
								// When RandomBoolean returns true, the customer speaks. It uses
								// voice 4 if its animator base layer is in Normal or NoExpression,
								// and voice 5 for any other state.
								if (GameManager.instance.RandomBoolean())
								{
									if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
									}
								}
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
								{
									// Served angry customers are counted from the base-layer state
									// whether or not a voice played, and in this branch without
									// the onboarding flag.
									if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc++;
										}
										CustomQuestManager.totalNoOfAngryCustServed++;
									}
								}
								wrongDelivery = false;
								// A customer with a special-item list does not leave in this call.
								// The first entry decides whether the cake is spawned: it must not
								// be both timed out and served, must not be ordered yet, and its
								// ItemId must be 647.
								if (moveCustomer.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetail = moveCustomer.customerOrderedSpecialItem[0];
									if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
									{
										if (!specialItemDetail.IsOrdered)
										{
											switch (specialItemDetail.ItemId)
											{
											case 647:
												moveCustomer.InstantiateTresLechesCake();
												break;
											}
										}
									}
									// Glasses are counted in both the stay path and the leave
									// path, so each fully served customer wearing glasses counts
									// exactly once.
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
								}
								else
								{
									// Random.Range with int arguments excludes the upper bound, so
									// exitIndex is 0 or 1 and selects one of the first two
									// customerGoingTarget entries.
									int exitIndex = Random.Range(0, 2);
									moveCustomer.isGoing = true;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									// Every sprite in this customer's sprite handler is put back
									// on its default sorting layer before the walk to the exit.
									for (int k = 0; k < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; k++)
									{
										GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[k].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
									}
									moveCustomer.target = moveCustomer.customerGoingTarget[exitIndex];
								}
								// CheckAllCoinsCollected runs after the served flags and tip are
								// stored, so it sees this customer as served.
								CheckAllCoinsCollected();
								// delayInDelivery and tipAmount hold only the most recent fully
								// served customer's values and are overwritten by the next one.
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[dishCustomerId].WaitingTime;
								Global.tipAmount = tip;
							}
							// These order-summary globals are written after every matched item,
							// not only the last. Example: an order of 3 with 1 left gives
							// totalItemsServed = 3 - 1 = 2.
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[dishCustomerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[dishCustomerId].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[dishCustomerId].ItemName;
							// The dish stays active and its children are only hidden.
							// ProductManager.Reset at the end of the case then clears it.
							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							for (int l = 0; l < item.childCount; l++)
							{
								item.GetChild(l).gameObject.SetActive(false);
							}
							// Unity's Destroy takes effect at the end of the frame, so
							// customer.childCount does not change during the rest of this call.
							UnityEngine.Object.Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								UnityEngine.Object.Destroy(selectedObject);
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							// Setting itemServed ends the icon loop, and matched triggers the
							// scale restore after the loop.
							matched = itemServed = true;
							// Reset is called last, after productID, productPrice and XP have all
							// been read.
							item.GetComponent<ProductManager>().Reset();
							break;
						// Snacks follow the dish flow but skip the plate reset, play the appetizer
						// sound and may restart the auto cooker.
						case 641:
						case 642:
							{
								int snackCustomerId = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
								price = item.GetComponent<ProductManager>().productPrice;
								xp = item.GetComponent<ProductManager>().XP;
								CustomerHandler.instance.customerDetails[snackCustomerId].BillAmount += price;
								CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].BillAmount += price;
								CustomerHandler.instance.customerDetails[snackCustomerId].XP += xp;
								CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].XP += xp;
								SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
								// With the auto cooker on, each served snack starts
								// PrepareCroquetteAuto as a coroutine on this component, before
								// the order is updated.
								if (Global.isAutoCookerEnabledForTapas)
								{
									StartCoroutine(croquetteFyerManager.PrepareCroquetteAuto());
								}
								int numberOfItemOrdered2 = CustomerHandler.instance.customerDetails[snackCustomerId].NumberOfItemOrdered;
								if (numberOfItemOrdered2 > 0)
								{
									for (int m = 0; m < numberOfItemOrdered2; m++)
									{
										if (CustomerHandler.instance.customerDetails[snackCustomerId].ItemID[m] == orderedItemId)
										{
											CustomerHandler.instance.customerDetails[snackCustomerId].ItemID.RemoveAt(m);
											break;
										}
									}
									numberOfItemOrdered2--;
									if (numberOfItemOrdered2 != 0)
									{
										CustomerHandler.instance.customerDetails[snackCustomerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered2];
										customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered2] * customer.GetComponent<MoveCustomer>().decreamentAmount;
										if (CustomerHandler.instance.customerDetails[snackCustomerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].WaitingTime)
										{
											CustomerHandler.instance.customerDetails[snackCustomerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].WaitingTime;
										}
									}
									CustomerHandler.instance.customerDetails[snackCustomerId].NumberOfItemOrdered = numberOfItemOrdered2;
								}
								// Unlike the dish block, this one records no served-within-3
								// quest, no glasses count and no coin total. Its angry-customer
								// location check compares with 13.
								if (numberOfItemOrdered2 == 0)
								{
									if (Global.noOfCustomerServerdInTapasIn8Secs == 0)
									{
										Invoke("CheckNoOfCustomerServedIn8Seconds", 8f);
									}
									Global.noOfCustomerServerdInTapasIn8Secs++;
									Global.totalNoOfCustomersServed++;
									// Bookkeeping mirrors the dish branch.
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.totalCustServed++;
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.totalCustServedInLoc++;
										}
										if (CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].NumberOfItemOrdered >= 2)
										{
											if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
											{
												CustomQuestManager.served2orMoreOrderInLoc++;
											}
											CustomQuestManager.served2orMoreOrder++;
										}
									}
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									if (CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].WaitingTime / 2f < CustomerHandler.instance.customerDetails[snackCustomerId].WaitingTime)
									{
										int baseTip = 12;
										int orderCount = CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].NumberOfItemOrdered;
										tip = (baseTip - (orderCount - 1)) * orderCount;
										Global.noOfCustomersGaveTipInALevel++;
										if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
										{
											Global.isCollectTipFromEveryCustomerInTapas = true;
											MissionSystemManager.instance.CheckMissions();
										}
									}
									CustomerHandler.instance.customerDetails[snackCustomerId].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].IsServed = true;
									CustomerHandler.instance.customerDetails[snackCustomerId].TipAmount = tip;
									CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].TipAmount = tip;
									Global.tipEarnedInCurrentLevel += tip;
									Global.noOfCustomersServedInCurrentLevel++;
									Global.totalTipsEarned += tip;
									if (tip > 0)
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
									Global.totalTipRecievedInALevel += tip;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
									MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
										}
									}
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
										{
											if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 13)
											{
												CustomQuestManager.totalNoOfAngryCustServedInLoc++;
											}
											CustomQuestManager.totalNoOfAngryCustServed++;
										}
									}
									wrongDelivery = false;
									if (moveCustomer.customerOrderedSpecialItem != null)
									{
										SpecialItemDetail specialItemDetail = moveCustomer.customerOrderedSpecialItem[0];
										if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
										{
											if (!specialItemDetail.IsOrdered)
											{
												switch (specialItemDetail.ItemId)
												{
												case 647:
													moveCustomer.InstantiateTresLechesCake();
													break;
												}
											}
										}
									}
									else
									{
										int exitIndex = Random.Range(0, 2);
										moveCustomer.isGoing = true;
										// A leaving snack customer also feeds a 3-second window.
										// The first one schedules CheckNoOfCustomerServedIn8Secs
										// after 3 seconds, and each one raises
										// noOfCustomerServedIn3Seconds.
										if (Global.noOfCustomerServedIn3Seconds == 0)
										{
											Invoke("CheckNoOfCustomerServedIn8Secs", 3f);
										}
										Global.noOfCustomerServedIn3Seconds++;
										for (int n = 0; n < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; n++)
										{
											GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[n].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
										}
										moveCustomer.target = moveCustomer.customerGoingTarget[exitIndex];
									}
									CheckAllCoinsCollected();
									Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[snackCustomerId].WaitingTime;
									Global.tipAmount = tip;
								}
								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[snackCustomerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[snackCustomerId].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[snackCustomerId].ItemName;
								// Records which snack was served. A 642 also feeds a 5-second
								// window that schedules
								// CheckOnOfCroquetteServedWithBechamelSauceIn5Secs while its
								// counter is 0.
								switch (orderedItemId)
								{
								case 641:
									Global.itemServed = "croquette";
									break;
								case 642:
									Global.itemServed = "croquette_bechamelsauce";
									if (Global.noOfCroquetteServerdWithBechamelSauce == 0)
									{
										Invoke("CheckOnOfCroquetteServedWithBechamelSauceIn5Secs", 5f);
									}
									Global.noOfCroquetteServerdWithBechamelSauce++;
									break;
								}
								// The snack item is reactivated, and unlike dishes and drinks, its
								// children are left untouched.
								item.gameObject.SetActive(true);
								ResetCustomerOrderScale();
								UnityEngine.Object.Destroy(customer.GetChild(i).transform.gameObject);
								isItemSelected = false;
								// The selected snack is hidden, the PotatoWedgesManager two
								// parents up is reset, and the parent's sprite is shown again.
								if (itemSelected != null)
								{
									itemSelected.SetActive(false);
									itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
									itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
									itemSelected = null;
								}
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									UnityEngine.Object.Destroy(selectedObject);
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
								matched = itemServed = true;
								ResetCustomerOrderScale();
								break;
							}
						}
					}
				}
				else if ((bool)item.GetComponent<ProductDetails>())
				{
					// Reached only by items with a ProductDetails and no ProductManager. An
					// ordered id outside 643 to 647 leaves the icon unmatched.
					switch (orderedItemId)
					{
					case 643:
					case 644:
					case 645:
					case 646:
					{
						// A drink that does not match this icon breaks out of the switch only, and
						// the for loop then tries the next icon.
						if (item.GetComponent<ProductDetails>().ID != orderedItemId)
						{
							break;
						}
						DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
						int drinkCustomerId = customer.GetComponent<CustomerID>().ID;
						DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
						price = item.GetComponent<ProductDetails>().price;
						xp = item.GetComponent<ProductDetails>().XP;
						CustomerHandler.instance.customerDetails[drinkCustomerId].BillAmount += price;
						CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].BillAmount += price;
						CustomerHandler.instance.customerDetails[drinkCustomerId].XP += xp;
						CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].XP += xp;
						// Drink counters rise for every matched drink, before the order is
						// updated, not only when the customer is fully served.
						Global.totalNoOfDrinksServed++;
						if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
						{
							CustomQuestManager.totalDrinksServed++;
							if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
							{
								CustomQuestManager.totalDrinksServedInLoc++;
							}
						}
						SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
						int numberOfItemOrdered3 = CustomerHandler.instance.customerDetails[drinkCustomerId].NumberOfItemOrdered;
						if (numberOfItemOrdered3 > 0)
						{
							for (int j2 = 0; j2 < numberOfItemOrdered3; j2++)
							{
								if (CustomerHandler.instance.customerDetails[drinkCustomerId].ItemID[j2] == orderedItemId)
								{
									CustomerHandler.instance.customerDetails[drinkCustomerId].ItemID.RemoveAt(j2);
									break;
								}
							}
							numberOfItemOrdered3--;
							if (numberOfItemOrdered3 != 0)
							{
								CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered3];
								customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered3] * customer.GetComponent<MoveCustomer>().decreamentAmount;
								if (CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime)
								{
									CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime;
								}
							}
							CustomerHandler.instance.customerDetails[drinkCustomerId].NumberOfItemOrdered = numberOfItemOrdered3;
						}
						if (numberOfItemOrdered3 == 0)
						{
							if (Global.noOfCustomerServerdInTapasIn8Secs == 0)
							{
								Invoke("CheckNoOfCustomerServedIn8Seconds", 8f);
							}
							Global.noOfCustomerServerdInTapasIn8Secs++;
							Global.totalNoOfCustomersServed++;
							if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								CustomQuestManager.totalCustServed++;
								if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
								{
									CustomQuestManager.totalCustServedInLoc++;
								}
								if (CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].NumberOfItemOrdered >= 2)
								{
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
									{
										CustomQuestManager.served2orMoreOrderInLoc++;
									}
									CustomQuestManager.served2orMoreOrder++;
								}
							}
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
							if (CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime / 2f < CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime)
							{
								// Drinks use a base tip of 15: one item gives 15, and two items
								// give (15-1)*2 = 28. The base depends on which item completes the
								// order, not on the rest of the order.
								int baseTip = 15;
								int orderCount = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].NumberOfItemOrdered;
								tip = (baseTip - (orderCount - 1)) * orderCount;
								Global.noOfCustomersGaveTipInALevel++;
								if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
								{
									Global.isCollectTipFromEveryCustomerInTapas = true;
									MissionSystemManager.instance.CheckMissions();
								}
							}
							CustomerHandler.instance.customerDetails[drinkCustomerId].IsServed = true;
							CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].IsServed = true;
							CustomerHandler.instance.customerDetails[drinkCustomerId].TipAmount = tip;
							// Here the served-within-3 check sits between the two TipAmount writes
							// and, unlike the dish version, also requires quest onboarding.
							if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone && CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime <= 3f)
							{
								if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
								{
									CustomQuestManager.servedWithin3SecInLoc++;
								}
								CustomQuestManager.servedWithin3Sec++;
							}
							CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].TipAmount = tip;
							Global.tipEarnedInCurrentLevel += tip;
							Global.noOfCustomersServedInCurrentLevel++;
							Global.totalTipsEarned += tip;
							if (tip > 0)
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
							Global.totalTipRecievedInALevel += tip;
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
							DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
							MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
							if (GameManager.instance.RandomBoolean())
							{
								if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
								{
									SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
								}
								else
								{
									SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
								}
							}
							if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
									{
										CustomQuestManager.totalNoOfAngryCustServedInLoc++;
									}
									CustomQuestManager.totalNoOfAngryCustServed++;
								}
							}
							wrongDelivery = false;
							if (moveCustomer.customerOrderedSpecialItem != null)
							{
								SpecialItemDetail specialItemDetail = moveCustomer.customerOrderedSpecialItem[0];
								if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
								{
									if (!specialItemDetail.IsOrdered)
									{
										switch (specialItemDetail.ItemId)
										{
										case 647:
											moveCustomer.InstantiateTresLechesCake();
											break;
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
								int exitIndex = Random.Range(0, 2);
								moveCustomer.isGoing = true;
								if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
								{
									Global.noOfCustomerServedWearingGlasses++;
								}
								for (int k2 = 0; k2 < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; k2++)
								{
									GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[k2].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
								}
								moveCustomer.target = moveCustomer.customerGoingTarget[exitIndex];
							}
							CheckAllCoinsCollected();
							Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime;
							Global.tipAmount = tip;
						}
						Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].NumberOfItemOrdered;
						Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[drinkCustomerId].NumberOfItemOrdered;
						Global.orderedItemsList = CustomerHandler.instance.customerDetails[drinkCustomerId].ItemName;
						// Maps each drink id to its itemServed name. Only 643 also raises
						// NoOfCucumberFrescaServed.
						switch (orderedItemId)
						{
						case 643:
							Global.itemServed = "cucumber_fresca";
							Global.NoOfCucumberFrescaServed++;
							break;
						case 644:
							Global.itemServed = "pineapple_fresca";
							break;
						case 645:
							Global.itemServed = "tamarind_fresca";
							break;
						case 646:
							Global.itemServed = "watermelon_fresca";
							break;
						}
						item.gameObject.SetActive(true);
						ResetCustomerOrderScale();
						// Drink children are destroyed rather than hidden, while the drink object
						// itself stays active.
						for (int l2 = 0; l2 < item.childCount; l2++)
						{
							UnityEngine.Object.Destroy(item.GetChild(l2).gameObject);
						}
						UnityEngine.Object.Destroy(customer.GetChild(i).transform.gameObject);
						isItemSelected = false;
						if (itemSelected != null)
						{
							// Each drink id resets its own fresca manager with a fixed slot index
							// from 0 to 3. itemSelected is then shown again instead of hidden.
							switch (orderedItemId)
							{
							case 643:
								cucumberFrescaManager.ResetAfterRightDelivery(0);
								break;
							case 644:
								pineappleFrescaManager.ResetAfterRightDelivery(1);
								break;
							case 645:
								tamarindFrescaManager.ResetAfterRightDelivery(2);
								break;
							case 646:
								watermelonFrescaManager.ResetAfterRightDelivery(3);
								break;
							}
							itemSelected.SetActive(true);
							itemSelected.GetComponent<SpriteRenderer>().enabled = true;
							itemSelected = null;
						}
						if (selectedObject != null)
						{
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							UnityEngine.Object.Destroy(selectedObject);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
						matched = itemServed = true;
						break;
					}
					// The special item matches only when both the delivered item's ID and the
					// icon's ID are 647.
					case 647:
						if (item.GetComponent<ProductDetails>().ID == 647)
						{
							// The special-items quest event and the analytics event fire whenever
							// the cake meets a 647 icon, before the customer's special-item state
							// is checked.
							DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);
							AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
							MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
							// Billing requires the first special item to be ordered and not timed
							// out. The order count is not decremented here and the fully served
							// block does not run.
							if (moveCustomer.customerOrderedSpecialItem != null && moveCustomer.customerOrderedSpecialItem[0].IsOrdered && !moveCustomer.customerOrderedSpecialItem[0].IsTimeOver)
							{
								moveCustomer.customerOrderedSpecialItem[0].IsServed = true;
								CustomerHandler.instance.customerDetails[moveCustomer.customerID].IsServedSpecialItem = true;
								CustomerHandler.instance.customerDetailsForTotal[moveCustomer.customerID].IsServedSpecialItem = true;
								int cakeCustomerId = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
								price = item.GetComponent<ProductDetails>().price;
								xp = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[cakeCustomerId].BillAmount += price;
								CustomerHandler.instance.customerDetailsForTotal[cakeCustomerId].BillAmount += price;
								CustomerHandler.instance.customerDetails[cakeCustomerId].XP += xp;
								CustomerHandler.instance.customerDetailsForTotal[cakeCustomerId].XP += xp;
								// tip is still 0 on this path, so this tips event always carries
								// 0.
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
								wrongDelivery = false;
								SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
								moveCustomer.DestroySpecialItem();
								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[cakeCustomerId].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[cakeCustomerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[cakeCustomerId].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[cakeCustomerId].ItemName;
								Global.itemServed = "tresLechesCake";
							}
							// This cleanup and the match also run when the checks above fail. In
							// that case the cake's children are destroyed and the selection is
							// cleared without any charge.
							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							for (int k3 = 0; k3 < item.childCount; k3++)
							{
								UnityEngine.Object.Destroy(item.GetChild(k3).gameObject);
							}
							isItemSelected = false;
							if (itemSelected != null)
							{
								itemSelected.SetActive(false);
								itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
								itemSelected.GetComponent<SpriteRenderer>().enabled = true;
								itemSelected = null;
							}
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								UnityEngine.Object.Destroy(selectedObject);
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							matched = itemServed = true;
						}
						break;
					}
				}
			}
		}
		// matched is a field that this method never resets, so a true value left from an earlier
		// call also triggers this block.
		if (matched)
		{
			// Every scaleCustomers entry is restored to its originalScaleX and originalScaleY with
			// z set to 1. customerScaledObj is cleared inside the loop, so it is cleared only when
			// the array is not empty.
			for (int index = 0; index < scaleCustomers.Length; index++)
			{
				scaleCustomers[index].customerobj.localScale = new Vector3(scaleCustomers[index].originalScaleX, scaleCustomers[index].originalScaleY, 1f);
				customerScaledObj = null;
			}
			ResetCustomerOrderScale();
		}
	}
}
