/*
 * Handles an item the player drops on a customer in the sandwich kitchen. It matches the item
 * against the order bubbles attached to the customer and books the sale on the customer's two
 * CustomerHandler records: customerDetails, which counts down, and customerDetailsForTotal, which
 * holds the ceiling and original values. When the last ordered item is delivered, it settles tips,
 * quest and achievement counters. It then either sends the customer away or leaves them waiting
 * for a special item. Prepared dishes carrying ProductManager take one path, and beverages,
 * starters and the special item carrying ProductDetails take a switch on the ordered ID. Every
 * path shares state with the rest of SandwichKitchenManager through fields such as matched,
 * wrongDelivery, selectedObject, itemSelected, isItemSelected, scaleX, scaleY and doScale, and
 * when matched is set it finishes by restoring customer scales.
 */
using UnityEngine;
public partial class SandwichKitchenManager : MonoBehaviour
{
	/// <summary>
	/// The customer's children past CustomerHandler.customerDefaultChildCount are treated as order
	/// bubbles, each with a ProductDetails ID. The item is the dragged object and is checked for a
	/// ProductManager first, then for a ProductDetails.
	/// </summary>
	void CheckProduct(Transform customer, Transform item)
	{
		// A customer with no children beyond the default count has nothing on order, so the method
		// goes straight to the matched check at the end.
		if (customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			bool served = false;
			// Walks the order bubbles from the newest child down to index
			// customerDefaultChildCount. For example, with a default count of 3 and 5 children, j
			// visits 4 then 3. The walk stops early only when served is set, and only the beverage
			// and starter branches set it.
			for (int j = customer.childCount - 1; j > CustomerHandler.customerDefaultChildCount - 1 && !served; j--)
			{
				// Children without ProductDetails are skipped, so other attachments on the
				// customer never match an order.
				if (customer.GetChild(j).GetComponent<ProductDetails>() != null)
				{
					// num is the ID of the item this bubble asks for, and every later switch and
					// list removal keys on it.
					int num = customer.GetChild(j).GetComponent<ProductDetails>().ID;
					int num2 = 0;
					int num3 = 0;		
					// The tip stays 0 unless the whole order is finished fast enough. It is then
					// written to the customer records and the level totals.
					int num4 = 0;	//this is for Tip
					// Prepared dishes are told apart by a ProductManager component, and ready-made
					// items by ProductDetails. If the item has neither, nothing happens inside the
					// loop.
					if (item.GetComponent<ProductManager>())
					{
						// A dish counts only if its productID equals the bubble's ID and
						// isItemPrepared is true. An unprepared dish of the right kind falls
						// through with no effect.
						if (item.GetComponent<ProductManager>().productID == num && item.GetComponent<ProductManager>().isItemPrepared)
						{
							// The Dishes daily-quest event fires once for each matched dish,
							// before any bill or order bookkeeping.
							DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
							// Dish IDs 133 to 185 free the container holding the dish. Any other
							// ID leaves the item's parent untouched.
							switch (num)
							{	
							case 133:
							case 134:
							case 135:
							case 136:
							case 137:
							case 138:
							case 139:
							case 140:
							case 141:
							case 142:
							case 143:
							case 144:
							case 145:
							case 146:
							case 147:
							case 148:
							case 149:
							case 150:
							case 151:
							case 152:
							case 153:
							case 154:
							case 155:
							case 156:
							case 157:
							case 158:
							case 159:
							case 160:
							case 161:
							case 162:
							case 163:
							case 164:
							case 165:
							case 166:
							case 167:
							case 168:
							case 169:
							case 170:
							case 171:
							case 172:
							case 173:
							case 174:
							case 175:
							case 176:
							case 177:
							case 178:
							case 179:
							case 180:
							case 181:
							case 182:
							case 183:
							case 184:
							case 185:
							// The plate is checked before the frying pan, so at most one container
							// reset runs. A parent with neither component is left as is.
							if(item.parent.GetComponent<PlateDetails>())
							{
								item.parent.GetComponent<PlateDetails>().ResetPlate();
							}
							else if(item.parent.GetComponent<FryingPanDetails>())
							{
								item.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
							}
							break;
							}
							#region QuestRelated
							// Only the listed IDs add to the cheese sandwich counter. 134 and 135
							// are named but do nothing, and unlisted IDs in 133 to 185, such as
							// 141 to 147, also add nothing.
							switch (num)
							{
							case 148:
							case 149:
							case 150:
							case 151:
							case 152:
							case 153:
							case 154:
							case 155:
							case 156:
							case 157:
							case 167:
							case 170:
							case 171:
							case 172:
							case 173:
							case 174:
							case 175:
							case 176:
							case 177:
							case 178:
							case 179:
							case 180:
							case 181:
							case 182:
							case 184:
							case 185:
							case 133:
							case 136:
							case 137:
							case 138:
							case 139:
							case 140:
								Global.NoOfSandwichWithCheesServedInSandwichStreet += 1;
								break;

							case 134:
								break;

							case 135:
								break;
							}
							// The first dish served while the counter is 0 schedules
							// ChecknoOfSandwichIn3Seconds three seconds later. Dishes served
							// before that call add to the same count, so two dishes in quick
							// succession schedule one call and leave the counter at 2.
							if(Global.TotalNoOfSandWichServedIn3Sec == 0)
										{
											Invoke("ChecknoOfSandwichIn3Seconds",3);
										}
										Global.TotalNoOfSandWichServedIn3Sec += 1;
							// Every matched dish counts as a main dish, whatever its ID.
							Global.NoOfMainDishesServedInSandwichStreet += 1;
							#endregion
							// x is the customer's slot in both CustomerHandler arrays, and every
							// later read or write for this customer uses it.
							int x = customer.GetComponent<CustomerID>().ID;
							DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
							// Price and XP come from the dish's ProductManager, unlike the
							// ProductDetails branches below.
							num2 = item.GetComponent<ProductManager>().productPrice;
							num3 = item.GetComponent<ProductManager>().XP;
							
							// Bill and XP are added to both records so that
							// customerDetailsForTotal carries the running total as well.
							CustomerHandler.instance.customerDetails[x].BillAmount = CustomerHandler.instance.customerDetails[x].BillAmount + num2;
							CustomerHandler.instance.customerDetails[x].XP = CustomerHandler.instance.customerDetails[x].XP + num3;
							CustomerHandler.instance.customerDetailsForTotal[x].BillAmount = CustomerHandler.instance.customerDetailsForTotal[x].BillAmount + num2;
							CustomerHandler.instance.customerDetailsForTotal[x].XP = CustomerHandler.instance.customerDetailsForTotal[x].XP + num3;
							SoundManager.instance.PlaySFX (SoundState.SFX_FOOD_DELIVERY);
							// num5 is the count of items the customer still waits for, read from
							// the live record before this delivery is taken off.
							int num5 = CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered;
							if (num5 > 0)
							{
								// Only the first ItemID entry equal to num is removed. If the
								// customer ordered two of the same dish, one delivery clears one
								// entry.
								for (int k = 0; k < num5; k++)
								{
									if (CustomerHandler.instance.customerDetails[x].ItemID[k] == num)
									{
										CustomerHandler.instance.customerDetails[x].ItemID.RemoveAt(k);
										break;
									}
								}
								// The count drops by one even if no ItemID entry matched. The
								// chained assignment writes the new value into the record and into
								// num5 for the checks below.
								num5 = CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered = num5 - 1;
				                if (num5 != 0)
				                {
				                    // While items remain, the customer's patience is extended by
				                    // increaseWaitingTime indexed by the remaining count. For
				                    // example, if increaseWaitingTime[1] were 15 and one item
				                    // remains at WaitingTime 20, the wait becomes 35.
				                    CustomerHandler.instance.customerDetails[x].WaitingTime += increaseWaitingTime[num5];
				                    // The same extension is handed to MoveCustomer, scaled by its
				                    // decreamentAmount, so its own countdown can grow by the
				                    // matching amount.
				                    customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[num5] * customer.GetComponent<MoveCustomer>().decreamentAmount;
				                   
				                    // The extended wait is capped at the customerDetailsForTotal
				                    // value. With a ceiling of 60, a wait of 50 plus 15 is clamped
				                    // back to 60.
				                    if (CustomerHandler.instance.customerDetails[x].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime)
				                    {
				                        CustomerHandler.instance.customerDetails[x].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime;
				                    }
				                }
							}
							// Reaching 0 means this delivery finished the whole order.
							// Customer-level settlement runs only here, so partial deliveries skip
							// tips and customer counts.
							if (num5 == 0)
							{

								Global.totalNoOfCustomersServed++;
								Global.NoOfCustomersServedInSandwichStreet = Global.NoOfCustomersServedInSandwichStreet+1;
								#region Quest Related
								// Quest
								if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
								{
									CustomQuestManager.totalCustServed++;	// No. of Customers served (Any)
                          	        // The location-specific counter compares the active quest
                          	        // location with Global.cityID, while several counters below
                          	        // compare it with eQuestLoc.SANDWICHSTREET instead.
                          	        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
  									    CustomQuestManager.totalCustServedInLoc++;	// No. of Customers served (specific)

                          	        // The live item count is 0 by now, so the original order size
                          	        // is read from customerDetailsForTotal, which this method
                          	        // never decrements.
                          	        if (CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered >= 2)	
                          	        {
                          	            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
                          	                CustomQuestManager.served2orMoreOrderInLoc++;	// Serve a Specific regular clients in a specific location with orders of 2 or more items

	                          	        CustomQuestManager.served2orMoreOrder++;	// Serve regular clients with orders of 2 or more items
                          	        }	
                          	    }
								#endregion

								// Achievement checks run after the served counters have been
								// incremented, so they see the updated totals.
								GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.serveACustomers);
								GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.serve700Customers);
								GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.serve1500Customers);
								// A tip of 4 is given when more than half of the full wait is
								// left. With a full wait of 60, a remaining 35 tips because 30 <
								// 35, and a remaining 25 does not.
								if (CustomerHandler.instance.customerDetailsForTotal [x].WaitingTime / 2 < CustomerHandler.instance.customerDetails [x].WaitingTime) {	// means customer served in less than half time, so customer gives tips
									int temp = 4;
									num4 = temp;
								}
								// Both records are marked served and given the same tip, so either
								// array reports the finished order.
								CustomerHandler.instance.customerDetails [x].IsServed = true;
								CustomerHandler.instance.customerDetailsForTotal [x].IsServed = true;
								CustomerHandler.instance.customerDetails [x].TipAmount = num4;
								CustomerHandler.instance.customerDetailsForTotal [x].TipAmount = num4;
								// The same tip is added to several level and lifetime totals; each
								// is a separate counter kept by Global.
								Global.tipEarnedInCurrentLevel += num4;
								Global.noOfCustomersServedInCurrentLevel += 1;
								// Full wait minus remaining wait is the time the customer has
								// waited, net of extensions granted along the way. A difference of
								// 3 or less counts for the within-3-seconds quests.
								if (CustomerHandler.instance.customerDetailsForTotal [x].WaitingTime - CustomerHandler.instance.customerDetails [x].WaitingTime <= 3) // Customer served within 3 secs
								{
#region Quest Related
									// Quest
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
  											CustomQuestManager.servedWithin3SecInLoc++;	// Serve a Specific regular clients in a specific location within a set time (Within 3 secs)

 	  									CustomQuestManager.servedWithin3Sec++;	// Serve a regular clients within a set time (Within 3 secs)
									}
#endregion
								}
								// totalTipsEarned grows even when the tip is 0, and the tipping
								// counters below move only for a positive tip.
								Global.totalTipsEarned = Global.totalTipsEarned + num4;
								if (num4 > 0)
								{
                        		    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                        		    {
										CustomQuestManager.noOfCustGaveTips++;	// No of Customers Gave Rating in Tips
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
	  											  CustomQuestManager.noOfCustGaveTipsInLoc++; // Get tips from a specific number of customers in restaurant
									}
									Global.noOfCustomerWhoPayedTipInALevel += 1;
								}

								Global.totalTipRecievedInALevel += num4;
								// Tip and coin achievements are checked after the tip totals above
								// are updated.
								GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.earn1000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.earn3000CoinsInTips);
								GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.Earn20000Coins);
								// The TipsCollect daily-quest event passes the tip value, which
								// may be 0.
								DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, num4, -1);
								// The customer's MoveCustomer drives the voice, mood and leaving
								// logic below.
								MoveCustomer component = customer.GetComponent<MoveCustomer> ();
								// A voice line plays on roughly half of completed orders. Index 4
								// is used when the animator is in Normal or NoExpression, and
								// index 5 for any other state.
								if (GameManager.instance.RandomBoolean()) {
									if (component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Normal")
										|| component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("NoExpression")) {
										SoundManager.instance.PlayCustomerVoice (component.customerVoices [4]);
									} else {
										SoundManager.instance.PlayCustomerVoice (component.customerVoices [5]);
									}
								}
								// Angry or Furious animator states on layer 0 count toward the
								// serve-angry-customer quests, checked at the moment of the final
								// delivery.
								if (component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Angry")
									|| component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Furious")) {
									
#region Quest Related
									// Quest
									if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
									{
										if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
  											CustomQuestManager.totalNoOfAngryCustServedInLoc++;	// QUEST : Serve Angry Customers in a location

  										CustomQuestManager.totalNoOfAngryCustServed++;	// QUEST : Serve Angry Customers
									}
#endregion
								}
								// A correct final delivery clears wrongDelivery.
								wrongDelivery = false;	
				                // A customer with a special-item list stays at the counter.
				                // Without one, the customer is sent away in the else branch.
				                if (component.customerOrderedSpecialItem != null)
				                {
				                    // The block runs unless the special item is both timed out and
				                    // served. A cookie order is spawned only if one has not been
				                    // placed yet.
				                    if (!component.customerOrderedSpecialItem[0].IsTimeOver || !component.customerOrderedSpecialItem[0].IsServed)
						            {
				                    	if(!component.customerOrderedSpecialItem[0].IsOrdered)
										{
											// 188 is the only special ItemId that spawns anything
											// here, and other IDs fall through silently.
											switch(component.customerOrderedSpecialItem[0].ItemId)
											{
											case 188:	// Cookies
												component.InstantiateCookies ();
												break;
											}
										}
						            }
				                    
									// Glasses and kid counters are kept in both branches, so a
									// customer counts once whether they stay or leave.
									if (customer.GetComponent<CustomerCharacterstics> ().isWearingGlasses) {
										Global.noOfCustomerServedWearingGlasses += 1;
									}
									if (customer.GetComponent<CustomerCharacterstics> ().isKid) {
										Global.noOfKidServedInSandwichStreetALevel += 1;
										MissionSystemManager.instance.CheckMissions();
									}
			}
				                else
				                {
				                    // Random.Range with integer bounds 0 and 2 yields 0 or 1,
				                    // which picks one of the two exit targets below.
				                    int temp = Random.Range(0, 2);
				                    component.isGoing = true;
				                    // Same scheduling pattern as the sandwich window: the first
				                    // customer sent off while the counter is 0 triggers
				                    // CheckNoOfCustomerServedIn3Secs after three seconds.
				                    if (Global.totalNoOfClientsServedIn3SecondsInSandwich == 0)
				                    {
				                       Invoke("CheckNoOfCustomerServedIn3Secs",3);
				                      
				                    }
				                     Global.totalNoOfClientsServedIn3SecondsInSandwich += 1;

				                    if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
				                    {
				                        Global.noOfCustomerServedWearingGlasses += 1;
				                    }
				                    if (customer.GetComponent<CustomerCharacterstics>().isKid)
				                    {
				                        Global.noOfKidServedInSandwichStreetALevel += 1;
				                        MissionSystemManager.instance.CheckMissions();
				                    }
				                    // The customer's sprites go back to their default sorting
				                    // layer for their customerNumber before they walk away.
				                    for (int i = 0; i < GameManager.instance.customerSpriteHandler[component.customerNumber].sprites.Length; i++)
				                    {
				                        GameManager.instance.customerSpriteHandler[component.customerNumber].sprites[i].sortingLayerName = Global.defaultCharacterLayer[component.customerNumber];
				                    }
				                    component.target = component.customerGoingTarget[temp];
				                }
				                // CheckAllCoinsCollected and the delay and tip globals are updated
				                // only when the order is complete.
				                CheckAllCoinsCollected();
				                Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime - CustomerHandler.instance.customerDetails[x].WaitingTime;
				                Global.tipAmount = num4;
				            }
				            
				            // These order summaries run on every matched dish, complete or
				            // partial. For example, 3 ordered with 1 remaining gives
				            // totalItemsServed = 2.
				            Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered;
				            Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered);
				            Global.orderedItemsList = CustomerHandler.instance.customerDetails[x].ItemName;
							// The dish object is reactivated and its children are hidden rather
							// than destroyed, so ProductManager.Reset below can reuse it.
							item.gameObject.SetActive(true);
							ResetCustomerOrderScale ();
							for (int m = 0; m < item.childCount; m++)
							{
								item.GetChild(m).gameObject.SetActive(false);
							}
							// Removes the satisfied order bubble. Unity's Destroy takes effect at
							// the end of the frame, so the customer's childCount is unchanged for
							// the rest of this call.
							Destroy(customer.GetChild(j).transform.gameObject);
							isItemSelected = false;
							// Any drag copy is given back its stored scale before it is destroyed.
							// The stored scale is then zeroed and doScale is set, so a later
							// selection starts scaling afresh.
							if (selectedObject != null)
							{
								selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
								Destroy(selectedObject);
								scaleX = 0f;
								scaleY = 0f;
								doScale = true;
								selectedObject = null;
							}
							// matched is a field, and setting it triggers the customer-scale
							// restore at the end of the method.
							matched = true;
							// The dish's ProductManager is reset after all price and XP reads
							// above have used it.
							item.GetComponent<ProductManager>().Reset();
						}
					}
				else if (item.GetComponent<ProductDetails>())
				{
					// Switches on the bubble's ID. The dragged item must carry the same ID, so a
					// beverage dropped on a starter bubble does nothing.
					switch (num)
					{
						case 186: //beverage
							if (item.GetComponent<ProductDetails>().ID == 186)
							{
							
								// Beverages raise their own daily-quest event rather than Dishes.
								DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
								int x = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
								// Price and XP here come from ProductDetails, as they do for the
								// starter and special item.
								num2 = item.GetComponent<ProductDetails>().price;
								num3 = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[x].BillAmount = CustomerHandler.instance.customerDetails[x].BillAmount + num2;
								CustomerHandler.instance.customerDetailsForTotal[x].BillAmount = CustomerHandler.instance.customerDetailsForTotal[x].BillAmount + num2;
								CustomerHandler.instance.customerDetails[x].XP = CustomerHandler.instance.customerDetails[x].XP + num3;
								CustomerHandler.instance.customerDetailsForTotal[x].XP = CustomerHandler.instance.customerDetailsForTotal[x].XP + num3;

										// Drink counters rise on every delivered drink, even when
										// the order is not yet complete.
										Global.totalNoOfDrinksServedInSandwichStreet += 1;
										Global.totalNoOfDrinksServed += 1;
										if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
  										{
  											CustomQuestManager.totalDrinksServed++; // No. of drinks served
  											if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
  												CustomQuestManager.totalDrinksServedInLoc++; // No. of drinks served in a specific location
  										}
								
								
								SoundManager.instance.PlaySFX (SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
								// From here the order countdown, waiting-time extension and clamp
								// work as in the dish branch, using the beverage's num.
								int num5 = CustomerHandler.instance.customerDetails [x].NumberOfItemOrdered;
								if (num5 > 0)
								{
									for (int k = 0; k < num5; k++)
									{
										if (CustomerHandler.instance.customerDetails[x].ItemID [k] == num)
										{
											CustomerHandler.instance.customerDetails [x].ItemID.RemoveAt (k);
											break;
										}
									}
									num5 = CustomerHandler.instance.customerDetails [x].NumberOfItemOrdered = num5 - 1;
					                if (num5 != 0)
					                {
					                    CustomerHandler.instance.customerDetails[x].WaitingTime += increaseWaitingTime[num5];
					                    customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[num5] * customer.GetComponent<MoveCustomer>().decreamentAmount;
					                    if (CustomerHandler.instance.customerDetails[x].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime)
					                    {
					                        CustomerHandler.instance.customerDetails[x].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime;
					                    }
					                }
								}
								// Settlement for the last ordered item mirrors the dish branch,
								// apart from drink-specific counters and sound.
								if (num5 == 0)
								{
									
									Global.totalNoOfCustomersServed++;
									Global.NoOfCustomersServedInSandwichStreet = Global.NoOfCustomersServedInSandwichStreet+1;
									#region QUEST RELATED
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                          			{
	                          			CustomQuestManager.totalCustServed++;	// No. of Customers served (Any)
	                          			if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
	  										CustomQuestManager.totalCustServedInLoc++;	// No. of Customers served (specific)

	                          			if (CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered >= 2)	
	                          			{
	                          		    	if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
	                          		        	CustomQuestManager.served2orMoreOrderInLoc++;	// Serve a Specific regular clients in a specific location with orders of 2 or more items

	                          		    	CustomQuestManager.served2orMoreOrder++;	// Serve regular clients with orders of 2 or more items
	                          			}	
	                      			}		
									#endregion
								
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									// Same tip rule: 4 coins when more than half of the full
									// waiting time remains.
									if (CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime / 2 < CustomerHandler.instance.customerDetails[x].WaitingTime)	// means customer served in less than half time, so customer gives tips
									{
										int temp = 4;
										num4 = temp;
									}
									CustomerHandler.instance.customerDetails[x].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[x].IsServed = true;
									CustomerHandler.instance.customerDetails[x].TipAmount = num4;
									if (CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime - CustomerHandler.instance.customerDetails[x].WaitingTime <= 3) // Customer served within 3 secs
									{
									#region Quest Related
										if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
  										{
  											if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
  												CustomQuestManager.servedWithin3SecInLoc++;	// Serve a Specific regular clients in a specific location within a set time (Within 3 secs)

 	  										CustomQuestManager.servedWithin3Sec++;	// Serve a regular clients within a set time (Within 3 secs)
										}
									#endregion
									}
									// Here the customerDetailsForTotal tip is written after the
									// 3-second quest check, and still before any total reads it.
									CustomerHandler.instance.customerDetailsForTotal[x].TipAmount = num4;
									Global.tipEarnedInCurrentLevel += num4;
									Global.noOfCustomersServedInCurrentLevel += 1;

									Global.totalTipsEarned = Global.totalTipsEarned + num4;
									if (num4 > 0)
									{
                        		        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                        		        {
											CustomQuestManager.noOfCustGaveTips++;	// No of Customers Gave Rating in Tips
											if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
	  											  CustomQuestManager.noOfCustGaveTipsInLoc++; // Get tips from a specific number of customers in restaurant
										}
										Global.noOfCustomerWhoPayedTipInALevel += 1;
									}
									Global.totalTipRecievedInALevel += num4;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, num4, -1);
									MoveCustomer component = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if (component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Normal")
											|| component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice (component.customerVoices [4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice (component.customerVoices [5]);
										}
									}
									if (component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Angry")
										|| component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Furious"))
									{
										#region Quest Related
											if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
  											{
  												if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
  													CustomQuestManager.totalNoOfAngryCustServedInLoc++;	// QUEST : Serve Angry Customers in a location

  												CustomQuestManager.totalNoOfAngryCustServed++;	// QUEST : Serve Angry Customers
  											}
										#endregion
									}
									wrongDelivery = false;
					                // A customer with a special-item list stays for a possible
					                // cookie order. Without one, the customer leaves as in the
					                // dish branch.
					                if (component.customerOrderedSpecialItem != null)
					                {
					                    if (!component.customerOrderedSpecialItem[0].IsTimeOver || !component.customerOrderedSpecialItem[0].IsServed)
							            {
					                    	if(!component.customerOrderedSpecialItem[0].IsOrdered)
											{
												switch(component.customerOrderedSpecialItem[0].ItemId)
												{
												case 188:	// Cookies
													component.InstantiateCookies ();
													break;
												}
											}
										}
										if (customer.GetComponent<CustomerCharacterstics> ().isWearingGlasses) {
											Global.noOfCustomerServedWearingGlasses += 1;
										}
										if (customer.GetComponent<CustomerCharacterstics> ().isKid) {
											Global.noOfKidServedInSandwichStreetALevel += 1;
											MissionSystemManager.instance.CheckMissions();
										}
									
					                }
					                else
					                {
					                    // num6 is 0 or 1 and picks the exit target.
					                    int num6 = Random.Range(0, 2);
					                    component.isGoing = true;
					                     if (Global.totalNoOfClientsServedIn3SecondsInSandwich == 0)
				                         {
				                            Invoke("CheckNoOfCustomerServedIn3Secs",3);
				                      
				                         }
				                       Global.totalNoOfClientsServedIn3SecondsInSandwich += 1;
					                   
					                    if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
					                    {
					                        Global.noOfCustomerServedWearingGlasses += 1;
					                    }
					                    if (customer.GetComponent<CustomerCharacterstics>().isKid)
					                    {
					                        Global.noOfKidServedInSandwichStreetALevel += 1;
					                        MissionSystemManager.instance.CheckMissions();
					                    }
					                    for (int i = 0; i < GameManager.instance.customerSpriteHandler[component.customerNumber].sprites.Length; i++)
					                    {
					                        GameManager.instance.customerSpriteHandler[component.customerNumber].sprites[i].sortingLayerName = Global.defaultCharacterLayer[component.customerNumber];
					                    }
					                    component.target = component.customerGoingTarget[num6];
					                }
					                // Completion-only bookkeeping, same as for dishes.
					                CheckAllCoinsCollected();
					                Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime - CustomerHandler.instance.customerDetails[x].WaitingTime;
					                 Global.tipAmount = num4;
					            }
					            
					            // The order summary is refreshed on every delivered drink, even
					            // mid-order.
					            Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered;
					            Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered);
					            Global.orderedItemsList = CustomerHandler.instance.customerDetails[x].ItemName;
					            // itemServed is a fixed label per branch: "Cola" here, "soup" and
					            // "cookies" in the next two.
					            Global.itemServed = "Cola";
								item.gameObject.SetActive(true);
								ResetCustomerOrderScale ();
						        // Unlike dishes, the beverage's children are destroyed, not
						        // hidden.
						        for (int k = 0; k < item.childCount; k++)
								{
									Destroy (item.GetChild (k).gameObject);
								}
								Destroy (customer.GetChild (j).transform.gameObject);
								isItemSelected = false;
								// itemSelected is the dispenser copy being dragged. Its
								// grandparent BeverageManager is told which dispenser ID was used,
								// and the copy is shown again with its sprite enabled.
								if (itemSelected != null)
								{
									#region Beverage Table
									itemSelected.transform.parent.parent.GetComponent<BeverageManager> ().ResetAfterRightDelivery (itemSelected.GetComponent<BeverageDispenser> ().ID);
									itemSelected.SetActive (true);
									itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
									itemSelected = null;
									#endregion
								}
								// The drag-copy cleanup matches the dish branch.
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
								// served stops the outer loop, so one beverage fills at most one
								// bubble even if several ask for 186.
								served = true;
							}
							break;
							case 187: //main starters
							// The starter is recognised only by ID 187 on both the bubble and the
							// item.
							if (item.GetComponent<ProductDetails>().ID == 187)
							{
								DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
								int x = customer.GetComponent<CustomerID>().ID;
								DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
								num2 = item.GetComponent<ProductDetails>().price;
								num3 = item.GetComponent<ProductDetails>().XP;
								CustomerHandler.instance.customerDetails[x].BillAmount = CustomerHandler.instance.customerDetails[x].BillAmount + num2;
								CustomerHandler.instance.customerDetailsForTotal[x].BillAmount = CustomerHandler.instance.customerDetailsForTotal[x].BillAmount + num2;
								CustomerHandler.instance.customerDetails[x].XP = CustomerHandler.instance.customerDetails[x].XP + num3;
								CustomerHandler.instance.customerDetailsForTotal[x].XP = CustomerHandler.instance.customerDetailsForTotal[x].XP + num3;
								// The starter plays SFX_SELECT_APPETIZER on delivery, a different
								// sound from the dish and beverage branches.
								SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
								// num7 is the remaining item count. The countdown, extension and
								// clamp work as in the other branches.
								int num7 = CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered;
								if (num7 > 0)
								{
									for (int k = 0; k < num7; k++)
									{
										if (CustomerHandler.instance.customerDetails[x].ItemID[k] == num)
										{
											CustomerHandler.instance.customerDetails[x].ItemID.RemoveAt(k);
											break;
										}
									}
									num7 = CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered = num7 - 1;
					                if (num7 != 0)
					                {
					                    CustomerHandler.instance.customerDetails[x].WaitingTime = (CustomerHandler.instance.customerDetails[x].WaitingTime + increaseWaitingTime[num7]);
					                    customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[num7] * customer.GetComponent<MoveCustomer>().decreamentAmount;
					                    if (CustomerHandler.instance.customerDetails[x].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime)
					                    {
					                        CustomerHandler.instance.customerDetails[x].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime;
					                    }
					                }
								}
								// Completion for a starter-finished order repeats the same
								// settlement steps.
								if (num7 == 0)
								{
									Global.totalNoOfCustomersServed++;
									Global.NoOfCustomersServedInSandwichStreet = Global.NoOfCustomersServedInSandwichStreet+1;
									#region Quest Related
									if(CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                          			{
	                          			CustomQuestManager.totalCustServed++;	// No. of Customers served (Any)
	                          			if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
	  										CustomQuestManager.totalCustServedInLoc++;	// No. of Customers served (specific)

	                          			if (CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered >= 2)	
	                          			{
	                          		    	if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
	                          		        	CustomQuestManager.served2orMoreOrderInLoc++;	// Serve a Specific regular clients in a specific location with orders of 2 or more items

	                          		    	CustomQuestManager.served2orMoreOrder++;	// Serve regular clients with orders of 2 or more items
	                          			}	
	                      			}	
									#endregion
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
									if (CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime / 2 < CustomerHandler.instance.customerDetails[x].WaitingTime)	// means customer served in less than half time, so customer gives tips
									{
										int temp = 4;
										num4 = temp;
									}
									CustomerHandler.instance.customerDetails[x].IsServed = true;
									CustomerHandler.instance.customerDetailsForTotal[x].IsServed = true;
									CustomerHandler.instance.customerDetails[x].TipAmount = num4;
									CustomerHandler.instance.customerDetailsForTotal[x].TipAmount = num4;
									Global.tipEarnedInCurrentLevel += num4;
									Global.noOfCustomersServedInCurrentLevel += 1;

									Global.totalTipsEarned = Global.totalTipsEarned + num4;
									if (num4 > 0)
									{
                        		        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                        		        {
											CustomQuestManager.noOfCustGaveTips++;	// No of Customers Gave Rating in Tips
											if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
	  											  CustomQuestManager.noOfCustGaveTipsInLoc++; // Get tips from a specific number of customers in restaurant
										}
										Global.noOfCustomerWhoPayedTipInALevel += 1;
									}
									Global.totalTipRecievedInALevel += num4;
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
									GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
									DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, num4, -1);
									MoveCustomer component = customer.GetComponent<MoveCustomer>();
									if (GameManager.instance.RandomBoolean())
									{
										if (component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Normal")
											|| component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("NoExpression"))
										{
											SoundManager.instance.PlayCustomerVoice (component.customerVoices [4]);
										}
										else
										{
											SoundManager.instance.PlayCustomerVoice (component.customerVoices [5]);
										}
									}
									if (component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Angry")
										|| component.customerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Furious"))
									{
										#region Quest Related
											if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest",0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
  											{
  												if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eQuestLoc.SANDWICHSTREET)
  													CustomQuestManager.totalNoOfAngryCustServedInLoc++;	// QUEST : Serve Angry Customers in a location

  												CustomQuestManager.totalNoOfAngryCustServed++;	// QUEST : Serve Angry Customers
  											}
										#endregion
									}
									wrongDelivery = false;
					                if (component.customerOrderedSpecialItem != null)
					                {
					                    if (!component.customerOrderedSpecialItem[0].IsTimeOver || !component.customerOrderedSpecialItem[0].IsServed)
							            {
					                    	if(!component.customerOrderedSpecialItem[0].IsOrdered)
											{
											switch(component.customerOrderedSpecialItem[0].ItemId)
											{
											case 188:	// Cookies
												component.InstantiateCookies ();
												break;
											}
										}
										}
										if (customer.GetComponent<CustomerCharacterstics> ().isWearingGlasses) {
											Global.noOfCustomerServedWearingGlasses += 1;
										}
										if (customer.GetComponent<CustomerCharacterstics> ().isKid) {
											Global.noOfKidServedInSandwichStreetALevel += 1;
											MissionSystemManager.instance.CheckMissions();
										}
										
					                }
					                else
					                {
					                    // num8 is 0 or 1 and picks one of the two exit targets.
					                    int num8 = Random.Range(0, 2);
					                    component.isGoing = true;
					                    if (Global.totalNoOfClientsServedIn3SecondsInSandwich == 0)
				                    		{
				        		      			 Invoke("CheckNoOfCustomerServedIn3Secs",3);
				                      	
				                    		}
				                    		Global.totalNoOfClientsServedIn3SecondsInSandwich += 1;
					                    if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
					                    {
					                        Global.noOfCustomerServedWearingGlasses += 1;
					                    }
					                    if (customer.GetComponent<CustomerCharacterstics>().isKid)
					                    {
					                        Global.noOfKidServedInSandwichStreetALevel += 1;
					                        MissionSystemManager.instance.CheckMissions();
					                    }
					                    for (int i = 0; i < GameManager.instance.customerSpriteHandler[component.customerNumber].sprites.Length; i++)
					                    {
					                        GameManager.instance.customerSpriteHandler[component.customerNumber].sprites[i].sortingLayerName = Global.defaultCharacterLayer[component.customerNumber];
					                    }
					                    component.target = component.customerGoingTarget[num8];
					                }
					                CheckAllCoinsCollected();
					                Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[x].WaitingTime - CustomerHandler.instance.customerDetails[x].WaitingTime;
					                Global.tipAmount = num4;
					            }
					            
					            Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered;
					            Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered);
					            Global.orderedItemsList = CustomerHandler.instance.customerDetails[x].ItemName;
					            // The summary label for this branch is "soup".
					            Global.itemServed = "soup";
								item.gameObject.SetActive(true);
								ResetCustomerOrderScale ();
						        for (int k = 0; k < item.childCount; k++)
								{
									Destroy (item.GetChild (k).gameObject);
								}
								Destroy (customer.GetChild (j).transform.gameObject);
								isItemSelected = false;
								// For starters, the drag copy is hidden and the
								// PotatoWedgesManager on its grandparent is reset. The parent's
								// sprite renderer is re-enabled.
								if (itemSelected != null)
								{
									itemSelected.SetActive(false);
									itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager> ().ResetAfterRightDelivery ();
									itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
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
								
								matched = true;
								served = true;
							// ResetCustomerOrderScale runs a second time in this branch, after
							// matched and served are set.
							ResetCustomerOrderScale ();
					}
							break;
							case 188: //SpecialItem
							// The special item is matched by ID 188 on both the bubble and the
							// item.
							if (item.GetComponent<ProductDetails>().ID == 188)
							{
								// The SpecialItems quest event and the special_item_sold analytics
								// event fire as soon as the IDs match, before the order state is
								// checked.
								DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);
								AnalyticsManager.instance.SendAnalyticsEvent (AnalyticsManager.AnalyticsEventName.special_item_sold);
								MoveCustomer component = customer.GetComponent<MoveCustomer>();
								// Sale bookkeeping happens only if the customer's first special
								// item was ordered and has not timed out.
								if (component.customerOrderedSpecialItem != null && component.customerOrderedSpecialItem [0].IsOrdered && component.customerOrderedSpecialItem [0].IsTimeOver == false)
								{
										component.customerOrderedSpecialItem [0].IsServed = true;
										// The served-special flag is written at
										// MoveCustomer.customerID, while bill and XP below use the
										// CustomerID component's ID.
										CustomerHandler.instance.customerDetails [component.customerID].IsServedSpecialItem = true;
										CustomerHandler.instance.customerDetailsForTotal [component.customerID].IsServedSpecialItem = true;
										Global.noOfCookiesServed++;
										int x = customer.GetComponent<CustomerID> ().ID;
										DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
										num2 = item.GetComponent<ProductDetails> ().price;
										num3 = item.GetComponent<ProductDetails> ().XP;
										CustomerHandler.instance.customerDetails [x].BillAmount = CustomerHandler.instance.customerDetails [x].BillAmount + num2;
										CustomerHandler.instance.customerDetailsForTotal [x].BillAmount = CustomerHandler.instance.customerDetailsForTotal [x].BillAmount + num2;
										CustomerHandler.instance.customerDetails [x].XP = CustomerHandler.instance.customerDetails [x].XP + num3;
										CustomerHandler.instance.customerDetailsForTotal [x].XP = CustomerHandler.instance.customerDetailsForTotal [x].XP + num3;
										wrongDelivery = false;
										SoundManager.instance.PlaySFX (SoundState.SFX_SELECT_APPETIZER);
										// DestroySpecialItem is used instead of destroying the
										// bubble. NumberOfItemOrdered is not changed, so the
										// served-item summary does not count cookies.
										component.DestroySpecialItem ();
										
										
										Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered;
							            Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[x].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[x].NumberOfItemOrdered);
							            Global.orderedItemsList = CustomerHandler.instance.customerDetails[x].ItemName;
							            Global.itemServed = "cookies";
								}
				                // This cleanup runs whether or not the order check above passed.
				                // The dragged cookie is cleared and matched is set either way.
				                item.gameObject.SetActive(true);
					            ResetCustomerOrderScale ();
						        for (int k = 0; k < item.childCount; k++)
							   {
								Destroy (item.GetChild (k).gameObject);
							   }
								isItemSelected = false;
								if (itemSelected != null)
								{
									itemSelected.SetActive(false);
									// The cookie's parent SpecialItem2 is reset and the copy's
									// sprite is re-enabled, while the copy itself is hidden.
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
								// served is not set here, so the loop can go on to other bubbles.
								matched = true;
							}
							break;
					}
				}
			}
			}
			
		}
		// After any match, every customer in scaleCustomers is put back to its original X and Y
		// scale with Z set to 1, and customerScaledObj is cleared.
		if (matched)
		{                                 
			for (int i = 0; i < scaleCustomers.Length; i++)
					   {
			   			scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1.0f);
			   			   customerScaledObj = null;
					   }
		ResetCustomerOrderScale ();
		}
	}
}
