/*
 * Resolves a drop of a held dish or drink onto a customer by comparing it with the order children
 * attached beneath the customer's default children. Pasta on a plate is told apart from
 * single-product dishes by whether it carries a ProductManager or a ProductDetails. A match bills
 * both per-customer records in CustomerHandler and removes that item from the running order. When
 * the order reaches zero items, the code works out the tip and updates level, lifetime, quest and
 * achievement counters. The customer is then sent to an exit point or offered a special item. Each
 * match finishes by clearing the selection and drag state held in KitchenManager fields, and a
 * final block restores the customers' original scales.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;
using Firebase.Analytics;

public partial class KitchenManager : MonoBehaviour {
    /// <summary>
    /// Matches the dragged item against the order items attached to the customer and, on a match,
    /// bills the customer, updates counters, quests and achievements, and sends the customer off
    /// once the whole order is served. It runs over the order children, and a single drop serves
    /// one of them.
    /// </summary>
    private void CheckProduct(Transform customer, Transform item) {
		// Order children are the ones past the default child count. When the customer has none,
		// the loop is skipped and only the scale reset at the end can run.
		if (customer.childCount > CustomerHandler.customerDefaultChildCount) {   // some items are there on the customer
			// Only indices from the last child down to customerDefaultChildCount are visited. For
			// example, with a default count of 3 and 5 children, i takes 4 and then 3.
			for (int i = (customer.childCount - 1); i > CustomerHandler.customerDefaultChildCount - 1; i--)
            {   // taking last item first
				// Each order child carries a ProductDetails whose ID is the dish that was ordered.
				// The dropped item's ID is compared against it.
				int tempProduct = customer.GetChild(i).GetComponent<ProductDetails> ().ID;
				int price = 0, xp = 0;
				// price, xp and tipAmount are declared inside the loop, so each visited child
				// starts from zero. tipAmount only becomes nonzero when an order completes and the
				// timing test below passes.
				int tipAmount = 0; //current Tip ammount without holding from 1 Item to Next
				// The component on the dropped item picks the path: a ProductManager means plated
				// pasta, and a ProductDetails means one of the single dishes. An item with neither
				// component changes nothing.
				if (item.GetComponent<ProductManager> ())  {
					//--------------------If Item is of Pasta Serving Dish-------------------------------------------------------
					if (item.GetComponent<ProductManager> ().productID == tempProduct)  {  // both the products are same
                        // The dishes quest event fires once per matched pasta, before any billing
                        // is done.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);


                        // Only these six IDs reset the plate that holds the item. A pasta ID not
                        // listed here leaves its plate as it is.
                        switch (tempProduct) {
                        case (int)PastaID.LASAGNA:
                        case (int)PastaID.SAUCE_CHEESE:
							case (int)PastaID.SAUCE_OLIVE:
							case (int)PastaID.SAUCE_OLIVE_CHEESE:
								case (int)PastaID.CARBONARA:
								case (int)PastaID.ALFREDO_ALPHONSO:
								// The item's parent is the plate, and it carries the PlateDetails
								// that is reset.
								item.parent.GetComponent<PlateDetails> ().ResetPlate();
								break;
						}

						// This switch updates the lifetime counters for each variety. Only the
						// four red-sauce IDs set itemServed, so CARBONARA and ALFREDO_ALPHONSO
						// keep whatever label an earlier serve left there.
						switch (tempProduct) {
                        case (int)PastaID.LASAGNA:
                            Global.itemServed = "pasta_redsauce";
                            Global.totalNoOfRedPastaServed++;
							break;
						case (int)PastaID.SAUCE_CHEESE:
							Global.totalNoOfCheesePastaServed++;
							Global.totalNoOfRedPastaServed++;
							Global.itemServed = "pasta_redsauce_cheese";
							break;
						case (int)PastaID.SAUCE_OLIVE:
							Global.totalNoOfRedPastaServed++;
							Global.itemServed = "pasta_redsauce_olive";
							break;
						case (int)PastaID.SAUCE_OLIVE_CHEESE:
							Global.totalNoOfRedPastaServed++;
							Global.totalNoOfCheesePastaServed++;
							Global.itemServed = "pasta_redsauce_olive_cheese";
							break;
						case (int)PastaID.CARBONARA:
							Global.totalNoOfWhitePastaServed++;
							break;
						case (int)PastaID.ALFREDO_ALPHONSO:
							Global.totalNoOfWhitePastaServed++;
							break;
						}
							// The level pasta counter goes up for every matched pasta, including
							// IDs missing from the switch above.
							Global.noOfPastaServedInALevel++;
						//to find id of customer
						int customerID = customer.GetComponent<CustomerID> ().ID;
                        // Records which daily-quest customer is being served, so the quest events
                        // raised below are credited to this customer.
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
						//Calculate the Price and Xp of the Order
						price = item.GetComponent<ProductManager> ().productPrice;
						// Price and XP come from the ProductManager of the dropped pasta, not from
						// the order child.
						xp = item.GetComponent<ProductManager> ().XP;
						//Add that cost in the record so that we can give the total amount of bill
						CustomerHandler.instance.customerDetails [customerID].BillAmount += price;
						// customerDetails is the running record: its item count and waiting time
						// shrink as the customer is served. customerDetailsForTotal keeps the
						// full-order values that the running record is compared with later. Bill
						// and XP are added to both records.
						CustomerHandler.instance.customerDetails [customerID].XP += xp;

						// for toatl credits earned
						CustomerHandler.instance.customerDetailsForTotal [customerID].BillAmount += price;
						// The running and total bill are kept equal here. Both grow by the same
						// price on every match.
						CustomerHandler.instance.customerDetailsForTotal [customerID].XP += xp;

						// Play sound for correct deliveryItem
						SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_PUT_DOWN);

						// This is the remaining item count before the current serve is taken off.
						int noOfItems = CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered;

						// When the running count is already zero it is not decremented below zero.
						// noOfItems then stays 0, and the completion block below runs for this
						// drop.
						if (noOfItems > 0) {  // Item exists
							// Now we Know that Number of Items in the Order has reduced by one so we need to change the List
							for (int j = 0; j < noOfItems; j++) {
								// Only the first list entry with this ID is removed, so an order
								// with two of the same dish needs two drops. When no entry
								// matches, the list is left alone but the count below still goes
								// down.
								if (CustomerHandler.instance.customerDetails [customerID].ItemID [j] == tempProduct) {
									CustomerHandler.instance.customerDetails [customerID].ItemID.RemoveAt (j);
									break;
								}
							}
							// For example, a 3-item order with one served leaves noOfItems at 2,
							// and that value indexes increaseWaitingTime.
							noOfItems--;
							if (noOfItems != 0) {  // If all the items of order is not completed
								// Now we also need to adjust the Waiting time of Customer based on the next Order
								CustomerHandler.instance.customerDetails [customerID].WaitingTime += increaseWaitingTime [noOfItems];
								// MoveCustomer gets the same extension multiplied by its
								// decreamentAmount, so its own value is raised in step with the
								// record.
								customer.GetComponent<MoveCustomer> ().increaseBy = increaseWaitingTime[noOfItems] * customer.GetComponent<MoveCustomer> ().decreamentAmount;
								// The clamp keeps the running waiting time from exceeding the
								// customer's full waiting time.
								if (CustomerHandler.instance.customerDetails [customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime) {
									CustomerHandler.instance.customerDetails [customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime;
								}
							}
							// The reduced count is written back. The totalItemsServed figure
							// computed further down depends on it.
							CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered = noOfItems;
						}
						if (noOfItems == 0)  { // order has been completed
							// The lifetime served-customer count rises before the achievement
							// checks below, so those checks see the new total.
							Global.totalNoOfCustomersServed++;

                            // The quest counters need all four conditions: quest eligibility, a
                            // connection, at least 6 levels completed for quests, and quest
                            // onboarding done. The same gate is checked again at each quest block
                            // below.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                CustomQuestManager.totalCustServed++;
                                // The location counter rises only when the active quest location
                                // entry, cast to int, equals the current city ID.
                                if ((int)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    CustomQuestManager.totalCustServedInLoc++;

								// The total record is read here because the running count is 0
								// once the order is complete. An order of two or more items counts
								// toward the multi-item quest.
								if (CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2) {
									// This location counter rises when the active quest location
									// entry equals 0. It does not compare against the city ID.
									if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
										CustomQuestManager.served2orMoreOrderInLoc++;
									CustomQuestManager.served2orMoreOrder++;
                                }
                            }
							// Check for Achievement
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
							// The three served-customer achievements are checked right after the
							// lifetime count is raised.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

							//Check for Tips
							if (CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime / 2 < CustomerHandler.instance.customerDetails [customerID].WaitingTime) {
								// A tip of 4 is given when more than half the full waiting time is
								// still left. For example, with a full time of 30, a remaining 20
								// tips because 15 < 20, while a remaining 10 does not.
								int Tip = 4;
								tipAmount = Tip;  // If there is any tip the current customer has remember it
							}
							// Both records are marked served and given the same tip, so either
							// record can be read afterwards.
							CustomerHandler.instance.customerDetails [customerID].IsServed = true;
							CustomerHandler.instance.customerDetailsForTotal [customerID].IsServed = true;
							CustomerHandler.instance.customerDetails [customerID].TipAmount = tipAmount;
							CustomerHandler.instance.customerDetailsForTotal [customerID].TipAmount = tipAmount;
							// The level tip total grows by the tip, which may be 0.
							Global.tipEarnedInCurrentLevel = Global.tipEarnedInCurrentLevel + tipAmount;
							Global.noOfCustomersServedInCurrentLevel++;

                            // The time to serve is the full waiting time minus the remaining
                            // waiting time. For example, 30 minus 28 gives 2, which counts as
                            // served within 3 seconds.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone && (float)(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime) <= 3) {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
                                    CustomQuestManager.servedWithin3SecInLoc++;
                                CustomQuestManager.servedWithin3Sec++;
                            }

                            // In this path the lifetime pasta counter rises once per completed
                            // customer, not once per pasta dish.
                            Global.totalNoOfPastaServed++;
                            Global.totalTipsEarned += tipAmount;

							// The tipping-customer counters only rise when a tip was actually
							// given.
							if (tipAmount > 0) {
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                    CustomQuestManager.noOfCustGaveTips++;
                                    if ((int)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                }
                                Global.noOfCustomerWhoPayedTipInALevel++;
							}

							Global.totalTipRecievedInALevel += tipAmount;
							// This adds only the price of the dish that completed the order.
							// Dishes matched earlier in the same order are not added here.
							Global.totalNoOfCoinsEarnedFromServingPasta += price;

                            // The tip and coin achievements are checked after the tip totals above
                            // have been updated.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);


                            // The tips quest event is sent with the tip amount even when that
                            // amount is 0.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

							// MoveCustomer is fetched once and reused for the voice, the quest
							// mood check, the special-item offer and leaving.
							MoveCustomer moveComp = customer.GetComponent<MoveCustomer>();
							// A voice line plays only when RandomBoolean returns true. The choice
							// of line depends on the animator state on layer 0.
							if(GameManager.instance.RandomBoolean()) {
								// A customer in the Normal or NoExpression state gets the Sorry
								// clip, and any other state gets the Thanks clip.
								if (moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression")) {
									SoundManager.instance.PlayCustomerVoice(moveComp.customerVoices[(int)CustomerVoices.Sorry]);
								} else {
									SoundManager.instance.PlayCustomerVoice(moveComp.customerVoices[(int)CustomerVoices.Thanks]);
								}
                            }

                            // A customer served while in the Angry or Furious animator state
                            // counts toward the angry-customer quest counters, behind the same
                            // gate as above.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                if (moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious")) {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }
                            // A correct delivery clears the wrongDelivery flag.
                            wrongDelivery = false;

							// During pasta onboarding, the first pasta delivered hides the drop
							// hint, toggles the drag animation and shows the earnings message.
							if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedPastaFirstTime) { //only Pasta is needed to be delivered
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.dropPastaHereMsg);
								OnBoarding.instance.ToggleDragAnimation ();
								OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.firstEarningMsg);
								OnBoarding.instance.orderedPastaFirstTime = false;	// for not going back
							}

							// A customer holding a special-item entry does not leave here. Instead
							// the customer may be offered a special item, and isGoing stays as it
							// was.
							if (moveComp.customerOrderedSpecialItem != null) {	// customer was offered a spl. item
								// Only the first entry of the special-item array is examined.
								SpecialItemDetail specialItem = moveComp.customerOrderedSpecialItem [0];

								// The offer is skipped only when the time is over and the item has
								// also been served. Either condition alone still lets the offer
								// through.
								if (!specialItem.IsTimeOver || !specialItem.IsServed)  {// Special item should not be ordered and served
									if (!specialItem.IsOrdered) {	// should not be already ordered by some other customer
										// Only bruschetta and cheese cake spawn an offer. Any
										// other ItemId leaves the customer without one.
										switch (specialItem.ItemId) {
											case ((int)SpecialItemID.bruschetta): 
												moveComp.InstantiateBruschetta ();
												break;
											case ((int)SpecialItemID.cheese_cake) :
												moveComp.InstantiateCheeseCake ();
												break;
										}
									}
								}
								// The glasses counter rises in both branches, whether the customer
								// stays for a special item or leaves.
								if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									Global.noOfCustomerServedWearingGlasses++;
							}
							else {
								// The int overload of Random.Range excludes its upper bound, so
								// this yields 0 or 1 and picks one of two exit targets.
								int randomGoingPoint = UnityEngine.Random.Range (0, 2);
								moveComp.isGoing = true;
								// The 3-second check is scheduled only while the counter is 0.
								// Later serves inside that window add to the count without
								// scheduling another check.
								if (Global.noOfCustomerServedIn3Seconds == 0)
									Invoke ("CheckNoOfCustomerServedIn3Secs", 3f);
								Global.noOfCustomerServedIn3Seconds++;
								if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
									Global.noOfCustomerServedWearingGlasses++;

								// Every sprite of this customer moves back to its default sorting
								// layer for the walk out.
								for (int ii = 0; ii < GameManager.instance.customerSpriteHandler [moveComp.customerNumber].sprites.Length; ii++) {
									GameManager.instance.customerSpriteHandler [moveComp.customerNumber].sprites [ii].sortingLayerName = Global.defaultCharacterLayer [moveComp.customerNumber];	// Out Customer
								}
								moveComp.target = moveComp.customerGoingTarget [randomGoingPoint];
							}

							// CheckAllCoinsCollected runs after the customer has been marked
							// served and sent on their way.
							CheckAllCoinsCollected ();
							// For example, a full waiting time of 30 with 22 left records a delay
							// of 8.
							Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime - CustomerHandler.instance.customerDetails [customerID].WaitingTime;
							Global.tipAmount = tipAmount;
						}
						// These summary globals are refreshed after every matched pasta, even a
						// partial one. For example, 3 ordered with 1 remaining gives
						// totalItemsServed 2.
						Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered;
						Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered;
						Global.orderedItemsList = CustomerHandler.instance.customerDetails [customerID].ItemName;

						// remove Item from Customer's hand
						item.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                        // The plate's sprite and the pasta object are shown again, so the station
                        // looks ready after the drop.
                        item.gameObject.SetActive(true);// Enable pasta on every plate
						// The order display scale is reset before the matched order child is
						// removed.
						ResetCustomerOrderScale();
						// Unity's Destroy takes effect at the end of the frame, so the child still
						// counts in childCount for the rest of this loop.
						Destroy (customer.GetChild (i).transform.gameObject);

						// Drag state is cleared. selectedObject gets its stored scale back before
						// it is destroyed, and then the stored scale is zeroed and doScale is set
						// again.
						isItemSelected = false;
						if (selectedObject != null) {
							selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z); // Set back the Scale afte reaching
                            Destroy (selectedObject);
							scaleX = 0;
							scaleY = 0;
							doScale = true;
							selectedObject = null;
						}
						// matched turns on the customer scale reset at the end of the method.
						matched = true;
						// The first-time flag for serving bow tie pasta to the first customer is
						// set only once.
						if (tempProduct == ((int)Customer01ServedItemID.BOW_TIE_PASTA)  && (!Global.IsFTUECustomer01CookedPastaDragSuccessEventRegistered)) {	//Customer 01 is to be served Bow Tie Pasta
							Global.IsFTUECustomer01CookedPastaDragSuccessEventRegistered = true;
						}
						// The ProductManager of the dropped pasta is reset after its price, XP and
						// ID have been used.
						item.GetComponent<ProductManager> ().Reset ();
					}
				} else if (item.GetComponent<ProductDetails> ()) {
					//--------------------If Item is of Serving Dish-------------------------------------------------------
					// Only for Single Product Beverages & Pancakes
					switch (tempProduct) {
					// Each single-dish case acts only when the dropped ID equals the ordered ID.
					// Otherwise the case breaks with no effect, and the loop moves on to the next
					// order child.
					case (int)SingleDishID.COFFEE : //COFFEE
						if (item.GetComponent<ProductDetails> ().ID == (int)SingleDishID.COFFEE) {
                            // A coffee serve raises the beverages quest event rather than the
                            // dishes one.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None);
							int customerID = customer.GetComponent<CustomerID> ().ID;
                            DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							price = item.GetComponent<ProductDetails> ().price;
							xp = item.GetComponent<ProductDetails> ().XP;

							CustomerHandler.instance.customerDetails [customerID].BillAmount += price;
							CustomerHandler.instance.customerDetailsForTotal [customerID].BillAmount += price;
							CustomerHandler.instance.customerDetails [customerID].XP += xp;
							CustomerHandler.instance.customerDetailsForTotal [customerID].XP += xp;

							// The lifetime drink count rises on every coffee match, even when the
							// order is not yet complete.
							Global.totalNoOfDrinksServed++;

                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                CustomQuestManager.totalDrinksServed++;
                                if ((int)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    CustomQuestManager.totalDrinksServedInLoc++;
                            }

							// Two separate windows, 3 and 5 seconds, are each scheduled by the
							// first coffee served while their counter is 0.
							if (Global.noOfCoffeeServedIn3Seconds == 0)
								Invoke ("ChecknoOfCoffeeServedIn3Seconds", 3f);
							if (Global.noOfCoffeeServedIn5Seconds == 0)
								Invoke ("CheckNoOfCoffeeServedIn5Seconds", 5f);
							Global.noOfCoffeeServedIn3Seconds++;
							Global.noOfCoffeeServedIn5Seconds++;

							Global.totalNoOfCoffeeServed++;
                            // The 200-cup achievement is checked only while it is still locked.
                            // The 500-cup achievement is checked on every coffee serve.
                            if (!GPAchievementManager.instance.gpAchievement[(int)GPAchievementID.serve200CupsOfCoffee].isUnlocked)
							    GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.serve200CupsOfCoffee);
							GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.serve500CupsOfCoffee);

							// Play sound for correct delivery
							SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);

							// The removal, decrement and waiting-time extension below follow the
							// same rules as in the pasta path.
							int noOfItems = CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered;

							if (noOfItems > 0) {  // Item exists
								// Now we Know that Number of Items in the Order has reduced by one so we need to change the List
								for (int j = 0; j < noOfItems; j++) {
									if (CustomerHandler.instance.customerDetails [customerID].ItemID [j] == tempProduct) {
										CustomerHandler.instance.customerDetails [customerID].ItemID.RemoveAt (j);
										break;
									}
								}

								noOfItems--;
								if (noOfItems != 0) {  // If all the items of order is not completed
									// Now we also need to adjust the Waiting time of Customer based on the next Order
									CustomerHandler.instance.customerDetails [customerID].WaitingTime += increaseWaitingTime [noOfItems];
									customer.GetComponent<MoveCustomer> ().increaseBy = increaseWaitingTime[noOfItems] * customer.GetComponent<MoveCustomer> ().decreamentAmount;
									if (CustomerHandler.instance.customerDetails [customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime) {
										CustomerHandler.instance.customerDetails [customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered = noOfItems;
							}
							// On completion this path runs the same tip, quest, achievement, voice
							// and leave-or-offer steps as the pasta path. It does not update the
							// pasta counters.
							if (noOfItems == 0) {   // order has been completed
								Global.totalNoOfCustomersServed++;

                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                    CustomQuestManager.totalCustServed++;
                                    if ((int)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.totalCustServedInLoc++;

									if (CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2) {
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
											CustomQuestManager.served2orMoreOrderInLoc++;
										CustomQuestManager.served2orMoreOrder++;
                                    }
                                }

								// Check for Achievement
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);


								//Check for Tips
								if (CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime / 2 < CustomerHandler.instance.customerDetails [customerID].WaitingTime) {
									int Tip = 4;
									tipAmount = Tip;  // If there is any tip the current customer has remember it
								}
								CustomerHandler.instance.customerDetails [customerID].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal [customerID].IsServed = true;
								CustomerHandler.instance.customerDetails [customerID].TipAmount = tipAmount;
								CustomerHandler.instance.customerDetailsForTotal [customerID].TipAmount = tipAmount;
								Global.tipEarnedInCurrentLevel = Global.tipEarnedInCurrentLevel + tipAmount;

                                // The within-3-seconds quest test is again full waiting time minus
                                // remaining waiting time, no more than 3.
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone && (float)(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime) <= 3) {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
                                        CustomQuestManager.servedWithin3SecInLoc++;
                                    CustomQuestManager.servedWithin3Sec++;
                                }
								Global.noOfCustomersServedInCurrentLevel++;
								Global.totalTipsEarned += tipAmount;

								if (tipAmount > 0) {
                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                        CustomQuestManager.noOfCustGaveTips++;
                                        if ((int)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                            CustomQuestManager.noOfCustGaveTipsInLoc++;
                                    }
                                    Global.noOfCustomerWhoPayedTipInALevel++;
								}
								Global.totalTipRecievedInALevel += tipAmount;

                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

								MoveCustomer moveComp = customer.GetComponent<MoveCustomer>();
								if(GameManager.instance.RandomBoolean()) {
									if (moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression")) {
										SoundManager.instance.PlayCustomerVoice(moveComp.customerVoices[(int)CustomerVoices.Sorry]);
									} else {
										SoundManager.instance.PlayCustomerVoice(moveComp.customerVoices[(int)CustomerVoices.Thanks]);
									}
                                }

                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                    if (moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious")) {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
                                            CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                        CustomQuestManager.totalNoOfAngryCustServed++;
                                    }
                                }
                                wrongDelivery = false;

								// Serving coffee during coffee onboarding ends onboarding
								// altogether. The level timer restarts, and the dustbin becomes
								// usable again.
								if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedCoffeeFirstTime) { //only Coffee is needed to be delivered
									OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.dropCoffeeHereMsg);
									OnBoarding.instance.orderedCoffeeFirstTime = false;	// for not going back
									OnBoarding.instance.onBoardingPlaying = false;
									OnBoarding.instance.disableTimer = false;
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = false;
									// Both the coffee and the pasta onboarding are marked done by
									// this single step.
									Global.isCoffeeOnBoardingDone = true;
									Global.isPastaOnBoardingDone = true;
									// startTime is set back by the time spent before onboarding
									// plus 2 seconds. For example, Time.time 50 with
									// timeBeforeOnBoarding 5 gives 43, so 7 seconds count as
									// already elapsed.
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;	// includes time before Customer comes
									// The dustbin collider is turned back on, so items can be
									// thrown away again once onboarding has finished.
									dustbin.GetComponent<BoxCollider>().enabled = true;

								}
								if (moveComp.customerOrderedSpecialItem != null) {	// customer was offered a spl. item
									SpecialItemDetail specialItem = moveComp.customerOrderedSpecialItem [0];

									if (!specialItem.IsTimeOver || !specialItem.IsServed)  {// Special item should not be ordered and served
										if(!specialItem.IsOrdered) {	// should not be already ordered by some other customer
											switch (specialItem.ItemId) {
											case ((int)SpecialItemID.bruschetta): 
												moveComp.InstantiateBruschetta ();
												break;
											case ((int)SpecialItemID.cheese_cake) :
												moveComp.InstantiateCheeseCake ();
												break;
											}
										}
									}

									if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										Global.noOfCustomerServedWearingGlasses++;
								}
								else {
									int randomGoingPoint = UnityEngine.Random.Range (0, 2);
									moveComp.isGoing = true;
									if (Global.noOfCustomerServedIn3Seconds == 0)
										Invoke ("CheckNoOfCustomerServedIn3Secs", 3f);
									Global.noOfCustomerServedIn3Seconds++;
									if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										Global.noOfCustomerServedWearingGlasses++;

									for (int ii = 0; ii < GameManager.instance.customerSpriteHandler [moveComp.customerNumber].sprites.Length; ii++) {
										GameManager.instance.customerSpriteHandler [moveComp.customerNumber].sprites [ii].sortingLayerName = Global.defaultCharacterLayer [moveComp.customerNumber];	// Out Customer
									}
									moveComp.target = moveComp.customerGoingTarget [randomGoingPoint];
								}

								CheckAllCoinsCollected ();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime - CustomerHandler.instance.customerDetails [customerID].WaitingTime;
								Global.tipAmount = tipAmount;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails [customerID].ItemName;
							// The coffee label is set on every coffee match, after the summary
							// globals.
							Global.itemServed = "expresso_coffee";

                            // remove Item from Customer's hand
                            item.gameObject.SetActive(true);// Enable Item back
                            // The order scale is reset here and again when the method ends, since
                            // matched is set below.
                            ResetCustomerOrderScale();
							// Destroy is deferred, so childCount stays the same while this loop
							// runs and every child of the item is queued for removal.
							for (int step = 0; step < item.childCount; step++) {
								Destroy (item.GetChild (step).gameObject);
							}
							// The matched order child is queued for removal. It leaves the
							// hierarchy at the end of the frame.
							Destroy (customer.GetChild (i).transform.gameObject);

							isItemSelected = false;
							// The dispenser is reset through the BeverageManager on the selected
							// object's grandparent, passing the dispenser's ID.
							if (itemSelected != null) {
                                itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
                                itemSelected.SetActive(true);
                                // An object named "Item" gets its parent's sprite shown again. Any
                                // other object gets its own sprite shown again.
                                if (itemSelected.transform.name.Equals("Item")) {
                                    itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
                                } else {
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                }
                                itemSelected = null;
							}
							if (selectedObject != null) {
								selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z); // Set back the Scale afte reaching
								Destroy (selectedObject);
								scaleX = 0;
								scaleY = 0;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
							// The first-time flag for serving coffee to the second customer is set
							// only once.
							if ((tempProduct == ((int)Customer02ServedItemID.COFFEE))  && (!Global.IsFTUECustomer02CoffeeDragSuccessEventRegistered)) {	//Customer 02 is to be served Coffee
								Global.IsFTUECustomer02CoffeeDragSuccessEventRegistered = true;
							}
							// One drink serves one order child, so the remaining children are not visited.
							i = CustomerHandler.customerDefaultChildCount;
						}
						break;
					// The potato wedges case follows the coffee flow. It raises the dishes quest
					// event and has its own sound, counters and onboarding step.
					case (int)SingleDishID.POTATO_WEDGES : //POTATO_WEDGES
						if (item.GetComponent<ProductDetails> ().ID == (int)SingleDishID.POTATO_WEDGES) {
						DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);
							int customerID = customer.GetComponent<CustomerID> ().ID;
						DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

							price = item.GetComponent<ProductDetails> ().price;
							xp = item.GetComponent<ProductDetails> ().XP;
							CustomerHandler.instance.customerDetails [customerID].BillAmount += price;
							CustomerHandler.instance.customerDetailsForTotal [customerID].BillAmount += price;
							CustomerHandler.instance.customerDetails [customerID].XP += xp;
						CustomerHandler.instance.customerDetailsForTotal [customerID].XP += xp;

							// A potato wedges match adds to the garlic bread counters, both
							// lifetime and per level.
							Global.totalNoOfGarlicBreadServed++;
							Global.noOfGarlicBreadServedInALevel++;
						SoundManager.instance.PlaySFX (SoundState.SFX_PLATE_ON_WOOD);
							int noOfItems = CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered;

							if (noOfItems > 0) {  // Item exists
								// Now we Know that Number of Items in the Order has reduced by one so we need to change the List
								for (int j = 0; j < noOfItems; j++) {
									if (CustomerHandler.instance.customerDetails [customerID].ItemID [j] == tempProduct) {
										CustomerHandler.instance.customerDetails [customerID].ItemID.RemoveAt (j);
										break;
									}
								}
							// This is the same decrement as in the other paths. The waiting-time
							// extension below is indexed by the new count.
							noOfItems--;
								if (noOfItems != 0) {  // If all the items of order is not completed
									// Now we also need to adjust the Waiting time of Customer based on the next Order
									CustomerHandler.instance.customerDetails [customerID].WaitingTime += increaseWaitingTime [noOfItems];
									customer.GetComponent<MoveCustomer> ().increaseBy = increaseWaitingTime[noOfItems] * customer.GetComponent<MoveCustomer> ().decreamentAmount;
									if (CustomerHandler.instance.customerDetails [customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime) {
										CustomerHandler.instance.customerDetails [customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered = noOfItems;
							}
							// On completion this path runs the same tip, quest and leave-or-offer
							// steps, without any drink or pasta counters.
							if (noOfItems == 0) { // order has been completed
								Global.totalNoOfCustomersServed++;

                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                    CustomQuestManager.totalCustServed++;
                                    if ((int)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.totalCustServedInLoc++;

									if (CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2) {
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
											CustomQuestManager.served2orMoreOrderInLoc++;
										CustomQuestManager.served2orMoreOrder++;
                                    }
                                }
								// Check for Achievement
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

								//Check for Tips
								if (CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime / 2 < CustomerHandler.instance.customerDetails [customerID].WaitingTime) {
									int Tip = 4;
									tipAmount = Tip;  // If there is any tip the current customer has remember it
								}
								CustomerHandler.instance.customerDetails [customerID].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal [customerID].IsServed = true;
								CustomerHandler.instance.customerDetails [customerID].TipAmount = tipAmount;
								CustomerHandler.instance.customerDetailsForTotal [customerID].TipAmount = tipAmount;
								Global.tipEarnedInCurrentLevel = Global.tipEarnedInCurrentLevel + tipAmount;
								// In this path the level customer count rises before the quest
								// blocks, as it does in the pasta path.
								Global.noOfCustomersServedInCurrentLevel++;
								Global.totalTipsEarned += tipAmount;

								if (tipAmount > 0) {
                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                        CustomQuestManager.noOfCustGaveTips++;
                                        if ((int)CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                            CustomQuestManager.noOfCustGaveTipsInLoc++;
                                    }
                                    Global.noOfCustomerWhoPayedTipInALevel++;
								}

								Global.totalTipRecievedInALevel += tipAmount;

                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);


                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

								MoveCustomer moveComp = customer.GetComponent<MoveCustomer>();
								if(GameManager.instance.RandomBoolean()) {
									if (moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression")) {
										SoundManager.instance.PlayCustomerVoice(moveComp.customerVoices[(int)CustomerVoices.Sorry]);
									} else {
										SoundManager.instance.PlayCustomerVoice(moveComp.customerVoices[(int)CustomerVoices.Thanks]);
									}
								}

                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone) {
                                    if (moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveComp.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious")) {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 0)
                                            CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                        CustomQuestManager.totalNoOfAngryCustServed++;
                                    }
                                }
                                wrongDelivery = false;
                                // The first delivery during this onboarding step hides its hint
                                // and ends onboarding. The timer is restarted with the same
                                // 2-second offset as the coffee step.
                                if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGarlicBreadFirstTime) { //only GarlicBread is needed to be delivered
								OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.dropGarlicBreadMsg);
                                OnBoarding.instance.onBoardingPlaying = false;
									Global.isGarlicBreadOnBoardingDone = true;
									OnBoarding.instance.disableTimer = false;
									dustbin.GetComponent<BoxCollider> ().enabled = true;
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;	// includes time before Customer comes
							}
								if (moveComp.customerOrderedSpecialItem != null) {	// customer was offered a spl. item
									SpecialItemDetail specialItem = moveComp.customerOrderedSpecialItem [0];

									if (!specialItem.IsTimeOver || !specialItem.IsServed)  {// Special item should not be ordered and served
										if(!specialItem.IsOrdered) {	// should not be already ordered by some other customer
											switch (specialItem.ItemId) {
											case ((int)SpecialItemID.bruschetta): 
												moveComp.InstantiateBruschetta ();
												break;
											case ((int)SpecialItemID.cheese_cake) :
												moveComp.InstantiateCheeseCake ();
												break;
											}
										}
									}

									if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										Global.noOfCustomerServedWearingGlasses++;
								}
								else {
									int randomGoingPoint = UnityEngine.Random.Range (0, 2);
									moveComp.isGoing = true;
									if (Global.noOfCustomerServedIn3Seconds == 0)
										Invoke ("CheckNoOfCustomerServedIn3Secs", 3f);
									Global.noOfCustomerServedIn3Seconds++;
									if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										Global.noOfCustomerServedWearingGlasses++;
									for (int ii = 0; ii < GameManager.instance.customerSpriteHandler [moveComp.customerNumber].sprites.Length; ii++) {
										GameManager.instance.customerSpriteHandler [moveComp.customerNumber].sprites [ii].sortingLayerName = Global.defaultCharacterLayer [moveComp.customerNumber];	// Out Customer
								}
									moveComp.target = moveComp.customerGoingTarget [randomGoingPoint];
							}
							CheckAllCoinsCollected ();
								Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal [customerID].WaitingTime - CustomerHandler.instance.customerDetails [customerID].WaitingTime;
								Global.tipAmount = tipAmount;
							}
							Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered;
							Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered;
							Global.orderedItemsList = CustomerHandler.instance.customerDetails [customerID].ItemName;
							// The label is set on every match in this case, partial or complete.
							Global.itemServed = "garlic_bread";

							// remove Item from Customer's hand
							item.gameObject.SetActive(true);// Enable Item back
							ResetCustomerOrderScale();
							for (int step = 0; step < item.childCount; step++) {
								Destroy (item.GetChild (step).gameObject);
							}
							Destroy (customer.GetChild (i).transform.gameObject);

							isItemSelected = false;
							if (itemSelected != null) {
                                // The selected object is deactivated here, whereas the coffee path
                                // reactivates it. Its parent's sprite is shown instead.
                                itemSelected.SetActive(false);
                                // The reset goes through the PotatoWedgesManager on the selected
                                // object's grandparent.
                                itemSelected.transform.parent.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
								itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
								itemSelected = null;
							}
							if (selectedObject != null) {
								selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z); // Set back the Scale afte reaching
								Destroy (selectedObject);
								scaleX = 0;
								scaleY = 0;
								doScale = true;
								selectedObject = null;
							}
							matched = true;
							// The order scale is reset a second time, after matched is set.
							ResetCustomerOrderScale ();
							// One garlic bread serves one order child, so the remaining children are not visited.
							i = CustomerHandler.customerDefaultChildCount;
						}
						break;
					// The special item is billed on top of the main order. It does not change the
					// item count or the waiting time.
					case (int)SingleDishID.SPECIAL_ITEM_1 : //SPECIAL_ITEM_1
						if (item.GetComponent<ProductDetails> ().ID == (int)SingleDishID.SPECIAL_ITEM_1) {  // both the products are same
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None);
                            // The quest event and the analytics event fire on any matching drop,
                            // before the eligibility check below.
                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
							MoveCustomer moveComp = customer.GetComponent<MoveCustomer> ();
							// Billing needs a special-item entry that was ordered and whose time
							// is not over. Otherwise only the cleanup below runs.
							if (moveComp.customerOrderedSpecialItem != null && moveComp.customerOrderedSpecialItem [0].IsOrdered && !moveComp.customerOrderedSpecialItem [0].IsTimeOver) {
								moveComp.customerOrderedSpecialItem [0].IsServed = true;
								// The served flags are indexed by MoveCustomer's customerID. The
								// billing below uses the CustomerID component's ID.
								CustomerHandler.instance.customerDetails [moveComp.customerID].IsServedSpecialItem = true;
								CustomerHandler.instance.customerDetailsForTotal [moveComp.customerID].IsServedSpecialItem = true;
								// A billed special item adds to the cheese cake counters.
								Global.totalNoOfCheeseCakeServed++;
								Global.noOfCheeseCakeServedInALevel++;

								int customerID = customer.GetComponent<CustomerID> ().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

								price = item.GetComponent<ProductDetails> ().price;
								xp = item.GetComponent<ProductDetails> ().XP;
								CustomerHandler.instance.customerDetails [customerID].BillAmount += price;
								CustomerHandler.instance.customerDetailsForTotal [customerID].BillAmount += price;
								CustomerHandler.instance.customerDetails [customerID].XP += xp;
								CustomerHandler.instance.customerDetailsForTotal [customerID].XP += xp;

								// The cheese cake coin total grows by this item's price alone.
								Global.totalNoOfCoinsEarnedFromServingCheeseCake += price;
								wrongDelivery = false;

								// Play sound for correct delivery
								SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);

								// DestroySpecialItem runs only once the special item has been
								// billed.
								moveComp.DestroySpecialItem ();
								// NumberOfItemOrdered is not changed in this case, so these
								// figures describe the main order.
								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal [customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails [customerID].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails [customerID].ItemName; 
								Global.itemServed = "cheese_cake";

							}
							// remove Item from Customer's hand
							item.gameObject.SetActive(true);// Enable Item back
							// The cleanup runs whether or not the item was billed. No order child
							// is destroyed in this case.
							ResetCustomerOrderScale();
							for (int step = 0; step < item.childCount; step++) {
								Destroy (item.GetChild (step).gameObject);
							}
							isItemSelected = false;
							if (itemSelected != null) {
								itemSelected.SetActive (false);
								// The special item station is reset through the SpecialItem2 on
								// the selected object's parent.
								itemSelected.transform.parent.GetComponent<SpecialItem2> ().ResetAfterRightDelivery ();
								itemSelected.GetComponent<SpriteRenderer>().enabled = true;
								itemSelected = null;
							}
							if (selectedObject != null) {
								selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z); // Set back the Scale afte reaching
								Destroy (selectedObject);
								scaleX = 0;
								scaleY = 0;
								doScale = true;
								selectedObject = null;
							}
							// matched is set even when the eligibility check failed, so the scale
							// reset below still runs.
							matched = true;
						}
						// Unlike the coffee and wedges cases, the loop index is not moved here, so
						// the remaining order children are still visited.
						break;
					}
				}
			}
		}
		// This reads the matched field, which is set on any match above, before the method
		// returns.
		if (matched) {
			// reset Customer and Dishes addTo scale
			for (int ii = 0; ii < scaleCustomers.Length; ii++) {
				// Every customer in scaleCustomers returns to its stored X and Y scale, with Z
				// fixed at 1.
				scaleCustomers [ii].customerobj.localScale = new Vector3 (scaleCustomers [ii].originalScaleX, scaleCustomers [ii].originalScaleY, 1f);
				// customerScaledObj is cleared on each pass, so it is null after the loop whenever
				// scaleCustomers is not empty.
				customerScaledObj = null;
			}
			// The order display scale is reset once more after the customers have been rescaled.
			ResetCustomerOrderScale();
		}
	}
}
