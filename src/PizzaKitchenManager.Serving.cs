/*
 * Matches an item the player drops on a customer against that customer's order bubbles. On a match
 * it bills the customer, updates stats, quests and achievements, and decides whether the customer
 * leaves. CheckProduct walks the bubble children from last to first. Cooked dishes that carry
 * ProductManager match by id and prepared state, and ready items that carry ProductDetails match
 * only for ids 23, 24 and 25. Each match updates two parallel CustomerHandler records:
 * customerDetails holds the items still to serve and the time left, while customerDetailsForTotal
 * keeps the original order size and the full waiting time. Shared selection fields are cleared on
 * a match, and customer scales are restored only when matched is true at the end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class PizzaKitchenManager : MonoBehaviour
{
	/// <summary>
	/// The customer transform has a fixed number of base children; every child past
	/// customerDefaultChildCount is an order bubble whose ProductDetails.ID names one ordered
	/// product. item is the dragged object. A match consumes one bubble, pays the customer and,
	/// once nothing is left to serve, closes the customer out.
	/// </summary>
	private void CheckProduct(Transform customer, Transform item)
	{
		// A customer with no children beyond the default count has no open bubbles, so the loop is
		// skipped and only the matched check at the end runs.
		if (customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			// Walks bubbles from the highest child index down to customerDefaultChildCount. For
			// example, with a default count of 3 and 5 children, it visits indices 4 and then 3.
			for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
			{
				// Every bubble child must carry ProductDetails, because its ID is read without a
				// null check.
				int productId = customer.GetChild(i).GetComponent<ProductDetails>().ID;
				// price, xp and tip restart at zero for each bubble, so a tip given for one bubble
				// never carries over to the next.
				int price = 0;
				int xp = 0;
				int tip = 0;
				// Items with a ProductManager are cooked dishes, such as pasta and pizza, and go
				// through this branch. Everything else is matched through ProductDetails in the
				// else branch.
				if (item.GetComponent<ProductManager>())
				{
					// The dish has to match this bubble's id and also be marked prepared. An
					// unprepared dish with the right id matches nothing.
					if (item.GetComponent<ProductManager>().productID == productId && item.GetComponent<ProductManager>().isItemPrepared)
					{
						DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);
						// For the ids listed here, the container that held the dish is freed. A
						// PlateDetails parent is checked first and PizzaOven second. Other ids
						// leave the parent untouched.
						switch (productId)
						{
						case 12:
						case 13:
						case 14:
						case 15:
						case 16:
						case 17:
						case 18:
						case 19:
						case 20:
						case 21:
						case 22:
						case 26:
						case 27:
						case 28:
						case 29:
						case 30:
						case 31:
						case 32:
						case 33:
						case 34:
						case 35:
						case 36:
						case 37:
						case 38:
							if (item.parent.GetComponent<PlateDetails>())
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
							}
							else if (item.parent.GetComponent<PizzaOven>())
							{
								item.parent.GetComponent<PizzaOven>().ResetAfterPuttingInRightPlace();
							}
							break;
						}
						// Pasta counters are kept as floats. Only ids 0 to 3 set itemServed here;
						// ids 5 and 6 only count white pasta.
						switch (productId)
						{
						case 0:
							Global.itemServed = "pasta_redsauce";
							Global.totalNoOfRedPastaServed += 1f;
							break;
						case 1:
							Global.totalNoOfCheesePastaServed += 1f;
							Global.totalNoOfRedPastaServed += 1f;
							Global.itemServed = "pasta_redsauce_cheese";
							break;
						case 2:
							Global.totalNoOfRedPastaServed += 1f;
							Global.itemServed = "pasta_redsauce_olive";
							break;
						case 3:
							Global.totalNoOfRedPastaServed += 1f;
							Global.totalNoOfCheesePastaServed += 1f;
							Global.itemServed = "pasta_redsauce_olive_cheese";
							break;
						case 5:
							Global.totalNoOfWhitePastaServed += 1f;
							break;
						case 6:
							Global.totalNoOfWhitePastaServed += 1f;
							break;
						}
						// The delayed check is scheduled only while the counter reads zero. Serves
						// that arrive while it is above zero add to the same window instead of
						// scheduling another Invoke. The same pattern is used for the 10, 3, 7 and
						// 8 second counters below.
						if (Global.noOfPizzaServedIn5Seconds == 0)
						{
							Invoke("ChecknoOfPizzaServedIn5Seconds", 5f);
						}
						if (Global.noOfPizzaServedIn10Seconds == 0)
						{
							Invoke("CheckNoOfPizzaServedIn10Seconds", 10f);
						}
						Global.noOfPizzaServedIn5Seconds++;
						Global.noOfPizzaServedIn10Seconds++;
						// customerId indexes both CustomerHandler lists, so both must already hold
						// an entry for this customer.
						int customerId = customer.GetComponent<CustomerID>().ID;
						DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
						price = item.GetComponent<ProductManager>().productPrice;
						xp = item.GetComponent<ProductManager>().XP;
						// Bill and XP grow in both records. The per-customer total and the running
						// record therefore stay equal for money and XP.
						CustomerHandler.instance.customerDetails[customerId].BillAmount += price;
						CustomerHandler.instance.customerDetails[customerId].XP += xp;
						CustomerHandler.instance.customerDetailsForTotal[customerId].BillAmount += price;
						CustomerHandler.instance.customerDetailsForTotal[customerId].XP += xp;
						SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);
						// NumberOfItemOrdered in customerDetails is the count still to serve. The
						// copy in customerDetailsForTotal is never decremented and stays the
						// original order size.
						int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;
						// If the count is already zero, the decrement block is skipped and control
						// goes straight to the completion path below.
						if (numberOfItemOrdered > 0)
						{
							// Removes only the first ItemID entry equal to this product, so an
							// order holding the same dish twice keeps one entry. If no entry
							// matches, nothing is removed, but the count below is still
							// decremented.
							for (int j = 0; j < numberOfItemOrdered; j++)
							{
								if (CustomerHandler.instance.customerDetails[customerId].ItemID[j] == productId)
								{
									CustomerHandler.instance.customerDetails[customerId].ItemID.RemoveAt(j);
									break;
								}
							}
							numberOfItemOrdered--;
							if (numberOfItemOrdered != 0)
							{
								// The remaining count indexes increaseWaitingTime, so the array
								// needs an entry for every count an order can reach. For example,
								// with 3 items ordered the count drops to 2, WaitingTime gains
								// increaseWaitingTime[2], and the result is capped at the full
								// waiting time from customerDetailsForTotal.
								CustomerHandler.instance.customerDetails[customerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
								// MoveCustomer receives the same bonus scaled by its
								// decreamentAmount, so its own timer display moves with the
								// WaitingTime change.
								customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
								if (CustomerHandler.instance.customerDetails[customerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime)
								{
									CustomerHandler.instance.customerDetails[customerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime;
								}
							}
							CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered = numberOfItemOrdered;
						}
						// The customer counts as completely served only when nothing is left to
						// serve.
						if (numberOfItemOrdered == 0)
						{
							Global.totalNoOfCustomersServed += 1f;
							// The quest counters require four conditions together: quest
							// eligibility, an internet connection, a saved levelCompletedForQuest
							// of at least 6, and completed quest onboarding. This gate is
							// evaluated again at every use below, so the connection is checked
							// each time.
							if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								CustomQuestManager.totalCustServed += 1f;
								// Some location counters compare the quest location with
								// Global.cityID, others with the constant 1. Each comparison is
								// kept exactly as written.
								if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
								{
									CustomQuestManager.totalCustServedInLoc += 1f;
								}
								// This reads the original order size, so a customer who ordered
								// two or more items counts here even though the running count is
								// now zero.
								if (CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered >= 2)
								{
									if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
									{
										CustomQuestManager.served2orMoreOrderInLoc += 1f;
									}
									CustomQuestManager.served2orMoreOrder += 1f;
								}
							}
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
							// A tip of 4 is given when more than half of the waiting time is left.
							// For example, with a full time of 30: a remaining time of 20 gives 15
							// < 20, so the tip is 4, while a remaining time of 10 gives no tip.
							if (CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime / 2f < CustomerHandler.instance.customerDetails[customerId].WaitingTime)
							{
								int fastServiceTip = 4;
								tip = fastServiceTip;
							}
							// IsServed and TipAmount are written to both records so that either
							// one reports the finished order.
							CustomerHandler.instance.customerDetails[customerId].IsServed = true;
							CustomerHandler.instance.customerDetailsForTotal[customerId].IsServed = true;
							CustomerHandler.instance.customerDetails[customerId].TipAmount = tip;
							CustomerHandler.instance.customerDetailsForTotal[customerId].TipAmount = tip;
							Global.tipEarnedInCurrentLevel += tip;
							Global.noOfCustomersServedInCurrentLevel++;
							// Full time minus time left is the time the customer has waited. For
							// example, 30 - 28 = 2, which is at most 3, so the serve counts as
							// within three seconds.
							if (CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime - CustomerHandler.instance.customerDetails[customerId].WaitingTime <= 3f && CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
								{
									CustomQuestManager.servedWithin3SecInLoc += 1f;
								}
								CustomQuestManager.servedWithin3Sec += 1f;
							}
							Global.totalTipsEarned += tip;
							if (tip > 0)
							{
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.noOfCustGaveTips += 1f;
									if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.noOfCustGaveTipsInLoc += 1f;
									}
								}
								Global.noOfCustomerWhoPayedTipInALevel++;
							}
							Global.totalTipRecievedInALevel += tip;
							// Coins from serving pasta grow by the price of the item that
							// completed the order, not by the whole bill.
							Global.totalNoOfCoinsEarnedFromServingPasta += (float)price;
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
							DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip);
							MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
							// The customer speaks on a random half of completions. Voice 5 plays
							// when animator layer 0 is in any state other than Normal or
							// NoExpression; otherwise voice 4 plays.
							if (GameManager.instance.RandomBoolean())
							{
								if (!moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") && !moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
								{
									SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
								}
								else
								{
									SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
								}
							}
							// The angry-customer counters use the animator state at the moment of
							// serving, so a customer who is Angry or Furious still counts even
							// though the order was completed.
							if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
							{
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
									{
										CustomQuestManager.totalNoOfAngryCustServedInLoc += 1f;
									}
									CustomQuestManager.totalNoOfAngryCustServed += 1f;
								}
							}
							// A completed order clears wrongDelivery.
							wrongDelivery = false;
							// During the first pizza tutorial, a serve normally moves the hint to
							// money collection. When the previous hint asked for a pizza to be
							// placed in advance, this serve ends the tutorial instead.
							if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
							{
								if (OnBoarding.instance.previousBoardingID != InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg)
								{
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyToServeMsg);
									OnBoarding.instance.ToggleDragAnimation();
									OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzacollectMoneyMsg);
									// Each analytics flag is checked and set before sending, so
									// each tutorial event is sent at most once.
									if (!Global.IsFTUE035_L2_FTUEPizzaServeToCustomer_Done)
									{
										Global.IsFTUE035_L2_FTUEPizzaServeToCustomer_Done = true;
										AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza_serve_to_customer_done);
									}
								}
								else
								{
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceAnotherCustomerMsg);
									OnBoarding.instance.disableTimer = false;
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = false;
									Global.isPizzaFirstOrderOnBoardingDone = true;
									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.pizzaOrderedFirstTime = false;
									// Ending the tutorial turns the dustbin collider back on.
									dustbin.GetComponent<BoxCollider>().enabled = true;
									OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
									// Rewinds startTime so that Time.time minus startTime equals
									// timeBeforeOnBoarding plus 2 at this moment. For example,
									// with Time.time 100 and timeBeforeOnBoarding 30, startTime
									// becomes 68.
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
									if (!Global.IsFTUE048_L2_FTUEPizza2ServeToCustomer_Done)
									{
										Global.IsFTUE048_L2_FTUEPizza2ServeToCustomer_Done = true;
										AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza2_serve_to_customer_done);
									}
								}
							}
							// The olive tutorial ends only when its current hint is the one that
							// asks to serve the tomato sauce pizza.
							if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaServeToTheCustomerMsg)
							{
								isPizzaWithOliveServedToCustomer = true;
								OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaServeToTheCustomerMsg);
								OnBoarding.instance.disableTimer = false;
								Global.isPizzaBakeWithOliveOnBoardingDone = true;
								OnBoarding.instance.onBoardingPlaying = false;
								OnBoarding.instance.pizzaBakeWithOliveTutorial = false;
								dustbin.GetComponent<BoxCollider>().enabled = true;
								OnBoarding.instance.previousBoardingID = InGameBoardingIDs.defaultID;
								CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
								if (!Global.IsFTUE055_L2_FTUEPizzaServeToCustomer3_Done)
								{
									Global.IsFTUE055_L2_FTUEPizzaServeToCustomer3_Done = true;
									// Sets slot 3 of ftue_temp_container together with the flag
									// and the analytics event.
									Global.ftue_temp_container[3] = true;
									AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizzaservetocustomer3_done);
								}
							}
							// A customer with a special-item list stays instead of walking out.
							// Only element 0 of that list is examined.
							if (moveCustomer.customerOrderedSpecialItem != null)
							{
								SpecialItemDetail specialItemDetail = moveCustomer.customerOrderedSpecialItem[0];
								// This condition is true unless the special item is both timed out
								// and served. Within it, the special item is spawned only if it
								// has not been ordered yet, choosing by ItemId 10, 11 or 25. Any
								// other id spawns nothing.
								if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
								{
									if (!specialItemDetail.IsOrdered)
									{
										switch (specialItemDetail.ItemId)
										{
										case 10:
											moveCustomer.InstantiateBruschetta();
											break;
										case 11:
											moveCustomer.InstantiateCheeseCake();
											break;
										case 25:
											moveCustomer.InstantiateChocolateTruffle();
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
								// Random.Range with int arguments excludes the maximum, so
								// targetIndex is 0 or 1 and customerGoingTarget needs at least two
								// entries.
								int targetIndex = UnityEngine.Random.Range(0, 2);
								moveCustomer.isGoing = true;
								// The three-second window for counting served customers follows
								// the same rule: the first completion schedules the check, and
								// later ones only add to the count.
								if (Global.noOfCustomerServedIn3Seconds == 0)
								{
									Invoke("CheckNoOfCustomerServedIn3Secs", 3f);
								}
								Global.noOfCustomerServedIn3Seconds++;
								if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
								{
									Global.noOfCustomerServedWearingGlasses++;
								}
								// Before leaving, every sprite of this customer's sprite set goes
								// back to its default sorting layer, looked up by customerNumber.
								for (int k = 0; k < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; k++)
								{
									GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[k].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
								}
								moveCustomer.target = moveCustomer.customerGoingTarget[targetIndex];
							}
							// CheckAllCoinsCollected runs after the stay-or-leave decision on
							// every completed order.
							CheckAllCoinsCollected();
							// The delay equals the time the customer waited. For example, a full
							// time of 30 and a remaining time of 12 give a delay of 18.
							Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime - CustomerHandler.instance.customerDetails[customerId].WaitingTime;
							Global.tipAmount = tip;
						}
						// These run on every dish match, whether or not the order is finished.
						// totalItemsServed is the original size minus the count left, for example
						// 3 - 1 = 2.
						Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered;
						Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;
						Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerId].ItemName;
						// Reactivates the delivered item.
						item.gameObject.SetActive(true);
						ResetCustomerOrderScale();
						// Unity's Object.Destroy takes effect only after the current frame step,
						// so childCount and the child indices used by this loop do not shift
						// during the call.
						UnityEngine.Object.Destroy(customer.GetChild(i).transform.gameObject);
						isItemSelected = false;
						// If a dragged copy exists, it is restored to the stored scale and
						// destroyed. The stored scale is zeroed and doScale is set so that the
						// next selection rescales.
						if (selectedObject != null)
						{
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							UnityEngine.Object.Destroy(selectedObject);
							scaleX = 0f;
							scaleY = 0f;
							doScale = true;
							selectedObject = null;
						}
						matched = true;
						// Resets the ProductManager of the dish at the end of a match. The loop
						// then continues with the remaining lower bubbles for the same item.
						item.GetComponent<ProductManager>().Reset();
					}
				}
				else
				{
					// An item that has neither ProductManager nor ProductDetails is ignored for
					// this bubble.
					if (!item.GetComponent<ProductDetails>())
					{
						continue;
					}
					// The bubble id picks the case and the item id must equal it, so only ids 23,
					// 24 and 25 can match here.
					switch (productId)
					{
					case 23:
						if (item.GetComponent<ProductDetails>().ID == 23)
						{
							// A drink reports a Beverages quest event. Bill and XP come from
							// ProductDetails instead of ProductManager.
							DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None);
							int drinkCustomerId = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							price = item.GetComponent<ProductDetails>().price;
							xp = item.GetComponent<ProductDetails>().XP;
							CustomerHandler.instance.customerDetails[drinkCustomerId].BillAmount += price;
							CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].BillAmount += price;
							CustomerHandler.instance.customerDetails[drinkCustomerId].XP += xp;
							CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].XP += xp;
							Global.totalNoOfDrinksServed++;
							if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								CustomQuestManager.totalDrinksServed += 1f;
								if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
								{
									CustomQuestManager.totalDrinksServedInLoc += 1f;
								}
							}
							Global.TotalNoOfPeachIcedTeaServed += 1f;
							if (Global.noOfLemonIcedTeaServedIn7Seconds == 0)
							{
								Invoke("ChecknoOfLemonIcedTeaServedIn7Seconds", 7f);
							}
							Global.noOfLemonIcedTeaServedIn7Seconds++;
							SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_SELECT);
							// The drink path repeats the dish path's count update: it removes one
							// ID 23 entry, decrements the count, extends the waiting time by
							// increaseWaitingTime at the new count, and caps it at the full time.
							int numberOfItemOrdered2 = CustomerHandler.instance.customerDetails[drinkCustomerId].NumberOfItemOrdered;
							if (numberOfItemOrdered2 > 0)
							{
								for (int l = 0; l < numberOfItemOrdered2; l++)
								{
									if (CustomerHandler.instance.customerDetails[drinkCustomerId].ItemID[l] == 23)
									{
										CustomerHandler.instance.customerDetails[drinkCustomerId].ItemID.RemoveAt(l);
										break;
									}
								}
								numberOfItemOrdered2--;
								if (numberOfItemOrdered2 != 0)
								{
									CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered2];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered2] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									if (CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime)
									{
										CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[drinkCustomerId].NumberOfItemOrdered = numberOfItemOrdered2;
							}
							// The drink path completes a customer the same way as the dish path,
							// including the tip when more than half the time is left. It does not
							// handle tutorials or add pasta coins.
							if (numberOfItemOrdered2 == 0)
							{
								Global.totalNoOfCustomersServed += 1f;
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed += 1f;
									if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc += 1f;
									}
									if (CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].NumberOfItemOrdered >= 2)
									{
										if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
										{
											CustomQuestManager.served2orMoreOrderInLoc += 1f;
										}
										CustomQuestManager.served2orMoreOrder += 1f;
									}
								}
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
								if (CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime / 2f < CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime)
								{
									int fastServiceTip = 4;
									tip = fastServiceTip;
								}
								CustomerHandler.instance.customerDetails[drinkCustomerId].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].IsServed = true;
								CustomerHandler.instance.customerDetails[drinkCustomerId].TipAmount = tip;
								CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].TipAmount = tip;
								Global.tipEarnedInCurrentLevel += tip;
								Global.noOfCustomersServedInCurrentLevel++;
								if (CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime <= 3f && CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
									{
										CustomQuestManager.servedWithin3SecInLoc += 1f;
									}
									CustomQuestManager.servedWithin3Sec += 1f;
								}
								Global.totalTipsEarned += tip;
								if (tip > 0)
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.noOfCustGaveTips += 1f;
										if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.noOfCustGaveTipsInLoc += 1f;
										}
									}
									Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tip;
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip);
								MoveCustomer drinkMoveCustomer = customer.GetComponent<MoveCustomer>();
								if (GameManager.instance.RandomBoolean())
								{
									if (!drinkMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") && !drinkMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(drinkMoveCustomer.customerVoices[5]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(drinkMoveCustomer.customerVoices[4]);
									}
								}
								if (drinkMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || drinkMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc += 1f;
										}
										CustomQuestManager.totalNoOfAngryCustServed += 1f;
									}
								}
								wrongDelivery = false;
								if (drinkMoveCustomer.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetail = drinkMoveCustomer.customerOrderedSpecialItem[0];
									if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
									{
										if (!specialItemDetail.IsOrdered)
										{
											switch (specialItemDetail.ItemId)
											{
											case 10:
												drinkMoveCustomer.InstantiateBruschetta();
												break;
											case 11:
												drinkMoveCustomer.InstantiateCheeseCake();
												break;
											case 25:
												drinkMoveCustomer.InstantiateChocolateTruffle();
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
									int targetIndex = UnityEngine.Random.Range(0, 2);
									drinkMoveCustomer.isGoing = true;
									if (Global.noOfCustomerServedIn3Seconds == 0)
									{
										Invoke("CheckNoOfCustomerServedIn3Secs", 3f);
									}
									Global.noOfCustomerServedIn3Seconds++;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									for (int m = 0; m < GameManager.instance.customerSpriteHandler[drinkMoveCustomer.customerNumber].sprites.Length; m++)
									{
										GameManager.instance.customerSpriteHandler[drinkMoveCustomer.customerNumber].sprites[m].sortingLayerName = Global.defaultCharacterLayer[drinkMoveCustomer.customerNumber];
									}
									drinkMoveCustomer.target = drinkMoveCustomer.customerGoingTarget[targetIndex];
								}
								CheckAllCoinsCollected();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[drinkCustomerId].WaitingTime;
								Global.tipAmount = tip;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[drinkCustomerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[drinkCustomerId].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[drinkCustomerId].ItemName;
							Global.itemServed = "lemon_iced_tea";
							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							UnityEngine.Object.Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							// For a drink, the dragged object's grandparent BeverageManager is
							// reset with the dispenser ID taken from the object. The object is
							// then shown again and the selection cleared.
							if (itemSelected != null)
							{
								itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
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
							matched = true;
							// One drink fills one bubble, so the walk over the bubbles ends here.
							i = CustomerHandler.customerDefaultChildCount;
							// Sets a tutorial flag the first time a drink is delivered correctly.
							if (!Global.IsFTUECustomer02CoffeeDragSuccessEventRegistered)
							{
								Global.IsFTUECustomer02CoffeeDragSuccessEventRegistered = true;
							}
						}
						break;
					case 24:
						if (item.GetComponent<ProductDetails>().ID == 24)
						{
							// The ID 24 path reports a Dishes quest event and is paid from
							// ProductDetails like the drink path.
							DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);
							int sideCustomerId = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							price = item.GetComponent<ProductDetails>().price;
							xp = item.GetComponent<ProductDetails>().XP;
							CustomerHandler.instance.customerDetails[sideCustomerId].BillAmount += price;
							CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].BillAmount += price;
							CustomerHandler.instance.customerDetails[sideCustomerId].XP += xp;
							CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].XP += xp;
							Global.totalNoOfChickenWingsServed++;
							if (Global.noOfChickenWingsServedIn8Seconds == 0)
							{
								Invoke("ChecknoOfChickenWingsServedIn8Seconds", 8f);
							}
							Global.noOfChickenWingsServedIn8Seconds++;
							SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
							// Same count update as the other paths, with ID 24 entries removed
							// from ItemID.
							int numberOfItemOrdered3 = CustomerHandler.instance.customerDetails[sideCustomerId].NumberOfItemOrdered;
							if (numberOfItemOrdered3 > 0)
							{
								for (int n = 0; n < numberOfItemOrdered3; n++)
								{
									if (CustomerHandler.instance.customerDetails[sideCustomerId].ItemID[n] == 24)
									{
										CustomerHandler.instance.customerDetails[sideCustomerId].ItemID.RemoveAt(n);
										break;
									}
								}
								numberOfItemOrdered3--;
								if (numberOfItemOrdered3 != 0)
								{
									CustomerHandler.instance.customerDetails[sideCustomerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered3];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered3] * customer.GetComponent<MoveCustomer>().decreamentAmount;
									if (CustomerHandler.instance.customerDetails[sideCustomerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].WaitingTime)
									{
										CustomerHandler.instance.customerDetails[sideCustomerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[sideCustomerId].NumberOfItemOrdered = numberOfItemOrdered3;
							}
							// On completion this path updates the same counters, tip, voice,
							// special-item and leave logic as the drink path. It has no
							// within-three-seconds quest check.
							if (numberOfItemOrdered3 == 0)
							{
								Global.totalNoOfCustomersServed += 1f;
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed += 1f;
									if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalCustServedInLoc += 1f;
									}
									if (CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].NumberOfItemOrdered >= 2)
									{
										if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
										{
											CustomQuestManager.served2orMoreOrderInLoc += 1f;
										}
										CustomQuestManager.served2orMoreOrder += 1f;
									}
								}
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
								if (CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].WaitingTime / 2f < CustomerHandler.instance.customerDetails[sideCustomerId].WaitingTime)
								{
									int fastServiceTip = 4;
									tip = fastServiceTip;
								}
								CustomerHandler.instance.customerDetails[sideCustomerId].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].IsServed = true;
								CustomerHandler.instance.customerDetails[sideCustomerId].TipAmount = tip;
								CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].TipAmount = tip;
								Global.tipEarnedInCurrentLevel += tip;
								Global.noOfCustomersServedInCurrentLevel++;
								Global.totalTipsEarned += tip;
								if (tip > 0)
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.noOfCustGaveTips += 1f;
										if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.noOfCustGaveTipsInLoc += 1f;
										}
									}
									Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tip;
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
								DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip);
								MoveCustomer sideMoveCustomer = customer.GetComponent<MoveCustomer>();
								if (GameManager.instance.RandomBoolean())
								{
									if (!sideMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") && !sideMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
									{
										SoundManager.instance.PlayCustomerVoice(sideMoveCustomer.customerVoices[5]);
									}
									else
									{
										SoundManager.instance.PlayCustomerVoice(sideMoveCustomer.customerVoices[4]);
									}
								}
								if (sideMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || sideMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if ((float)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 1f)
										{
											CustomQuestManager.totalNoOfAngryCustServedInLoc += 1f;
										}
										CustomQuestManager.totalNoOfAngryCustServed += 1f;
									}
								}
								wrongDelivery = false;
								if (sideMoveCustomer.customerOrderedSpecialItem != null)
								{
									SpecialItemDetail specialItemDetail = sideMoveCustomer.customerOrderedSpecialItem[0];
									if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
									{
										if (!specialItemDetail.IsOrdered)
										{
											switch (specialItemDetail.ItemId)
											{
											case 10:
												sideMoveCustomer.InstantiateBruschetta();
												break;
											case 11:
												sideMoveCustomer.InstantiateCheeseCake();
												break;
											case 25:
												sideMoveCustomer.InstantiateChocolateTruffle();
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
									int targetIndex = UnityEngine.Random.Range(0, 2);
									sideMoveCustomer.isGoing = true;
									if (Global.noOfCustomerServedIn3Seconds == 0)
									{
										Invoke("CheckNoOfCustomerServedIn3Secs", 3f);
									}
									Global.noOfCustomerServedIn3Seconds++;
									if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									{
										Global.noOfCustomerServedWearingGlasses++;
									}
									for (int spriteIndex = 0; spriteIndex < GameManager.instance.customerSpriteHandler[sideMoveCustomer.customerNumber].sprites.Length; spriteIndex++)
									{
										GameManager.instance.customerSpriteHandler[sideMoveCustomer.customerNumber].sprites[spriteIndex].sortingLayerName = Global.defaultCharacterLayer[sideMoveCustomer.customerNumber];
									}
									sideMoveCustomer.target = sideMoveCustomer.customerGoingTarget[targetIndex];
								}
								CheckAllCoinsCollected();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].WaitingTime - CustomerHandler.instance.customerDetails[sideCustomerId].WaitingTime;
								Global.tipAmount = tip;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[sideCustomerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[sideCustomerId].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails[sideCustomerId].ItemName;
							Global.itemServed = "garlic_bread";
							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							UnityEngine.Object.Destroy(customer.GetChild(i).transform.gameObject);
							isItemSelected = false;
							// For ID 24 the dragged object is hidden and its grandparent
							// PotatoWedgesManager is reset. The sprite of its parent is shown
							// again.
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
							matched = true;
							// One side item fills one bubble, so the walk over the bubbles ends here.
							i = CustomerHandler.customerDefaultChildCount;
							ResetCustomerOrderScale();
						}
						break;
					case 25:
						if (item.GetComponent<ProductDetails>().ID == 25)
						{
							// The special-item quest event and the sale analytics are sent as soon
							// as a special item meets its bubble, before any order check.
							DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None);
							AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
							MoveCustomer specialItemCustomer = customer.GetComponent<MoveCustomer>();
							// Payment happens only when the customer's first special item is
							// ordered and its time is not over. Otherwise none of this block runs,
							// but the item is still reset below and matched is still set.
							if (specialItemCustomer.customerOrderedSpecialItem != null && specialItemCustomer.customerOrderedSpecialItem[0].IsOrdered)
							{
								if (!specialItemCustomer.customerOrderedSpecialItem[0].IsTimeOver)
								{
									specialItemCustomer.customerOrderedSpecialItem[0].IsServed = true;
									CustomerHandler.instance.customerDetails[specialItemCustomer.customerID].IsServedSpecialItem = true;
									CustomerHandler.instance.customerDetailsForTotal[specialItemCustomer.customerID].IsServedSpecialItem = true;
									Global.totalNoOfChocolateTruffleServed++;
									Global.noOfChocolateTruffleServedInALevel++;
									// Missions are checked only when the level has at least one
									// truffle order.
									if (Global.noOfChocolateTruffleOrderedInALevel > 0)
									{
										MissionSystemManager.instance.CheckMissions();
									}
									int specialCustomerId = customer.GetComponent<CustomerID>().ID;
									DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
									price = item.GetComponent<ProductDetails>().price;
									xp = item.GetComponent<ProductDetails>().XP;
									CustomerHandler.instance.customerDetails[specialCustomerId].BillAmount += price;
									CustomerHandler.instance.customerDetailsForTotal[specialCustomerId].BillAmount += price;
									CustomerHandler.instance.customerDetails[specialCustomerId].XP += xp;
									CustomerHandler.instance.customerDetailsForTotal[specialCustomerId].XP += xp;
									wrongDelivery = false;
									SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
									// The special item is removed through DestroySpecialItem and
									// not by destroying this bubble child. The remaining order
									// count is not decremented.
									specialItemCustomer.DestroySpecialItem();
									Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[specialCustomerId].NumberOfItemOrdered;
									Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[specialCustomerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[specialCustomerId].NumberOfItemOrdered;
									Global.orderedItemsList = CustomerHandler.instance.customerDetails[specialCustomerId].ItemName;
									Global.itemServed = "chocolate_truffle";
								}
							}
							item.gameObject.SetActive(true);
							ResetCustomerOrderScale();
							isItemSelected = false;
							// For a special item, the parent SpecialItem2 of the dragged object is
							// reset and its sprite renderer re-enabled.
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
							matched = true;
						}
						break;
					}
				}
			}
		}
		// This method only ever sets matched to true, so the value it held on entry also counts
		// here. When it is false, customer scales are left unchanged.
		if (!matched)
		{
			return;
		}
		// Every entry in scaleCustomers is returned to its stored original X and Y scale, with Z
		// set to 1. The customerScaledObj reference is cleared as well.
		for (int customerIndex = 0; customerIndex < scaleCustomers.Length; customerIndex++)
		{
			scaleCustomers[customerIndex].customerobj.localScale = new Vector3(scaleCustomers[customerIndex].originalScaleX, scaleCustomers[customerIndex].originalScaleY, 1f);
			customerScaledObj = null;
		}
		ResetCustomerOrderScale();
	}
}
