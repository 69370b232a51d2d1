/*
 * Settles a drop of a held item on a customer. CheckProduct walks the customer's order bubbles
 * from last to first. For a bubble whose product ID equals the item's, it bills price and XP into
 * both customer tables, removes one order entry and lowers the running count. The delivery that
 * brings the count to 0 also finishes the customer: served and tip counters, quest and achievement
 * checks, a chance of a voice line, then either the exit walk or a special item order. The
 * selection, scale and matched fields are shared with the rest of the class.
 */
using UnityEngine;
using Facebook.Unity;
using System;
using UnityEngine.SceneManagement;
using Amazon;

public partial class BBQKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Matches the held item against each order bubble on the customer and applies the whole serve.
	/// That means bill, XP, counters, quests, achievements, tutorial steps and tips, plus sending
	/// the customer off once nothing is left. Sets matched when any bubble is consumed, so the
	/// scale reset at the end runs.
	/// </summary>
	private void CheckProduct(Transform customer, Transform item)
	{
		// Children up to customerDefaultChildCount belong to the customer itself. Only the
		// children after them are order bubbles, so a customer with no extra children has nothing
		// to match.
		if ((customer.childCount > CustomerHandler.customerDefaultChildCount))
		{
			// Scans bubbles from the last child down to the first bubble index. Destroy is
			// deferred to the end of the frame, so childCount and the indices stay stable for the
			// rest of the scan.
			for (int j = (customer.childCount - 1); (j > (CustomerHandler.customerDefaultChildCount - 1)); j--)
			{
				// Every bubble child is expected to carry ProductDetails. The ID read here is what
				// the customer asked for.
				int customerProdID = customer.GetChild(j).GetComponent<ProductDetails>().ID;
				// Reset for every bubble. The tip only becomes non-zero in the branch where the
				// customer is fully served.
				int itemStanderCost = 0, xpReceived = 0, tipAmount = 0;
				// Items with ProductManager are cooked dishes that sit on a plate. Items with only
				// ProductDetails are ready-made drinks, souvenirs or the special item.
				if (item.GetComponent<ProductManager>())							// if preparable
				{
					// Only an exact product ID match counts. A non-matching bubble leaves every
					// counter untouched.
					if (item.GetComponent<ProductManager>().productID == customerProdID)
					{
						// The dish quest event fires once per matched dish, before any per-ID
						// handling.
						DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);							// QUEST
						// Every cooked dish ID listed here frees the plate the item sits on. An ID
						// missing from this list would leave its plate occupied.
						switch (customerProdID)
						{
							// The cases cover 216 to 219 and 221 to 239. 220 is not here because
							// in this method it is only served as a ready-made drink through
							// ProductDetails. Each case reads PlateDetails from item.parent, so a
							// cooked item with one of these IDs has to be parented to an object
							// that carries that component, or the call fails before any billing
							// happens.
							case 216:			// ID of PorkChops
							{
								// The plate is released at the very start of the serve. That is
								// before the quest counters, before billing and before the item's
								// own children are hidden further down, so every later step sees
								// the plate already reset.
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 217:			// ID of Mash Potatoes
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							// 218 frees a plate like the other cooked IDs. It does not count
							// toward pork chops or any timed window. It is tipped at the single
							// side tray rate below, the same rate as 217.
							case 218:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 219:			// ID of Corn Dogs
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 221:			// ID of Mac 'N Cheese
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							// 222 frees a plate here and also counts toward the pork chop total in
							// the next switch. It pays the pork chop combination tip when it is
							// the only item in the order.
							case 222:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 223:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 224:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 225:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 226:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 227:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 228:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 229:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 230:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 231:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 232:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 233:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 234:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 235:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 236:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 237:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 238:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
							case 239:
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
								break;
							}
						}

						// Pork chops and every pork chop combination count toward the same
						// served-pork-chop total.
						switch(customerProdID)
						{
							// The six IDs counted here are the same six that get the pork chop or
							// pork chop combination tip rates further down. The count rises once
							// per delivered item, so a customer who ordered two pork chop dishes
							// adds 2.
							case 222:
							{
								Global.NoOfBBQPorkChopServed++;
								break;
							}
							case 223:
							{
								Global.NoOfBBQPorkChopServed++;
								break;
							}
							case 224:
							{
								Global.NoOfBBQPorkChopServed++;
								break;
							}
							case 233:
							{
								Global.NoOfBBQPorkChopServed++;
								break;
							}
							case 234:
							{
								Global.NoOfBBQPorkChopServed++;
								break;
							}
							// 216 is listed last but behaves the same as the others. Case order in
							// a switch does not change which case runs, only the matching value
							// does.
							case 216:			// ID of PorkChops
							{
								Global.NoOfBBQPorkChopServed++;
								break;
							}
						}

						// The first corn dog served starts a 6 second window. Later serves in that
						// window only raise the counter, so the check runs once per window with
						// the final count. Example: serves at 0s, 2s and 5s give a count of 3 when
						// the check fires at 6s.
						switch(customerProdID)
						{
							case 219:			// ID of Corn Dogs
							{
								// The test reads the shared counter. A 231 serve already inside a
								// window stops a 219 serve from scheduling a second Invoke, and
								// the reverse holds too, so both IDs feed a single pending check.
								if(Global.noOfBBQCornDogsServe3In6Seconds == 0)
								{
									// The timer is scheduled by method name. Renaming
									// CheckNoOfBBQCornDogsServe3In6Seconds breaks it without a
									// compile error.
									Invoke("CheckNoOfBBQCornDogsServe3In6Seconds", 6.0f);
								}
								// This method only raises the counter and never returns it to 0.
								// While it stays above 0, no new timer is scheduled from here, and
								// every further corn dog serve just adds to the same window.
								Global.noOfBBQCornDogsServe3In6Seconds ++;

								break;
							}
							// 231 feeds the same corn dog counter as 219. It is also the ID that
							// finishes the corn dog tutorial step further down, and it has its own
							// tip rate, CdGzTipAmount, separate from 219.
							case 231:
							{
								if(Global.noOfBBQCornDogsServe3In6Seconds == 0)
								{
									Invoke("CheckNoOfBBQCornDogsServe3In6Seconds", 6.0f);
								}
								Global.noOfBBQCornDogsServe3In6Seconds ++;

								break;
							}
						}

						// Same windowed counting as corn dogs. When the auto oven is on, a fresh
						// batch is also started for every one of these served.
						switch(customerProdID)
						{
							case 221:			// ID of MacNCheese
							{
								if(Global.noOfBBQMac_N_CheeseServe3In6Seconds == 0)
								{
									// The same method name is invoked for 221 and 232, so both IDs
									// share one mac and cheese window. Example: a 221 at 0s and a
									// 232 at 3s give a count of 2 when the check runs at 6s.
									Invoke("CheckNoOfBBQMac_N_CheeseServe3In6Seconds", 6.0f);
								}
								Global.noOfBBQMac_N_CheeseServe3In6Seconds ++;
								if(Global.isAutoOvenEnabledForBBQ)
								{
									// A new coroutine starts on each such serve while
									// isAutoOvenEnabledForBBQ is true. The flag is read at serve
									// time, so switching it off stops later serves from starting
									// batches but leaves running ones alone.
									StartCoroutine(MacNCheeseManager.PrepareMacNCheeseAuto());
								}

								break;
							}

							// 232 feeds the mac and cheese window here and the root beer window
							// further down. A single 232 serve therefore counts toward both
							// windows, and it also raises the drink total.
							case 232:
							{
								// This ID also counts as a beverage for the daily quest, on top of
								// the dish event above.
								DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None);	// QUEST
								if(Global.noOfBBQMac_N_CheeseServe3In6Seconds == 0)
								{
									Invoke("CheckNoOfBBQMac_N_CheeseServe3In6Seconds", 6.0f);
								}
								Global.noOfBBQMac_N_CheeseServe3In6Seconds ++;
								if(Global.isAutoOvenEnabledForBBQ)
								{
									// Same auto oven rule as 221. A 232 serve starts a fresh batch
									// whenever the flag is on.
									StartCoroutine(MacNCheeseManager.PrepareMacNCheeseAuto());
								}

								break;
							}

						}


						// This uses a 10 second window instead of 6, and shares one counter across
						// both IDs.
						switch(customerProdID)
						{
							// 223 also counts toward the pork chop total above, so one serve
							// raises both that total and this 10 second counter.
							case 223:
							{
								if(Global.noOfBBQPork_N_ZucchiniServedIn10Seconds == 0)
								{
									// Example: serves of 223 at 0s, 233 at 4s and 223 at 9s give a
									// count of 3 when the check runs at 10s, because only the
									// first serve scheduled the Invoke.
									Invoke("CheckNoOfBBQPork_N_ZucchiniServedIn10Seconds", 10.0f);
								}
								Global.noOfBBQPork_N_ZucchiniServedIn10Seconds ++;

								break;
							}
							case 233:
							{
								if(Global.noOfBBQPork_N_ZucchiniServedIn10Seconds == 0)
								{
									Invoke("CheckNoOfBBQPork_N_ZucchiniServedIn10Seconds", 10.0f);
								}
								Global.noOfBBQPork_N_ZucchiniServedIn10Seconds ++;

								break;
							}
						}

						// Tutorial steps advance only when the delivery matches the step currently
						// shown and the tutorial is still playing. Serving the same dish outside
						// the tutorial skips these blocks.
						switch(customerProdID)
						{
							// ***** on Mash Potatoes delivered to customer *****
							case 217:
							{
								// Both conditions must hold. currentBoardingID picks the step and
								// onBoardingPlaying confirms the tutorial is live. If
								// currentBoardingID still held this step after the tutorial
								// stopped, the block would stay skipped.
								if((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveMashPotatoToCustomer) && OnBoarding.instance.onBoardingPlaying)
								{
									// disableTimer is cleared first. The customer timer resumes in
									// step with the spawn clock being shifted on the next line.
									OnBoarding.instance.disableTimer = false;
									// Moves the spawn clock back by the time spent in the tutorial
									// plus 2 seconds, so customer spawning resumes as if the pause
									// had not happened.
									CustomerHandler.instance.startTime = Time.time-OnBoarding.instance.timeBeforeOnBoarding-2;
									// Finishing the mash potato step lets the second tutorial
									// customer spawn, and the tutorial keeps playing.
									OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.serveMashPotatoToCustomer);
									// Only this step puts currentBoardingID back to defaultID. The
									// pork chop, corn dog and 232 steps leave it set and clear
									// onBoardingPlaying instead, which is what keeps them from
									// running twice.
									OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
								}

								break;
							}

							// ***** on Pork chops delivered to customer *****
							case 216:
							{
								// The pork chop step ends the tutorial. It re-enables the dustbin
								// collider and clears the second-customer flag.
								if((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.servePorkChopToCustomer) && OnBoarding.instance.onBoardingPlaying)
								{
									Global.isMashPotatoOnBoardingDone = true;
									OnBoarding.instance.orderedPorkChopsFirstTime = false;
									// Clearing onBoardingPlaying is what makes later pork chop
									// serves skip this block, since the condition above needs it
									// true. orderedPorkChopsFirstTime is cleared alongside it.
									OnBoarding.instance.onBoardingPlaying = false;

									OnBoarding.instance.spawnSecondCustomerForOnBoarding = false;
									OnBoarding.instance.disableTimer = false;
									// The dustbin needs a BoxCollider. The corn dog and 232 steps
									// below turn the same collider on when they finish.
									dustbin.GetComponent<BoxCollider>().enabled = true;
									// Example: with Time.time at 100 and timeBeforeOnBoarding at
									// 30, startTime becomes 100 - 30 - 2 = 68.
									CustomerHandler.instance.startTime = Time.time-OnBoarding.instance.timeBeforeOnBoarding-2;
									Global.isMashPotatoOnBoardingDone = true;
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.servePorkChopToCustomer);

								}

								break;
							}

							// ***** on Corn Dogs delivered to customer *****
							case 231:
							{
								if((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveCornDogToCustomer) && OnBoarding.instance.onBoardingPlaying)
								{
									// The corn dog step finishes the same way as the pork chop
									// step. It clears its first-time flag and onBoardingPlaying,
									// sets its done flag, restores the timer and dustbin, and
									// shifts the spawn clock back.
									OnBoarding.instance.orderedCornDogFirstTime = false;
									OnBoarding.instance.onBoardingPlaying = false;

									Global.isCornDogOnBoardingDone = true;
									OnBoarding.instance.disableTimer = false;
									dustbin.GetComponent<BoxCollider> ().enabled = true;
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding-2;
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.serveCornDogToCustomer);
									
								}

								break;
							}

							// ***** on Mac N Cheese delivered to customer *****
							case 232:
							{
								// ID 232 finishes the step registered as serveRootBeerToCustomer,
								// and it sets the mac and cheese tutorial flags.
								if((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveRootBeerToCustomer) && OnBoarding.instance.onBoardingPlaying)
								{
									// orderedMacCheeseFirstTime is cleared here, on a 232 serve.
									// The plain 221 ID has no tutorial case in this switch.
									OnBoarding.instance.orderedMacCheeseFirstTime = false;
									OnBoarding.instance.onBoardingPlaying = false;

									Global.isMacNCheeseOnBoardingDone = true;
									OnBoarding.instance.disableTimer = false;
									dustbin.GetComponent<BoxCollider> ().enabled = true;
									CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding-2;
									OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.serveRootBeerToCustomer);

								}

								// Whether or not the tutorial ran, ID 232 is counted as a drink
								// and opens the 6 second root beer window.
								Global.totalNoOfDrinksServed ++;
								// Custom quest counters move only with quests eligible, a live
								// connection, at least 6 levels completed and quest onboarding
								// done. Any one of these failing skips only the quest counters.
								if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									// When the active quest location matches the current city, the
									// plain counter and the location counter both rise on the same
									// serve.
									CustomQuestManager.totalDrinksServed ++;
									// The location variant counts only while the active quest's
									// location is the current city.
									if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalDrinksServedInLoc ++;
									}
								}
								if(Global.noOfBBQRootBeersServe3In6Seconds == 0)
								{
									Invoke("CheckNoOfBBQRootBeersServe3In6Seconds", 6.0f);
								}
								// This counter is shared with the ready-made drink 220, so a mix
								// of 232 and 220 serves fills one root beer window.
								Global.noOfBBQRootBeersServe3In6Seconds ++;
								break;
							}
						}

						// The customer's ID indexes both customerDetails, which holds the running
						// state, and customerDetailsForTotal, which holds the values fixed at
						// order time.
						int customerID = customer.GetComponent<CustomerID>().ID;
						// This is set before the TipsCollect event further down. The Dishes event
						// at the top of this branch is raised before this assignment, so it runs
						// with whatever value was there from the previous serve.
						DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

						// Price and XP come from the cooked item's ProductManager, not from the
						// bubble. Whatever productPrice the item carries at drop time is what gets
						// billed.
						itemStanderCost = item.GetComponent<ProductManager>().productPrice;
						xpReceived = item.GetComponent<ProductManager>().XP;
						// Price and XP go into both tables, so the running and total bills stay
						// equal.
						CustomerHandler.instance.customerDetails[customerID].BillAmount += itemStanderCost;
						CustomerHandler.instance.customerDetails[customerID].XP += xpReceived;
						CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += itemStanderCost;
						CustomerHandler.instance.customerDetailsForTotal[customerID].XP += xpReceived;

						// The delivery sound plays on every matched dish before the order count
						// changes, so the final item of an order gets it too.
						SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);

						// The local copy of the remaining order count drives both the removal
						// below and the fully-served check.
						int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
						// If the running count is already 0, this block is skipped and the local
						// count stays 0. The finishing block below then still runs for this
						// delivery.
						if(numberOfItemOrdered > 0)
						{
							// Removes only the first matching entry. A customer who ordered the
							// same item twice keeps the second one.
							for(int k = 0; k < numberOfItemOrdered; k++)
							{
								// The bound is the running count, so ItemID must hold at least
								// that many entries. Each serve removes at most one entry and
								// lowers the count by one, so the two stay in step when they start
								// equal. Example: ItemID [221, 216, 221] with a 221 served becomes
								// [216, 221] and the count goes from 3 to 2.
								if(CustomerHandler.instance.customerDetails[customerID].ItemID[k] == customerProdID)
								{
									CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(k);
									break;
								}
							}

							// Decremented even if no entry was found in ItemID. Only
							// NumberOfItemOrdered decides when the customer is done.
							numberOfItemOrdered -= 1;
							// When this was the last item, the patience bonus is skipped because
							// the customer is about to finish. increaseWaitingTime is read only at
							// indexes from 1 up to the order size minus one.
							if(numberOfItemOrdered != 0)
							{
								// Each item served with more still pending adds patience from
								// increaseWaitingTime, indexed by how many items remain. Example:
								// 3 ordered, 1 served leaves 2, so increaseWaitingTime[2] is
								// added.
								CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
								// MoveCustomer gets the same bonus scaled by its decrement rate,
								// so the visible patience bar grows in step with WaitingTime.
								customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered]*customer.GetComponent<MoveCustomer>().decreamentAmount;
								// Patience never rises above the total it started with.
								if(CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
								{
									// Example: total 40, running 35 and a bonus of 10 give 45,
									// which is capped back to 40.
									CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
								}
							}
							// Later serves read the written-back count, and
							// Global.totalItemsServed below is computed from it. The ItemID
							// removal alone does not change it.
							CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = numberOfItemOrdered;
						}
						
						// Everything below runs once per customer, on the delivery that empties
						// the order.
						if(numberOfItemOrdered == 0)
						{
							// This counter rises on every finishing serve whatever the quest
							// eligibility. Only the CustomQuestManager counters inside the next
							// block depend on the quest conditions.
							Global.totalNoOfCustomersServed ++;
							if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
							{
								CustomQuestManager.totalCustServed ++;
								if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
								{
									CustomQuestManager.totalCustServedInLoc ++;
								}
								// The multi-item quest counters use the original order size from
								// the totals table, because the running count is already 0 here.
								if(CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
								{
									// This location check compares against 6 rather than cityID,
									// unlike the other location counters.
									if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
									{
										CustomQuestManager.served2orMoreOrderInLoc ++;
									}
									CustomQuestManager.served2orMoreOrder ++;
								}
							}
							// The served-customer achievements are checked after the counter
							// moves, so a threshold is reached on this serve.
							Global.NoOfCustomersServedInAsiaStreat ++;
							// All three checks are made on every finished customer, whatever the
							// current count. They run only after NoOfCustomersServedInAsiaStreat
							// has been raised for this customer.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
							// A tip is paid only when more than half the patience remains.
							// Example: total 40 and remaining 25 gives 20 < 25, so a tip is paid.
							// With remaining 18 no tip is paid and tipAmount stays 0.
							if(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime /2.0f < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
							{
								// totalOrders comes from the totals table, so it is the order size
								// at order time even though the running count is now 0.
								int totalOrders = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
								int tipAmountt = 0;
								// Any multi-item order pays one flat tip. Single-item orders are
								// tipped by the product that was served.
								if(totalOrders > 1)
								{
									// Example: a two item order pays
									// moreThanOneItemOrderdTipAmount whatever the last product
									// was, even a pork chop.
									tipAmountt = moreThanOneItemOrderdTipAmount;
								}
								else
								{
									// Tip tier by product: pork chops, pork chop combos, side
									// trays by size (1 to 4), mac and cheese, corn dog and the
									// combo IDs. An unlisted ID tips 0.
									switch(customerProdID)
									{
										// Every ID in the plate switch above has a case here. A
										// single-item cooked order from that set always lands on
										// one of these rates.
										case 216:			// ID of PorkChops
										{
											tipAmountt = porkChopTipAmount;
											break;
										}
										case 222:
										{
											tipAmountt = porkChopCombinationTipAmount;
											break;
										}
										case 223:
										{
											tipAmountt = porkChopCombinationTipAmount;
											break;
										}
										case 224:
										{
											tipAmountt = porkChopCombinationTipAmount;
											break;
										}
										case 233:
										{
											tipAmountt = porkChopCombinationTipAmount;
											break;
										}
										case 234:
										{
											tipAmountt = porkChopCombinationTipAmount;
											break;
										}
										// 217 and 218 share the single side tray rate.
										case 217:			// ID of Mash Potatoes
										{
											tipAmountt = sideTrayWith_1_TipAmount;
											break;
										}
										case 218:
										{
											tipAmountt = sideTrayWith_1_TipAmount;
											break;
										}
										// 225 to 230 all pay the two side tray rate.
										case 225:
										{
											tipAmountt = sideTrayWith_2_TipAmount;
											break;
										}
										case 226:
										{
											tipAmountt = sideTrayWith_2_TipAmount;
											break;
										}
										case 227:
										{
											tipAmountt = sideTrayWith_2_TipAmount;
											break;
										}
										case 228:
										{
											tipAmountt = sideTrayWith_2_TipAmount;
											break;
										}
										case 229:
										{
											tipAmountt = sideTrayWith_2_TipAmount;
											break;
										}
										case 230:
										{
											tipAmountt = sideTrayWith_2_TipAmount;
											break;
										}
										// 235 to 238 pay the three side tray rate, and 239 alone
										// pays the four side tray rate.
										case 235:
										{
											tipAmountt = sideTrayWith_3_TipAmount;
											break;
										}
										case 236:
										{
											tipAmountt = sideTrayWith_3_TipAmount;
											break;
										}
										case 237:
										{
											tipAmountt = sideTrayWith_3_TipAmount;
											break;
										}
										case 238:
										{
											tipAmountt = sideTrayWith_3_TipAmount;
											break;
										}
										case 239:
										{
											tipAmountt = sideTrayWith_4_TipAmount;
											break;
										}
										// 221 and 232 pay different rates here even though both
										// feed the mac and cheese window above.
										case 221:
										{
											tipAmountt = macNCheeseTipAmount;
											break;
										}
										case 232:
										{
											tipAmountt = McRbTipAmount;
											break;
										}
										// 219 pays cornDogTipAmount and 231 pays CdGzTipAmount,
										// though both share the corn dog window.
										case 219:
										{
											tipAmountt = cornDogTipAmount;
											break;
										}
										case 231:
										{
											tipAmountt = CdGzTipAmount;
											break;
										}

									}
								}
								// tipAmount was reset to 0 at the top of this bubble's pass. It
								// takes the chosen rate only inside this patience check.
								tipAmount = tipAmountt;
								// Once the count of tipping customers reaches the number of
								// customers in the level, the "tip from every customer" mission is
								// flagged and checked.
								Global.noOfCustomersGaveTipInALevel ++;
								// The comparison is with the number of entries in customerDetails.
								// Example: with 8 entries, the eighth tipping customer sets the
								// flag and calls CheckMissions. Any later tipping customer sets it
								// again and calls CheckMissions again.
								if(Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
								{								
								Global.isCollectTipFromEveryCustomerInBBQ = true;
									MissionSystemManager.instance.CheckMissions();
								}

							}
							// Sets IsServed in both tables, so later code reading either one sees
							// the customer as done.
							CustomerHandler.instance.customerDetails[customerID].IsServed = true;
							CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
							// This fast-serve check leaves out IsQuestActivatedOnBoardingDone,
							// which the other quest counters in this branch require. The
							// ready-made branches include it.
							if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
							{
								// The fast-serve quest uses time used, which is total minus
								// remaining patience. It must be 3 seconds or less.
								if((CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime) <= 3.0f)
								{
									if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
									{
										CustomQuestManager.servedWithin3SecInLoc ++;
									}
									CustomQuestManager.servedWithin3Sec ++;
								}
							}
							// The tip is recorded on the customer and added to level and lifetime
							// totals. A zero tip still counts the customer as served this level.
							CustomerHandler.instance.customerDetails[customerID].TipAmount = tipAmount;
							CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tipAmount;
							// The level tip total and the lifetime tip total grow by the same
							// amount, 0 included.
							Global.tipEarnedInCurrentLevel += tipAmount;
							Global.noOfCustomersServedInCurrentLevel ++;
							Global.totalTipsEarned += tipAmount;
							// Tipping counters move only when a tip was actually paid.
							if(tipAmount > 0)
							{
								if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.noOfCustGaveTips ++;
									if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.noOfCustGaveTipsInLoc ++;
									}
								}
								// Counts only customers whose tip was above 0, so it can fall
								// behind noOfCustomersGaveTipInALevel when a rate is 0.
								Global.noOfCustomerWhoPayedTipInALevel ++;
							}
							// Added even when the tip is 0, in line with the level and lifetime
							// totals above.
							Global.totalTipRecievedInALevel += tipAmount;
							// Adds the price of the final item only, not the whole bill.
							Global.totalNoOfCoinsEarnedFromServingPasta += itemStanderCost;
							// The tip and coin achievements are checked only after all tip totals
							// for this serve have been updated.
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);

							GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
							// TipsCollect is raised on every finished customer, with the tip
							// passed along, 0 included.
							DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);			// QUEST
							
							MoveCustomer customerr = customer.GetComponent<MoveCustomer>();
							// A voice line plays on about half of the serves. The clip chosen
							// depends on whether the animator is in a calm state.
							if (GameManager.instance.RandomBoolean())
							{
								if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
								{
									// customerVoices needs at least six clips, since index 4 or 5
									// is played.
									SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[4]);
								}
								else
								{
									SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[5]);
								}
							}

							// The angry-customer quest reads the animator state at the moment of
							// the final serve.
							if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
							{
								// Only animator layer 0 is read. A customer in Angry or Furious on
								// that layer counts here whatever patience is left.
								if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
								{
									if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
									{
										CustomQuestManager.totalNoOfAngryCustServedInLoc ++;
									}
									CustomQuestManager.totalNoOfAngryCustServed ++;
								}
							}
							// A right delivery clears any earlier wrong-delivery flag.
							wrongDelivery = false;
							// A customer with a special item list does not leave here. If the
							// special item has not been ordered yet, its order is spawned instead.
							if (customerr.customerOrderedSpecialItem != null)
							{
								// Only the first entry of the special item list is examined. A
								// non-null list with no entries fails at this index.
								SpecialItemDetail specialItem = customerr.customerOrderedSpecialItem[0];
								// Nothing is done for a special item that has both timed out and
								// been served.
								if (specialItem.IsTimeOver && specialItem.IsServed)
								{

								}
								else if (!specialItem.IsOrdered)
								{
									// A special item that is already ordered and not both timed
									// out and served spawns nothing here. The customer still does
									// not leave.
									int id = specialItem.ItemId;
									switch (id)
									{
										// Only special item 240 can be spawned here. Other IDs do
										// nothing.
										case 240:
										{
											customerr.InstantiateKeyLimePie();
											break;
										}
									}
								}

								// Glasses are counted on both exits of this finish. Each finished
								// customer wearing glasses is counted once per finishing serve.
								if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
								{
									Global.noOfCustomerServedWearingGlasses ++;
								}
							}
							else
							{
								// Range(0, 2) with ints returns 0 or 1, which selects one of the
								// first two exit targets.
								int directionNumber = UnityEngine.Random.Range(0, 2);
								// isGoing is set before the sprite layers and target change, and
								// before CheckAllCoinsCollected runs.
								customerr.isGoing = true;

								if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
								{
									Global.noOfCustomerServedWearingGlasses ++;
								}

								// Sprites go back to the customer's default sorting layer so the
								// leaving customer draws at its normal depth.
								for (int h = 0; h < GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites.Length; h++)
								{
									// customerNumber indexes both customerSpriteHandler and
									// Global.defaultCharacterLayer, so both need an entry for it.
									GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites[h].sortingLayerName =  Global.defaultCharacterLayer[customerr.customerNumber];
								}
								
								// customerGoingTarget needs at least two entries, since only index
								// 0 or 1 is picked.
								customerr.target = customerr.customerGoingTarget[directionNumber];
							}

							// Checked after isGoing is set, so the leaving customer is taken into
							// account.
							CheckAllCoinsCollected();

							// The delay and tip are stored globally for whatever reads the result
							// of the last serve.
							Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
							Global.tipAmount = tipAmount;
						}
						
						// Served so far is the original count minus the remaining count. Example:
						// 3 ordered and 1 left gives 2 served.
						Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
						Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
						Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;
						
						// Collapses the enlarged order bubbles before this one is destroyed.
						ResetCustomerOrderScale();
						
						// Hides the contents of the dish.
						for (int child = 0; child < item.childCount; child++)
						{
							// The dish's children are turned off, not destroyed. The ready-made
							// branches below destroy their children instead.
							item.GetChild(child).gameObject.SetActive(false); 
						}
						// A dish with no parent, or whose parent has no PlateDetails, keeps its
						// current active state.
						if( (item.parent!= null) && item.parent.GetComponent<PlateDetails>())
						{
							// Items on plates with ID 4 or 5 stay visible after serving. Items on
							// every other plate are hidden.
							if(item.parent.GetComponent<PlateDetails>().ID != 4 && item.parent.GetComponent<PlateDetails>().ID != 5)
							{
								item.gameObject.SetActive(false);
							}
							else
							{
								item.gameObject.SetActive(true);
							}
						}
						
						// Removes the bubble that was just satisfied.
						Destroy(customer.GetChild(j).transform.gameObject);
						
						// isItemSelected is cleared even when selectedObject is already null.
						isItemSelected = false;
						if (selectedObject != null)
						{
							// Restores the scale before destroying the dragged copy, then clears
							// it so the next pick starts fresh.
							selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
							Destroy(selectedObject);
							scaleX = 0f;
							scaleY = 0f;
							// doScale goes back to true and scaleX and scaleY go back to 0. Every
							// branch applies this same reset after destroying the dragged copy.
							doScale = true;
							selectedObject = null;
						}
						// Nothing here ends the scan. Lower bubbles are still compared with the
						// same item after it has been served, whereas the drink and souvenir
						// branches set j to 0.
						matched = true;
						// Clears the cooking state of the served product so its slot can be
						// reused.
						item.GetComponent<ProductManager>().Reset();
		
						// A cooked serve expects itemSelected to be set, since its parent is read
						// here without a null test.
						if ((itemSelected.transform.parent != null) )
						{
							// Items taken from a tray are shown again so the tray stays available.
							if(itemSelected.transform.parent.name.Contains("Tray"))
							{
								itemSelected.SetActive(true);
								ApplianceUpgrade upGradeItem = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
								itemSelected.GetComponent<ProductManager>().productPrice = upGradeItem.preprationTime[upGradeItem.upgradeLevel];
							}
						}
					}
				}
				else if (item.GetComponent<ProductDetails>())													// if non-preparable
				{
					// Ready-made items match by the bubble's ID first and then by the item's own
					// ID. Each case repeats the full serve flow with its own sound and label.
					switch(customerProdID)
					{
						// 220 is the drink that counts toward the beverage quests and shares the
						// root beer 6 second window.
						case 220:
						{
							// A 220 bubble with a different ready-made item in hand does nothing,
							// and the scan moves on to the next bubble down.
							if(item.GetComponent<ProductDetails>().ID == 220)
							{
								// Drinks raise the Beverages event but not the Dishes event that
								// cooked items raise.
								DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None);			// QUEST
								int customerID = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

								// Ready-made items bill from ProductDetails price and XP, and
								// nothing here frees a plate.
								itemStanderCost = item.GetComponent<ProductDetails>().price;
								xpReceived = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetails[customerID].XP += xpReceived;
								CustomerHandler.instance.customerDetailsForTotal[customerID].XP += xpReceived;
								
								Global.totalNoOfDrinksServed ++;
								if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalDrinksServed ++;
									if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
									{
										CustomQuestManager.totalDrinksServedInLoc ++;
									}
								}

								
							// The drink sound plays on each 220 serve, before the order count
							// changes.
							SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);

							if(Global.noOfBBQRootBeersServe3In6Seconds == 0)
							{
								Invoke("CheckNoOfBBQRootBeersServe3In6Seconds", 6.0f);
							}
							Global.noOfBBQRootBeersServe3In6Seconds ++;
								
							// From here to the end of the finish, the steps mirror the cooked-dish
							// path with the ID fixed at 220. The same removal, patience bonus, cap
							// and write-back apply.
							int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
							if(numberOfItemOrdered > 0)
							{
								for(int k = 0; k < numberOfItemOrdered; k++)
								{
									if(CustomerHandler.instance.customerDetails[customerID].ItemID[k] == 220)
									{
										CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(k);
										break;
									}
								}

								numberOfItemOrdered -= 1;
								if(numberOfItemOrdered != 0)
								{
									CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
									customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered]*customer.GetComponent<MoveCustomer>().decreamentAmount;
									if(CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
									{
										CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
									}
								}
								CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = numberOfItemOrdered;
							}

								if(numberOfItemOrdered == 0)
								{
									Global.totalNoOfCustomersServed ++;
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.totalCustServed ++;
										if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.totalCustServedInLoc ++;
										}
										if(CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.served2orMoreOrderInLoc ++;
											}
											CustomQuestManager.served2orMoreOrder ++;
										}
									}
									Global.NoOfCustomersServedInAsiaStreat ++;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									// Drinks use one fixed tip, with the same
									// more-than-half-patience rule as dishes.
									if(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime /2.0f < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
									{
										// When the patience check passes, drinks always tip
										// rootBeerTipAmount, even in a multi-item order. The
										// cooked path uses its flat multi-item rate instead.
										int totalBronzeTips = rootBeerTipAmount;
										// This path raises the count of tipping customers like the
										// other paths, so it can trigger the tip-from-everyone mission.
										tipAmount = totalBronzeTips;
										Global.noOfCustomersGaveTipInALevel ++;
										if(Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
										{
											Global.isCollectTipFromEveryCustomerInBBQ = true;
											MissionSystemManager.instance.CheckMissions();
										}

									}
									CustomerHandler.instance.customerDetails[customerID].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
									CustomerHandler.instance.customerDetails[customerID].TipAmount = tipAmount;
									// Here the fast-serve and angry checks both require
									// IsQuestActivatedOnBoardingDone, unlike the cooked path.
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if((CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime) <= 3.0f)
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.servedWithin3SecInLoc ++;
											}
											CustomQuestManager.servedWithin3Sec ++;
										}
									}
									// The totals table gets the same tip as the running table,
									// only written after the fast-serve check. The order makes no
									// difference to the stored values.
									CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tipAmount;
									Global.tipEarnedInCurrentLevel += tipAmount;
									Global.noOfCustomersServedInCurrentLevel ++;
									// This branch does not add to
									// totalNoOfCoinsEarnedFromServingPasta. That total rises only
									// on the cooked path.
									Global.totalTipsEarned += tipAmount;
									if(tipAmount > 0)
									{
										if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
										{
											CustomQuestManager.noOfCustGaveTips ++;
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
											{
												CustomQuestManager.noOfCustGaveTipsInLoc ++;
											}
										}
										Global.noOfCustomerWhoPayedTipInALevel ++;
									}
									Global.totalTipRecievedInALevel += tipAmount;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);

									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);			// QUEST
									
									MoveCustomer customerr = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[5]);
										}
									}

									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.totalNoOfAngryCustServedInLoc ++;
											}
											CustomQuestManager.totalNoOfAngryCustServed ++;
										}
									}
									wrongDelivery = false;
									if (customerr.customerOrderedSpecialItem != null)
									{
										// As with dishes, a customer holding a special item list
										// stays after this drink and may have the special order
										// spawned.
										SpecialItemDetail specialItem = customerr.customerOrderedSpecialItem[0];
										if (specialItem.IsTimeOver && specialItem.IsServed)
										{

										}
										else if (!specialItem.IsOrdered)
										{
											int id = specialItem.ItemId;
											switch (id)
											{
												case 240:
												{
													customerr.InstantiateKeyLimePie();
													break;
												}
											}
										}


										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}
									}
									else
									{
										// The exit target is picked the same way as on the cooked
										// path: 0 or 1 from Range(0, 2).
										int directionNumber = UnityEngine.Random.Range(0, 2);
										customerr.isGoing = true;

										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}

										for (int h = 0; h < GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites.Length; h++)
										{
											GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites[h].sortingLayerName =  Global.defaultCharacterLayer[customerr.customerNumber];
										}

										customerr.target = customerr.customerGoingTarget[directionNumber];
									}

									CheckAllCoinsCollected();

									Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
									Global.tipAmount = tipAmount;
								}
							
								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;

								// Sets the label of the last served item.
								Global.itemServed =  "green_tea";							
								// The dispenser item stays active. Only its children are
								// destroyed.
								item.gameObject.SetActive(true);
								
								ResetCustomerOrderScale();
								
								for (int child = 0; child < item.childCount; child++)
								{
									// Children are destroyed rather than hidden, while the item
									// object itself stays active.
									Destroy(item.GetChild(child).gameObject);
								}
								
								// The bubble at index j is removed only after both tables and all
								// counters have been updated.
								Destroy(customer.GetChild(j).transform.gameObject);
								
								isItemSelected = false;
								// itemSelected needs a BeverageDispenser, and its grandparent
								// needs a BeverageManager, for the reset to run.
								if (itemSelected != null)
								{
									// The beverage manager two parents up resets the dispenser
									// with this ID.
									itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);

									itemSelected.SetActive(true);
									// The sprite renderer is turned back on, so the dispenser is
									// visible again after the serve.
									itemSelected.GetComponent<SpriteRenderer>().enabled = true;
									itemSelected = null;
								}
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									// As in the souvenir branches, setting j to 0 stops the scan
									// after this pass, but only when selectedObject was set.
									j = 0;
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
								matched = true;
							}
							break;
						}

						// 241, 242, 243 and 244 are souvenir items. They all pay
						// merchandiseTipAmount.
						case 241:
						{
							// Souvenirs raise no daily quest event other than TipsCollect. They
							// touch no drink, dish or timed window counters.
							if(item.GetComponent<ProductDetails>().ID == 241)
							{
								int customerID = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

								itemStanderCost = item.GetComponent<ProductDetails>().price;
								xpReceived = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetails[customerID].XP += xpReceived;
								CustomerHandler.instance.customerDetailsForTotal[customerID].XP += xpReceived;

								// 241 and 243 play this pick sound on serve. 242 and 244 play no
								// sound at all.
								SoundManager.instance.PlaySFX(SoundState.SFX_BBQ_LOLLIPOP_PICK);

								int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								if(numberOfItemOrdered > 0)
								{
									for(int k = 0; k < numberOfItemOrdered; k++)
									{
										if(CustomerHandler.instance.customerDetails[customerID].ItemID[k] == 241)
										{
											CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(k);
											break;
										}
									}

									numberOfItemOrdered -= 1;
									if(numberOfItemOrdered != 0)
									{
										CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
										customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered]*customer.GetComponent<MoveCustomer>().decreamentAmount;
										if(CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
										{
											CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
										}
									}
									CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = numberOfItemOrdered;
								}

								if(numberOfItemOrdered == 0)
								{
									Global.totalNoOfCustomersServed ++;
									// Souvenirs raise the served-customer counter before the quest
									// counters, unlike the dish and drink paths.
									Global.NoOfCustomersServedInAsiaStreat ++;
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.totalCustServed ++;
										if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.totalCustServedInLoc ++;
										}
										if(CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.served2orMoreOrderInLoc ++;
											}
											CustomQuestManager.served2orMoreOrder ++;
										}
									}
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									// Same more-than-half-patience rule as the other paths. The
									// rate does not depend on order size.
									if(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime /2.0f < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
									{
										int totalBronzeTips = merchandiseTipAmount;
										tipAmount = totalBronzeTips;
										Global.noOfCustomersGaveTipInALevel ++;
										if(Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
										{								
											Global.isCollectTipFromEveryCustomerInBBQ = true;
											MissionSystemManager.instance.CheckMissions();
										}
									}
									CustomerHandler.instance.customerDetails[customerID].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
									CustomerHandler.instance.customerDetails[customerID].TipAmount = tipAmount;
									CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tipAmount;
									Global.tipEarnedInCurrentLevel += tipAmount;
									Global.noOfCustomersServedInCurrentLevel ++;
									Global.totalTipsEarned += tipAmount;
									if(tipAmount > 0)
									{
										if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
										{
											CustomQuestManager.noOfCustGaveTips ++;
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
											{
												CustomQuestManager.noOfCustGaveTipsInLoc ++;
											}
										}
										Global.noOfCustomerWhoPayedTipInALevel ++;
									}
									Global.totalTipRecievedInALevel += tipAmount;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);

									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);			// QUEST
									
									MoveCustomer customerr = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[5]);
										}
									}

									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.totalNoOfAngryCustServedInLoc ++;
											}
											CustomQuestManager.totalNoOfAngryCustServed ++;
										}
									}
									wrongDelivery = false;
									if (customerr.customerOrderedSpecialItem != null)
									{
										SpecialItemDetail specialItem = customerr.customerOrderedSpecialItem[0];
										if (specialItem.IsTimeOver && specialItem.IsServed)
										{

										}
										else if (!specialItem.IsOrdered)
										{
											int id = specialItem.ItemId;
											switch (id)
											{
												case 240:
												{
													customerr.InstantiateKeyLimePie();
													break;
												}
											}
										}


										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}
									}
									else
									{
										int directionNumber = UnityEngine.Random.Range(0, 2);
										customerr.isGoing = true;

										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}

										for (int h = 0; h < GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites.Length; h++)
										{
											GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites[h].sortingLayerName =  Global.defaultCharacterLayer[customerr.customerNumber];
										}

										customerr.target = customerr.customerGoingTarget[directionNumber];
									}

									CheckAllCoinsCollected();

									Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
									Global.tipAmount = tipAmount;
								}

								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;

								Global.itemServed =  "Lollipop";
								item.gameObject.SetActive(true);
								
								ResetCustomerOrderScale();
								
								for (int child = 0; child < item.childCount; child++)
								{
									Destroy(item.GetChild(child).gameObject); 
								}
								
								Destroy(customer.GetChild(j).transform.gameObject);
								
								isItemSelected = false;
								// The selected souvenir is only forgotten. Unlike the drink
								// dispenser, it is not reactivated or reset.
								if (itemSelected != null)
								{
									itemSelected = null;
								}
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									// Setting j to 0 ends the bubble scan after this pass. The j--
									// makes it -1, which fails the loop test, so no second bubble
									// is matched on this drop.
									j = 0;
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
								matched = true;
								// Runs a second time after the destroys so that bubble scale stays
								// reset.
								ResetCustomerOrderScale();
		
								
							}
							break;
						}

						case 242:
						{
							// 242 repeats the 241 flow with its own ID and label, without a serve
							// sound.
							if(item.GetComponent<ProductDetails>().ID == 242)
							{
								int customerID = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

								itemStanderCost = item.GetComponent<ProductDetails>().price;
								xpReceived = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetails[customerID].XP += xpReceived;
								CustomerHandler.instance.customerDetailsForTotal[customerID].XP += xpReceived;

								int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								if(numberOfItemOrdered > 0)
								{
									for(int k = 0; k < numberOfItemOrdered; k++)
									{
										if(CustomerHandler.instance.customerDetails[customerID].ItemID[k] == 242)
										{
											CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(k);
											break;
										}
									}

									numberOfItemOrdered -= 1;
									if(numberOfItemOrdered != 0)
									{
										CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
										customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered]*customer.GetComponent<MoveCustomer>().decreamentAmount;
										if(CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
										{
											CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
										}
									}
									CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = numberOfItemOrdered;
								}

								if(numberOfItemOrdered == 0)
								{
									Global.totalNoOfCustomersServed ++;
									Global.NoOfCustomersServedInAsiaStreat ++;
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.totalCustServed ++;
										if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.totalCustServedInLoc ++;
										}
										if(CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.served2orMoreOrderInLoc ++;
											}
											CustomQuestManager.served2orMoreOrder ++;
										}
									}
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									if(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime /2.0f < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
									{
										int totalBronzeTips = merchandiseTipAmount;
										tipAmount = totalBronzeTips;
										Global.noOfCustomersGaveTipInALevel ++;
										if(Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
									{								
										Global.isCollectTipFromEveryCustomerInBBQ = true;
										MissionSystemManager.instance.CheckMissions();
									}
									}
									CustomerHandler.instance.customerDetails[customerID].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
									CustomerHandler.instance.customerDetails[customerID].TipAmount = tipAmount;
									CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tipAmount;
									Global.tipEarnedInCurrentLevel += tipAmount;
									Global.noOfCustomersServedInCurrentLevel ++;
									Global.totalTipsEarned += tipAmount;
									if(tipAmount > 0)
									{
										if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
										{
											CustomQuestManager.noOfCustGaveTips ++;
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
											{
												CustomQuestManager.noOfCustGaveTipsInLoc ++;
											}
										}
										Global.noOfCustomerWhoPayedTipInALevel ++;
									}
									Global.totalTipRecievedInALevel += tipAmount;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);

									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);			// QUEST
									
									MoveCustomer customerr = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[5]);
										}
									}

									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.totalNoOfAngryCustServedInLoc ++;
											}
											CustomQuestManager.totalNoOfAngryCustServed ++;
										}
									}
									wrongDelivery = false;
									if (customerr.customerOrderedSpecialItem != null)
									{
										SpecialItemDetail specialItem = customerr.customerOrderedSpecialItem[0];
										if (specialItem.IsTimeOver && specialItem.IsServed)
										{

										}
										else if (!specialItem.IsOrdered)
										{
											int id = specialItem.ItemId;
											switch (id)
											{
												case 240:
												{
													customerr.InstantiateKeyLimePie();
													break;
												}
											}
										}


										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}
									}
									else
									{
										int directionNumber = UnityEngine.Random.Range(0, 2);
										customerr.isGoing = true;

										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}

										for (int h = 0; h < GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites.Length; h++)
										{
											GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites[h].sortingLayerName =  Global.defaultCharacterLayer[customerr.customerNumber];
										}

										customerr.target = customerr.customerGoingTarget[directionNumber];
									}

									CheckAllCoinsCollected();

									Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
									Global.tipAmount = tipAmount;
								}

								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;

								Global.itemServed =  "Mug";
								item.gameObject.SetActive(true);
								
								ResetCustomerOrderScale();
								
								for (int child = 0; child < item.childCount; child++)
								{
									Destroy(item.GetChild(child).gameObject); 
								}
								
								Destroy(customer.GetChild(j).transform.gameObject);
								
								isItemSelected = false;
								if (itemSelected != null)
								{
									itemSelected = null;
								}
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									j = 0;
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
								matched = true;
								ResetCustomerOrderScale();
								
							}
							break;
						}


						case 243:
						{
							// 243 repeats the 241 flow with its own ID and label, including the
							// pick sound.
							if(item.GetComponent<ProductDetails>().ID == 243)
							{
								int customerID = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

								itemStanderCost = item.GetComponent<ProductDetails>().price;
								xpReceived = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetails[customerID].XP += xpReceived;
								CustomerHandler.instance.customerDetailsForTotal[customerID].XP += xpReceived;

								SoundManager.instance.PlaySFX(SoundState.SFX_BBQ_LOLLIPOP_PICK);
								
								int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								if(numberOfItemOrdered > 0)
								{
									for(int k = 0; k < numberOfItemOrdered; k++)
									{
										if(CustomerHandler.instance.customerDetails[customerID].ItemID[k] == 243)
										{
											CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(k);
											break;
										}
									}

									numberOfItemOrdered -= 1;
									if(numberOfItemOrdered != 0)
									{
										CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
										customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered]*customer.GetComponent<MoveCustomer>().decreamentAmount;
										if(CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
										{
											CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
										}
									}
									CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = numberOfItemOrdered;
								}

								if(numberOfItemOrdered == 0)
								{
									Global.totalNoOfCustomersServed ++;
									Global.NoOfCustomersServedInAsiaStreat ++;
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.totalCustServed ++;
										if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.totalCustServedInLoc ++;
										}
										if(CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.served2orMoreOrderInLoc ++;
											}
											CustomQuestManager.served2orMoreOrder ++;
										}
									}
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									if(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime /2.0f < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
									{
										int totalBronzeTips = merchandiseTipAmount;
										tipAmount = totalBronzeTips;
										Global.noOfCustomersGaveTipInALevel ++;
										if(Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
									{								
										Global.isCollectTipFromEveryCustomerInBBQ = true;
										MissionSystemManager.instance.CheckMissions();
									}
									}
									CustomerHandler.instance.customerDetails[customerID].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
									CustomerHandler.instance.customerDetails[customerID].TipAmount = tipAmount;
									CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tipAmount;
									Global.tipEarnedInCurrentLevel += tipAmount;
									Global.noOfCustomersServedInCurrentLevel ++;
									Global.totalTipsEarned += tipAmount;
									if(tipAmount > 0)
									{
										if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
										{
											CustomQuestManager.noOfCustGaveTips ++;
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
											{
												CustomQuestManager.noOfCustGaveTipsInLoc ++;
											}
										}
										Global.noOfCustomerWhoPayedTipInALevel ++;
									}
									Global.totalTipRecievedInALevel += tipAmount;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);

									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);			// QUEST
									
									MoveCustomer customerr = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[5]);
										}
									}

									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.totalNoOfAngryCustServedInLoc ++;
											}
											CustomQuestManager.totalNoOfAngryCustServed ++;
										}
									}
									wrongDelivery = false;
									if (customerr.customerOrderedSpecialItem != null)
									{
										SpecialItemDetail specialItem = customerr.customerOrderedSpecialItem[0];
										if (specialItem.IsTimeOver && specialItem.IsServed)
										{

										}
										else if (!specialItem.IsOrdered)
										{
											int id = specialItem.ItemId;
											switch (id)
											{
												case 240:
												{
													customerr.InstantiateKeyLimePie();
													break;
												}
											}
										}


										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}
									}
									else
									{
										int directionNumber = UnityEngine.Random.Range(0, 2);
										customerr.isGoing = true;

										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}

										for (int h = 0; h < GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites.Length; h++)
										{
											GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites[h].sortingLayerName =  Global.defaultCharacterLayer[customerr.customerNumber];
										}

										customerr.target = customerr.customerGoingTarget[directionNumber];
									}

									CheckAllCoinsCollected();

									Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
									Global.tipAmount = tipAmount;
								}

								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;

								Global.itemServed =  "cotton_candy";
								item.gameObject.SetActive(true);
								
								ResetCustomerOrderScale();
								
								for (int child = 0; child < item.childCount; child++)
								{
									Destroy(item.GetChild(child).gameObject); 
								}
								
								Destroy(customer.GetChild(j).transform.gameObject);
								
								isItemSelected = false;
								if (itemSelected != null)
								{
									itemSelected = null;
								}
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									j = 0;
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
								matched = true;
								ResetCustomerOrderScale();
								
								
							}
							break;
						}


						case 244:
						{
							// 244 repeats the 242 flow with its own ID and label, also without a
							// serve sound.
							if(item.GetComponent<ProductDetails>().ID == 244)
							{
								int customerID = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

								itemStanderCost = item.GetComponent<ProductDetails>().price;
								xpReceived = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += itemStanderCost;
								CustomerHandler.instance.customerDetails[customerID].XP += xpReceived;
								CustomerHandler.instance.customerDetailsForTotal[customerID].XP += xpReceived;

								int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								if(numberOfItemOrdered > 0)
								{
									for(int k = 0; k < numberOfItemOrdered; k++)
									{
										if(CustomerHandler.instance.customerDetails[customerID].ItemID[k] == 244)
										{
											CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(k);
											break;
										}
									}

									numberOfItemOrdered -= 1;
									if(numberOfItemOrdered != 0)
									{
										CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
										customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered]*customer.GetComponent<MoveCustomer>().decreamentAmount;
										if(CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
										{
											CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
										}
									}
									CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = numberOfItemOrdered;
								}

								if(numberOfItemOrdered == 0)
								{
									Global.totalNoOfCustomersServed ++;
									Global.NoOfCustomersServedInAsiaStreat ++;
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										CustomQuestManager.totalCustServed ++;
										if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
										{
											CustomQuestManager.totalCustServedInLoc ++;
										}
										if(CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.served2orMoreOrderInLoc ++;
											}
											CustomQuestManager.served2orMoreOrder ++;
										}
									}
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									if(CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime /2.0f < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
									{
										int totalBronzeTips = merchandiseTipAmount;
										tipAmount = totalBronzeTips;
										Global.noOfCustomersGaveTipInALevel ++;
										if(Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
									{								
										Global.isCollectTipFromEveryCustomerInBBQ = true;
										MissionSystemManager.instance.CheckMissions();
									}
									}
									CustomerHandler.instance.customerDetails[customerID].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
									CustomerHandler.instance.customerDetails[customerID].TipAmount = tipAmount;
									CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tipAmount;
									Global.tipEarnedInCurrentLevel += tipAmount;
									Global.noOfCustomersServedInCurrentLevel ++;
									Global.totalTipsEarned += tipAmount;
									if(tipAmount > 0)
									{
										if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
										{
											CustomQuestManager.noOfCustGaveTips ++;
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
											{
												CustomQuestManager.noOfCustGaveTipsInLoc ++;
											}
										}
										Global.noOfCustomerWhoPayedTipInALevel ++;
									}
									Global.totalTipRecievedInALevel += tipAmount;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);

									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);			// QUEST
									
									MoveCustomer customerr = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice(customerr.customerVoices[5]);
										}
									}

									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if(customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerr.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
										{
											if(CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 6)
											{
												CustomQuestManager.totalNoOfAngryCustServedInLoc ++;
											}
											CustomQuestManager.totalNoOfAngryCustServed ++;
										}
									}
									wrongDelivery = false;
									if (customerr.customerOrderedSpecialItem != null)
									{
										SpecialItemDetail specialItem = customerr.customerOrderedSpecialItem[0];
										if (specialItem.IsTimeOver && specialItem.IsServed)
										{

										}
										else if (!specialItem.IsOrdered)
										{
											int id = specialItem.ItemId;
											switch (id)
											{
												case 240:
												{
													customerr.InstantiateKeyLimePie();
													break;
												}
											}
										}


										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}
									}
									else
									{
										int directionNumber = UnityEngine.Random.Range(0, 2);
										customerr.isGoing = true;

										if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
										{
											Global.noOfCustomerServedWearingGlasses ++;
										}

										for (int h = 0; h < GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites.Length; h++)
										{
											GameManager.instance.customerSpriteHandler[customerr.customerNumber].sprites[h].sortingLayerName =  Global.defaultCharacterLayer[customerr.customerNumber];
										}

										customerr.target = customerr.customerGoingTarget[directionNumber];
									}

									CheckAllCoinsCollected();

									Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
									Global.tipAmount = tipAmount;
								}

								Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
								Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
								Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;

								Global.itemServed =  "cap";
								item.gameObject.SetActive(true);
								
								ResetCustomerOrderScale();
								
								for (int child = 0; child < item.childCount; child++)
								{
									Destroy(item.GetChild(child).gameObject); 
								}
								
								Destroy(customer.GetChild(j).transform.gameObject);
								
								isItemSelected = false;
								if (itemSelected != null)
								{
									itemSelected = null;
								}
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									j = 0;
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
								matched = true;
								ResetCustomerOrderScale();
								
							}
							break;
						}

						// 240 is the special item. It pays only while its order is open and not
						// timed out. It does not change NumberOfItemOrdered, so serving it never
						// finishes the customer.
						case 240:
						{
							// A 240 bubble with any other ready-made item in hand does nothing for
							// this bubble.
							if(item.GetComponent<ProductDetails>().ID == 240)							// for Mini Keylime Pie
							{
								// The SpecialItems event, like the analytics event below, fires
								// before the order check.
								DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None);			// QUEST
								// The special item sale is reported to analytics on every matching
								// drop, even when the order check below fails.
								AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
								MoveCustomer customerr = customer.GetComponent<MoveCustomer>();
								// All three must hold: a list, an open order in its first entry,
								// and time not over. Otherwise nothing is billed and no flags
								// change.
								if (customerr.customerOrderedSpecialItem != null && customerr.customerOrderedSpecialItem[0].IsOrdered && !customerr.customerOrderedSpecialItem[0].IsTimeOver)
								{
									customerr.customerOrderedSpecialItem[0].IsServed = true;
									// Marks the special item as served in both tables, using
									// MoveCustomer's customerID.
									CustomerHandler.instance.customerDetails[customerr.customerID].IsServedSpecialItem = true;
									CustomerHandler.instance.customerDetailsForTotal[customerr.customerID].IsServedSpecialItem = true;

									// Billing uses the CustomerID component's ID, while the served
									// flags above use MoveCustomer's customerID. Both must name
									// the same row for the bill and the flags to agree.
									int customerID = customer.GetComponent<CustomerID>().ID;
									DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

									itemStanderCost = item.GetComponent<ProductDetails>().price;
									xpReceived = item.GetComponent<ProductDetails>().XP;
									CustomerHandler.instance.customerDetails[customerID].BillAmount += itemStanderCost;
									CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += itemStanderCost;
									CustomerHandler.instance.customerDetails[customerID].XP += xpReceived;
									CustomerHandler.instance.customerDetailsForTotal[customerID].XP += xpReceived;
									wrongDelivery = false;
									// The appetizer sound plays only when the order check passed.
									SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
									// Removes the special item bubble through MoveCustomer, not
									// the loop's bubble child.
									customerr.DestroySpecialItem();

									// NumberOfItemOrdered is unchanged on this path, so
									// totalItemsServed reports the same count as before this
									// serve.
									Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
									Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
									Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;

									Global.itemServed =  "MiniKeyLimePie";
								}
								// The item is cleaned up and matched is set even when the order
								// check fails, so the drop is still used up.
								item.gameObject.SetActive(true);

								ResetCustomerOrderScale();

								for (int child = 0; child < item.childCount; child++)
								{
									Destroy(item.GetChild(child).gameObject); 
								}

								// isItemSelected is cleared whether or not the order check passed.
								isItemSelected = false;
								if (itemSelected != null)
								{
									// itemSelected is hidden first. Its parent's SpecialItem2 then
									// resets the stand, and the sprite renderer is turned back on.
									itemSelected.SetActive(false);
									// The special item stand is reset, then its sprite is shown
									// again for the next order.
									itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
									itemSelected.GetComponent<SpriteRenderer>().enabled = true;
									itemSelected = null;
								}
								if (selectedObject != null)
								{
									selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
									Destroy(selectedObject);
									scaleX = 0f;
									scaleY = 0f;
									doScale = true;
									selectedObject = null;
								}
								// matched is set even when no bill was added. The final scale
								// reset still runs, and nothing here ends the scan.
								matched = true;
							}
							break;
						}
					}
				}
			}
		}
		
		// After any successful match, every customer returns to its stored original scale and the
		// scaled-customer reference is cleared.
		if (matched)
		{
			// customerScaledObj is cleared on every pass of this loop. With an empty
			// scaleCustomers, it is left as it was.
			for (int k = 0; k < scaleCustomers.Length; k++)
			{
				// z is set to 1.0 rather than taken from stored data. Only x and y come from the
				// saved originals.
				scaleCustomers[k].customerobj.localScale = new Vector3(scaleCustomers[k].originalScaleX, scaleCustomers[k].originalScaleY, 1.0f);
				customerScaledObj = null;
			}
			// The bubble scale is reset once more after the customer scales are restored.
			ResetCustomerOrderScale();
		}
	}
}
