/*
 * Settles a delivery when the player drops an item on a customer. CheckProduct scans that
 * customer's order children for one whose ProductDetails ID equals the item's ID, and on the first
 * hit it credits bill and XP to the customer's records in CustomerHandler, raises static counters
 * in Global, CustomQuestManager and DailyQuestManager, and removes the order child. Two records
 * per customer are kept side by side: customerDetails is counted down as items are served, while
 * customerDetailsForTotal is only read here for the full order count and the full waiting time.
 * When the last ordered item is served, the customer is marked served, a tip is decided, and the
 * customer either walks to a random exit or stays for a special item. The manager's selection
 * state (isItemSelected, itemSelected, selectedObject, scaleX, scaleY, doScale, matched) is
 * cleared after each match so that the next pick starts fresh.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class AsianKitchenManager : MonoBehaviour {

    /// <summary>
    /// Takes the customer's root transform and the delivered item's transform. An item with a
    /// ProductManager is a prepared dish and can match any order ID. An item with only
    /// ProductDetails is checked against 213, 214 or 215, and each of these has its own reset path.
    /// A delivery that matches no order child changes nothing in the records, but the scale reset
    /// at the end still runs whenever the matched field is already true.
    /// </summary>
    void CheckProduct(Transform customer, Transform item)
    {
        // The first customerDefaultChildCount children belong to the customer itself, and only
        // children past that index are order entries. A customer with no extra children skips the
        // whole search.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // This walks the order children from the last one down to the first order slot.
            // Unity's Destroy is deferred to the end of the frame, so childCount and the indices
            // stay stable while the loop runs. The loop stops after the first match, so one
            // delivered item serves only one order child.
            bool itemMatched = false;
            // The condition i > customerDefaultChildCount - 1 is the same as i >=
            // customerDefaultChildCount, so the lowest order slot is still checked and the
            // customer's own children never are.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1 && !itemMatched; i--)
            {
                // Each order child must carry a ProductDetails component. Its ID is the product
                // that this slot asks for, and every branch below compares against it.
                int customerOrdered = customer.GetChild(i).GetComponent<ProductDetails>().ID;

                // These reset to zero for each order child, so a customer who is not completed by
                // this delivery adds a tipAmount of zero everywhere it is used.
                int billAmount = 0;
                int XP = 0;
                int tipAmount = 0;

                // A ProductManager marks an item built at a cooking station. This branch reads its
                // productID, productPrice and XP, while the other branch reads price and XP from
                // ProductDetails.
                if (item.GetComponent<ProductManager>())
                {
                    // On a mismatch nothing runs and the loop moves down to the next order child.
                    // A dish can therefore satisfy whichever pending slot asks for its ID, not
                    // just the last one.
                    if (item.GetComponent<ProductManager>().productID == customerOrdered)
                    {
                        // The dishes quest event fires once per matching dish, before any other
                        // bookkeeping, whether or not this dish completes the customer's order.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes);

                        // Each listed ID clears the plate that the item sits on, which is found
                        // through item.parent, so that parent must hold a PlateDetails. A
                        // ProductManager item whose ID falls outside 189 to 212 leaves its plate
                        // as it is.
                        switch (customerOrdered)
                        {
                            case 189: //"Grilled Tofu":
                            case 190: //"Sichuan Peanuts":
                            case 191: //"Wrapped Rice": 
                            case 192: //"Shrimp Rolls":
                            case 193: //"Skewers":
                            case 194: //"Three-Cup Tofu":
                            case 195: //"Fish Sticks":
                            case 196: //"Fish balls":
                            case 197: //"Fish Fillet":
                            case 198: //"Spicy Pork":
                            case 199: //"Szechuan Soup":
                            case 200: //"Pepper Chicken":
                            case 201: //"Mapo Tofu":
                            case 202: //"Bonito Tofu":
                            case 203: //"Silken Tofu":
                            case 204: //"Fish Stew":
                            case 205: //"Jade Eels":
                            case 206: //"Fish Head Soup":
                            case 207: //"Fish in Sauce":
                            case 208: //"Braised Beef":
                            case 209: //"Jade Chicken":
                            case 210: //"Tofu Dish":
                            case 211: //"Crucian Fish":
                            case 212: //"Crab Stew":
                                item.parent.GetComponent<PlateDetails>().ResetPlate();
                                break;
                        }

                        // Counts tofu-group dishes in a burst window. The timer is scheduled only
                        // while the counter is zero, so a run of quick deliveries shares one
                        // pending Invoke and each one adds one. CheckNoOfTofuServedIn7Seconds is
                        // invoked by its string name, so renaming that method would stop this
                        // timer without a compile error.
                        switch (customerOrdered)
                        {
                            case 189: // Grilled Tofu
                            case 192: // Shrimp Rolls
                            case 193: // Shish
                            case 194: // 3CT
                            case 201: // MPT
                            case 202: // BnT
                            case 203: // ST
                            case 210: // ToT
                                if (Global.noOfTofuServedIn7Seconds == 0)
                                {
                                    Invoke("CheckNoOfTofuServedIn7Seconds", 7);
                                }
                                Global.noOfTofuServedIn7Seconds++;
                                break; // Tofu dishes
                        }

                        // The fish group and the soy-gravy group overlap. An ID such as 204 or 211
                        // raises both NoOfAsianFishServed and NoOfAsianSoyGravyServed on the same
                        // delivery.
                        switch (customerOrdered)
                        {
                            case 204: //"fish stew":
                            case 205: //"jade_eels":
                            case 206: //"fish_head_soup":
                            case 211: //"crucian_fish":
                            case 195: //"fish_sticks":
                            case 196: //"fish_balls":
                            case 197: //"fish_fillet":
                            case 190: //"sichuan_peanut":
                                Global.NoOfAsianFishServed++;
                                break;
                        }

                        // The cases for 195 and 196 only break, so those two fish IDs add nothing
                        // to the gravy count.
                        switch (customerOrdered)
                        {
                            case 200: //"pepper_chicken":
                            case 201: //"mapo_tofu":
                            case 203: //"silken_tofu":
                            case 204: //"fish_stew":
                            case 206: //"fish_head_soup":
                            case 207: //"fish_sauce":
                            case 209: //"jade_chicken":
                            case 210: //"tofu_dish":
                            case 211: //"crucian_fish":
                            case 212: //"crab_stew":
                            case 194: //"three_cup_tofu":
                            case 197: //"fish_fillet":
                                Global.NoOfAsianSoyGravyServed++;
                                break; // Soyu platter
                            case 195: //"fish_sticks":
                                break; // fish stick for deep frying
                            case 196: //"fish_balls":
                                break; // fish balls for deep frying
                        }

                        // Incremented for every matched ProductManager dish, including IDs that
                        // belong to none of the groups above.
                        Global.NoOfMainDishesServedInAsianStreat++;

                        // CustomerID.ID is the index into both customerDetails and
                        // customerDetailsForTotal. Every record read and write in this branch uses
                        // this one index.
                        int tempCustomerID = customer.GetComponent<CustomerID>().ID;

                        // Update In Daily Quest
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                        // Bill and XP are added to both records, so both hold the same running
                        // sums for money and XP. Only the live record has its item count reduced.
                        billAmount = item.GetComponent<ProductManager>().productPrice;
                        XP = item.GetComponent<ProductManager>().XP;
                        CustomerHandler.instance.customerDetails[tempCustomerID].BillAmount += billAmount;
                        CustomerHandler.instance.customerDetails[tempCustomerID].XP += XP;
                        CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].BillAmount += billAmount;
                        CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].XP += XP;

                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);

                        // Reads the remaining item count from the live record. If it is already
                        // zero on entry, the block below is skipped and the count stays zero, so
                        // the customer is still handled as fully served.
                        int numberOfItemOrderedForThisCustomer = CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered;

                        if (numberOfItemOrderedForThisCustomer > 0)
                        {
                            // Removes only the first ItemID entry equal to the ordered ID, so an
                            // order with two of the same dish needs two deliveries. The loop
                            // indexes ItemID up to NumberOfItemOrdered minus one, so the list must
                            // hold at least that many entries until a match is found. The count
                            // drops by one even if no entry matched.
                            for (int j = 0; j < numberOfItemOrderedForThisCustomer; j++)
                            {
                                if (CustomerHandler.instance.customerDetails[tempCustomerID].ItemID[j] == customerOrdered)
                                {
                                    CustomerHandler.instance.customerDetails[tempCustomerID].ItemID.RemoveAt(j);
                                    break;
                                }
                            }

                            numberOfItemOrderedForThisCustomer--;

                            // Each served item gives the customer extra patience, looked up by how
                            // many items are still pending. Example: with 3 ordered and one
                            // served, 2 remain, so WaitingTime grows by increaseWaitingTime[2].
                            // The array must be longer than the largest remaining count.
                            if (numberOfItemOrderedForThisCustomer != 0)
                            {
                                CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime += increaseWaitingTime[numberOfItemOrderedForThisCustomer];

                                // MoveCustomer.increaseBy receives the same bonus scaled by that
                                // component's decreamentAmount. The customer's own countdown on
                                // the component is raised alongside the record.
                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrderedForThisCustomer] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                // Caps the live WaitingTime at the total record's WaitingTime.
                                // Example: total 40, live 35 and a bonus of 10 give 45, which is
                                // clamped back to 40.
                                if (CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime)
                                {
                                    CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime;
                                }
                            }

                            // The reduced count is written back only inside this block. When the
                            // count was zero on entry, the record keeps its value.
                            CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered = numberOfItemOrderedForThisCustomer;
                        }

                        // Everything in this block runs on the delivery that empties the order, so
                        // its counters count customers rather than items.
                        if (numberOfItemOrderedForThisCustomer == 0)
                        {
                            Global.totalNoOfCustomersServed++;
                            Global.NoOfCustomersServedInAsiaStreat++;

                            // Quest counters move only when all four hold: the player is eligible,
                            // MenuSystem reports a connection, the stored levelCompletedForQuest
                            // is at least 6, and the onboarding flag is set.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                && Global.IsQuestActivatedOnBoardingDone)
                            {
                                CustomQuestManager.totalCustServed++;

                                // The InLoc counter rises only when the quest location chosen by
                                // specificQuestLocationIndex equals the current cityID.
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                {
                                    CustomQuestManager.totalCustServedInLoc++;
                                }

                                // The order size is read from the total record, because the live
                                // count is zero by now. A two-item order qualifies and a
                                // single-item order does not. This location test compares against
                                // the literal 5 rather than cityID.
                                if (CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered >= 2)
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                    {
                                        CustomQuestManager.served2orMoreOrderInLoc++;
                                    }
                                    CustomQuestManager.served2orMoreOrder++;
                                }
                            }
                            // All three serve achievements are checked on every completed
                            // customer. CheckGPAchievement decides whether each one's threshold
                            // has been reached.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            // The tip is a flat 4 when more than half of the full waiting time is
                            // still left. Example: total 40 and live 25 give 40 / 2 = 20 < 25, so
                            // the tip is 4. With live 15 the test fails and tipAmount stays 0.
                            if ((CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime / 2) < CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime)
                            {
                                int tempTip = 4;
                                tipAmount = tempTip;

                                Global.noOfCustomersGaveTipInALevel++;

                                // Compares the level's tipping count with the number of entries in
                                // customerDetails. Once the count reaches that size, every later
                                // tipping customer sets the flag again and calls CheckMissions
                                // again.
                                if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                {
                                    Global.isCollectTipFromEveryCustomerInAsian = true;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }

                            // Both records are flagged as served, so a check against either list
                            // sees this customer as done.
                            CustomerHandler.instance.customerDetails[tempCustomerID].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].IsServed = true;

                            // The quick-serve test uses the gap between the full and the remaining
                            // wait, and a gap of 3.0 or less counts. Example: total 40 and live 38
                            // give a gap of 2, which is counted. The patience bonuses added
                            // earlier shrink this gap.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                && (CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime <= 3.0f))
                            {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                {
                                    CustomQuestManager.servedWithin3SecInLoc++;
                                }
                                CustomQuestManager.servedWithin3Sec++;
                            }

                            // The tip is stored on both records and added to the level and
                            // lifetime totals. A tip of zero still counts the customer in
                            // noOfCustomersServedInCurrentLevel.
                            CustomerHandler.instance.customerDetails[tempCustomerID].TipAmount = tipAmount;

                            CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].TipAmount = tipAmount;
                            Global.tipEarnedInCurrentLevel += tipAmount;
                            Global.noOfCustomersServedInCurrentLevel++;
                            Global.totalTipsEarned += tipAmount;

                            // The tipping quest counters and noOfCustomerWhoPayedTipInALevel rise
                            // only when a tip of 4 was given, under the same four quest conditions
                            // used above.
                            if (tipAmount > 0)
                            {
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                    && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                    && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.noOfCustGaveTips++;

                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    {
                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                    }
                                }
                                Global.noOfCustomerWhoPayedTipInALevel++;
                            }
                            // Added for every completed customer, so a customer who left no tip
                            // adds zero.
                            Global.totalTipRecievedInALevel += tipAmount;

                            // Only billAmount from this last delivery is added to this total.
                            // Earlier items of the same order were billed to the records but not
                            // here.
                            Global.totalNoOfCoinsEarnedFromServingPasta += billAmount;

                            // The tip and coin achievements are checked after the tip totals above
                            // have been updated.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                            // Update In Daily Quest
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                            // The MoveCustomer on the customer root holds the animator, the voice
                            // clips and the exit targets used for the rest of this block.
                            MoveCustomer tempMoveCustomer = customer.GetComponent<MoveCustomer>();

                            // Roughly half of the completed customers speak. Voice 4 plays when
                            // animator layer 0 is in the Normal or NoExpression state, and voice 5
                            // plays in any other state, so customerVoices needs at least six
                            // entries.
                            if (GameManager.instance.RandomBoolean())
                            {
                                if (tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal")
                                    || tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                {
                                    SoundManager.instance.PlayCustomerVoice(tempMoveCustomer.customerVoices[4]);
                                }
                                else
                                {
                                    SoundManager.instance.PlayCustomerVoice(tempMoveCustomer.customerVoices[5]);
                                }
                            }

                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6)
                            {
                                // A customer still in the Angry or Furious state when the order
                                // completes counts toward the angry-customer quests. Here both the
                                // InLoc counter at location 5 and the overall counter rise.
                                if (tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry")
                                    || tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                    {
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    }
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }

                            // Clears the manager's wrong-delivery flag once a customer has been
                            // fully served.
                            wrongDelivery = false;

                            // A customer with a special-item list stays in place. Only the first
                            // entry is read: if it is not yet ordered, and it is either not timed
                            // out or not served, ID 215 makes the customer produce the pudding. A
                            // customer without the list leaves at once.
                            if (tempMoveCustomer.customerOrderedSpecialItem != null)
                            {
                                SpecialItemDetail tempSpecialItemDetails = tempMoveCustomer.customerOrderedSpecialItem[0];

                                if (!tempSpecialItemDetails.IsTimeOver || !tempSpecialItemDetails.IsServed)
                                {
                                    if (!tempSpecialItemDetails.IsOrdered)
                                    {
                                        switch (tempSpecialItemDetails.ItemId)
                                        {
                                            case 215: // instantiate sepcial item in custoemr hand
                                                tempMoveCustomer.InstantiatePudding();
                                                break;
                                        }
                                    }
                                }

                                // The glasses counter rises in both branches, whether the customer
                                // stays for a special item or walks away.
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                            }
                            else
                            {
                                // Random.Range with int arguments excludes the upper bound, so n
                                // is 0 or 1. It picks one of two exit points, so
                                // customerGoingTarget needs at least two entries.
                                int n = UnityEngine.Random.Range(0, 2);
                                tempMoveCustomer.isGoing = true;

                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }

                                // Puts every sprite of this customer's look back on its default
                                // sorting layer from Global.defaultCharacterLayer. Both arrays are
                                // indexed by customerNumber.
                                for (int k = 0; k < GameManager.instance.customerSpriteHandler[tempMoveCustomer.customerNumber].sprites.Length; k++)
                                {
                                    GameManager.instance.customerSpriteHandler[tempMoveCustomer.customerNumber].sprites[k].sortingLayerName =
                                        Global.defaultCharacterLayer[tempMoveCustomer.customerNumber];
                                }
                                tempMoveCustomer.target = tempMoveCustomer.customerGoingTarget[n];
                            }

                            // Called after this customer's bill, tip and served flags are set, so
                            // the check sees this customer as finished.
                            CheckAllCoinsCollected();

                            // Uses the same gap as the quick-serve test, full wait minus remaining
                            // wait. Example: total 40 and live 25 store 15, and the tip is stored
                            // beside it.
                            Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime 
                                - CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime;
                            Global.tipAmount = tipAmount;
                        }

                        // Runs on every matching dish, not only on completion. totalItemsServed is
                        // the full count minus the live count; with 3 ordered and 1 left it is 2.
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered;
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[tempCustomerID].ItemName;

                        // The dish object is kept and reactivated, and its children are hidden
                        // rather than destroyed so the holder can be reused. The ProductDetails
                        // branches destroy the children instead.
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();
                        for (int j = 0; j < item.childCount; j++)
                        {
                            item.GetChild(j).gameObject.SetActive(false);
                        }

                        // Removes the order child that was just matched, so that slot no longer
                        // counts as pending from the next frame on.
                        Destroy(customer.GetChild(i).transform.gameObject);

                        // Clears the drag state. The picked object gets back its saved scaleX and
                        // scaleY before it is destroyed. The saved values then go to zero so the
                        // next selection records fresh ones, and doScale is turned back on.
                        isItemSelected = false;
                        if (selectedObject != null)
                        {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        // matched is the field read at the end of the method. itemMatched stops
                        // the loop after this order child.
                        matched = true;
                        itemMatched = true;

                        // Reset comes last because productPrice and XP were read from this
                        // ProductManager earlier in the branch.
                        item.GetComponent<ProductManager>().Reset();
                    }
                }
                else if (item.GetComponent<ProductDetails>())
                {
                    // Items without a ProductManager are routed by what this slot ordered, and
                    // each case also checks the item's own ID. A mismatched item leaves this slot
                    // alone and the loop tries the next lower one.
                    switch (customerOrdered)
                    {
                        case 213: // Green Tea
                            if (item.GetComponent<ProductDetails>().ID == 213)
                            {
						        // Green tea raises the beverages quest event, not the dishes event
						        // that the other branches use.
						        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages);

                                // Uses the same record index as the dish branch. Bill and XP here
                                // come from ProductDetails price and XP, added to both records.
                                int tempCustomerID = customer.GetComponent<CustomerID>().ID;

                                // For Daily Quest Update
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                                billAmount = item.GetComponent<ProductDetails>().price;
                                XP = item.GetComponent<ProductDetails>().XP;
                                CustomerHandler.instance.customerDetails[tempCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetails[tempCustomerID].XP += XP;
                                CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].XP += XP;

                                // The drinks counters rise for every matching tea, completed order
                                // or not. The quest copies need the four usual conditions, and the
                                // InLoc copy also needs the location to match cityID.
                                Global.totalNoOfDrinksServed++;

                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() 
                                    && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                    && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.totalDrinksServed++;

                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    {
                                        CustomQuestManager.totalDrinksServedInLoc++;
                                    }
                                }

                                // Follows the same single-timer pattern as the tofu counter, with
                                // an 8-second window. CheckNoOfGreenTeaServedIn8Seconds is invoked
                                // by its name.
                                if (Global.noOfGreenTeaServedIn8Seconds == 0)
                                {
                                    Invoke("CheckNoOfGreenTeaServedIn8Seconds", 8);
                                }
                                Global.noOfGreenTeaServedIn8Seconds++;

                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);

                                // Counts down the same way as the dish branch, matching the
                                // literal 213. The first ItemID entry is removed, the count drops
                                // by one, and the patience bonus is added and capped at the total.
                                int numberOfItemOrderedForThisCustomer = CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered;

                                if (numberOfItemOrderedForThisCustomer > 0)
                                {
                                    for (int j = 0; j < numberOfItemOrderedForThisCustomer; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[tempCustomerID].ItemID[j] == 213)
                                        {
                                            CustomerHandler.instance.customerDetails[tempCustomerID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    numberOfItemOrderedForThisCustomer--;

                                    if (numberOfItemOrderedForThisCustomer != 0)
                                    {
                                        CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime += increaseWaitingTime[numberOfItemOrderedForThisCustomer];

                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrderedForThisCustomer] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                        if (CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered = numberOfItemOrderedForThisCustomer;
                                }

                                // Mirrors the dish branch's completion block. It adds nothing to
                                // the coin total, and its quick-serve and angry checks also
                                // require the onboarding flag.
                                if (numberOfItemOrderedForThisCustomer == 0)
                                {
                                    Global.totalNoOfCustomersServed++;
                                    Global.NoOfCustomersServedInAsiaStreat++;

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                        && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                        && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        CustomQuestManager.totalCustServed++;

                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        {
                                            CustomQuestManager.totalCustServedInLoc++;
                                        }

                                        if (CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered >= 2)
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                            {
                                                CustomQuestManager.served2orMoreOrderInLoc++;
                                            }
                                            CustomQuestManager.served2orMoreOrder++;
                                        }
                                    }
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // Uses the same tip rule as the dish branch: 4 when the live
                                    // WaitingTime is still above half the total, otherwise 0.
                                    if ((CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime / 2) < CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime)
                                    {
                                        int tempTip = 4;
                                        tipAmount = tempTip;

                                        Global.noOfCustomersGaveTipInALevel++;

                                        // Uses the same all-tipped test against
                                        // customerDetails.Count. After the threshold, each further
                                        // tipping customer reruns CheckMissions.
                                        if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                        {
                                            Global.isCollectTipFromEveryCustomerInAsian = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[tempCustomerID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[tempCustomerID].TipAmount = tipAmount;

                                    // The quick-serve test is again the full wait minus the live
                                    // wait, at 3.0 or less. Example: total 30 and live 28 count as
                                    // served quickly.
                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                        && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                        && Global.IsQuestActivatedOnBoardingDone
                                        && (CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime <= 3.0f))
                                    {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                        {
                                            CustomQuestManager.servedWithin3SecInLoc++;
                                        }
                                        CustomQuestManager.servedWithin3Sec++;
                                    }

                                    CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].TipAmount = tipAmount;
                                    Global.tipEarnedInCurrentLevel += tipAmount;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tipAmount;

                                    if (tipAmount > 0)
                                    {
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                            && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                            && Global.IsQuestActivatedOnBoardingDone)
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

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                                    // Update In Daily Quest
                                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect,e_QUEST_SUB_TYPE.None, tipAmount);


                                    MoveCustomer tempMoveCustomer = customer.GetComponent<MoveCustomer>();

                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal")
                                            || tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            SoundManager.instance.PlayCustomerVoice(tempMoveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            SoundManager.instance.PlayCustomerVoice(tempMoveCustomer.customerVoices[5]);
                                        }
                                    }

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                        && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                        && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        // In this branch an angry or furious customer raises only
                                        // the InLoc counter at location 5, and only the overall
                                        // counter anywhere else.
                                        if (tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry")
                                            || tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                            {
                                                CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                            }
                                            else
                                            {
                                                CustomQuestManager.totalNoOfAngryCustServed++;
                                            }
                                        }
                                    }

                                    wrongDelivery = false;

                                    // Decides whether the customer stays or leaves, as in the dish
                                    // branch: a special-item list keeps the customer, and its
                                    // absence sends them to one of two exits.
                                    if (tempMoveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        SpecialItemDetail tempSpecialItemDetails = tempMoveCustomer.customerOrderedSpecialItem[0];

                                        if (!tempSpecialItemDetails.IsTimeOver || !tempSpecialItemDetails.IsServed)
                                        {
                                            if (!tempSpecialItemDetails.IsOrdered)
                                            {
                                                switch (tempSpecialItemDetails.ItemId)
                                                {
                                                    case 215: // instantiate sepcial item in custoemr hand
                                                        tempMoveCustomer.InstantiatePudding();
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
                                        // n is 0 or 1 because the int upper bound is exclusive. It
                                        // indexes the two exit targets assigned a few lines below.
                                        int n = UnityEngine.Random.Range(0, 2);
                                        tempMoveCustomer.isGoing = true;

                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }

                                        for (int k = 0; k < GameManager.instance.customerSpriteHandler[tempMoveCustomer.customerNumber].sprites.Length; k++)
                                        {
                                            GameManager.instance.customerSpriteHandler[tempMoveCustomer.customerNumber].sprites[k].sortingLayerName =
                                                Global.defaultCharacterLayer[tempMoveCustomer.customerNumber];
                                        }

                                        tempMoveCustomer.target = tempMoveCustomer.customerGoingTarget[n];
                                    }

                                    CheckAllCoinsCollected();

                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime
                                        - CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime;
                                    Global.tipAmount = tipAmount;
                                }

                                // The delivery summary in Global is written on every matching tea.
                                // itemServed is set to a fixed label, which the dish branch does
                                // not set.
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[tempCustomerID].ItemName;
                                Global.itemServed = "green_tea";

                                // Here the item's children are destroyed rather than hidden.
                                // Destroy is deferred, so childCount stays fixed during this loop.
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int j = 0; j < item.childCount; j++)
                                {
                                    Destroy(item.GetChild(j).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                // itemSelected is the picked dispenser object. The BeverageManager
                                // two parents up resets that dispenser by its BeverageDispenser
                                // ID, then the object is shown again with its sprite on and the
                                // reference is dropped.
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
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;
                                }

                                matched = true;
                                itemMatched = true;
                            }
                            break; // Beverages

                        // 214 follows the beverage path's structure but raises the dishes quest
                        // event and the dumpling counter, and it plays its own delivery sound.
                        case 214:
                            if (item.GetComponent<ProductDetails>().ID == 214)
                            {
		
						        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes);

                                int tempCustomerID = customer.GetComponent<CustomerID>().ID;

                                // For Quest Update
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                                billAmount = item.GetComponent<ProductDetails>().price;
                                XP = item.GetComponent<ProductDetails>().XP;
                                CustomerHandler.instance.customerDetails[tempCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetails[tempCustomerID].XP += XP;
                                CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].XP += XP;

                                // Incremented on every matching delivery, even when the customer
                                // still has items left.
                                Global.NoOfDumplingDishesServed++;

                                SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_DUMPLING_VESSEL_PICK);

                                // Counts down as in the other branches, removing the first ItemID
                                // entry equal to the literal 214.
                                int numberOfItemOrderedForThisCustomer = CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered;

                                if (numberOfItemOrderedForThisCustomer > 0)
                                {
                                    for (int j = 0; j < numberOfItemOrderedForThisCustomer; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[tempCustomerID].ItemID[j] == 214)
                                        {
                                            CustomerHandler.instance.customerDetails[tempCustomerID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    numberOfItemOrderedForThisCustomer--;

                                    if (numberOfItemOrderedForThisCustomer != 0)
                                    {
                                        CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime += increaseWaitingTime[numberOfItemOrderedForThisCustomer];

                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrderedForThisCustomer] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                        if (CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered = numberOfItemOrderedForThisCustomer;
                                }

                                if (numberOfItemOrderedForThisCustomer == 0)
                                {
                                    Global.totalNoOfCustomersServed++;
                                    Global.NoOfCustomersServedInAsiaStreat++;

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                        && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                        && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        CustomQuestManager.totalCustServed++;

                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        {
                                            CustomQuestManager.totalCustServedInLoc++;
                                        }

                                        // For two-or-more orders in this branch, location 5 raises
                                        // only the InLoc counter and any other location raises
                                        // only the overall counter.
                                        if (CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered >= 2)
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                            {
                                                CustomQuestManager.served2orMoreOrderInLoc++;
                                            }
                                            else
                                            {
                                                CustomQuestManager.served2orMoreOrder++;
                                            }
                                        }
                                    }
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // Uses the same tip rule: a flat 4 when the remaining wait is
                                    // still more than half of the full wait.
                                    if ((CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime / 2) < CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime)
                                    {
                                        int tempTip = 4;
                                        tipAmount = tempTip;

                                        Global.noOfCustomersGaveTipInALevel++;

                                        if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                        {
                                            Global.isCollectTipFromEveryCustomerInAsian = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[tempCustomerID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[tempCustomerID].TipAmount = tipAmount;
                                    CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].TipAmount = tipAmount;
                                    Global.tipEarnedInCurrentLevel += tipAmount;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tipAmount;

                                    if (tipAmount > 0)
                                    {
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                            && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                                && Global.IsQuestActivatedOnBoardingDone)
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

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                                    // Update In Daily Quest
                                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                                    MoveCustomer tempMoveCustomer = customer.GetComponent<MoveCustomer>();

                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal")
                                            || tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            SoundManager.instance.PlayCustomerVoice(tempMoveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            SoundManager.instance.PlayCustomerVoice(tempMoveCustomer.customerVoices[5]);
                                        }
                                    }

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection()
                                        && PlayerPrefs.GetInt("levelCompletedForQuest") >= 6
                                        && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        if (tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry")
                                            || tempMoveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                        {
                                            // Here an angry or furious customer raises the InLoc
                                            // counter at location 5 and the overall counter in
                                            // every case.
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 5)
                                            {
                                                CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                            }

                                            CustomQuestManager.totalNoOfAngryCustServed++;
                                        }
                                    }

                                    wrongDelivery = false;

                                    // Same stay-or-leave split: a special-item list keeps the
                                    // customer and may trigger the pudding, otherwise one of two
                                    // exits is chosen.
                                    if (tempMoveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        SpecialItemDetail tempSpecialItemDetails = tempMoveCustomer.customerOrderedSpecialItem[0];

                                        if (!tempSpecialItemDetails.IsTimeOver || !tempSpecialItemDetails.IsServed)
                                        {
                                            if (!tempSpecialItemDetails.IsOrdered)
                                            {
                                                switch (tempSpecialItemDetails.ItemId)
                                                {
                                                    case 215: // instantiate sepcial item in custoemr hand
                                                        tempMoveCustomer.InstantiatePudding();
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
                                        int n = UnityEngine.Random.Range(0, 2);
                                        tempMoveCustomer.isGoing = true;

                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }

                                        for (int k = 0; k < GameManager.instance.customerSpriteHandler[tempMoveCustomer.customerNumber].sprites.Length; k++)
                                        {
                                            GameManager.instance.customerSpriteHandler[tempMoveCustomer.customerNumber].sprites[k].sortingLayerName =
                                                Global.defaultCharacterLayer[tempMoveCustomer.customerNumber];
                                        }
                                        tempMoveCustomer.target = tempMoveCustomer.customerGoingTarget[n];
                                    }

                                    CheckAllCoinsCollected();

                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].WaitingTime
                                        - CustomerHandler.instance.customerDetails[tempCustomerID].WaitingTime;
                                    Global.tipAmount = tipAmount;
                                }

                                // The summary is written for every matching delivery, with
                                // itemServed set to its own fixed label.
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[tempCustomerID].ItemName;
                                Global.itemServed = "dumpling";

                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int j = 0; j < item.childCount; j++)
                                {
                                    Destroy(item.GetChild(j).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;
                                // Resets the dumpling source. itemSelected is hidden, the
                                // PotatoWedgesManager on its grandparent is reset, and the sprite
                                // on its direct parent is turned back on.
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
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;
                                }

                                matched = true;
                                itemMatched = true;

                                // Called a second time after the selection has been cleared, in
                                // addition to the call made before the children are destroyed.
                                ResetCustomerOrderScale();
                            }
                            break; // Dishes

                        // The pudding is a special item. This branch never touches
                        // NumberOfItemOrdered or ItemID, so a pudding never completes or shortens
                        // the main order.
                        case 215: // Pudding
                            if (item.GetComponent<ProductDetails>().ID == 215)
                            {
                                // The quest event and the analytics event fire on any pudding
                                // given to a slot that asks for 215, before the eligibility check
                                // below.
                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems);
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);

                                MoveCustomer tempMoveCustomer = customer.GetComponent<MoveCustomer>();
                                // Credit is given only when the first special-item entry exists,
                                // was ordered, and has not timed out. Otherwise nothing is
                                // credited, but the item is still consumed further down.
                                if (tempMoveCustomer.customerOrderedSpecialItem != null && tempMoveCustomer.customerOrderedSpecialItem[0].IsOrdered == true
                                    && tempMoveCustomer.customerOrderedSpecialItem[0].IsTimeOver == false)
                                {
                                    // The served flags are set on the MoveCustomer entry and on
                                    // both records, indexed by MoveCustomer.customerID. The bill
                                    // lines below index by CustomerID.ID instead.
                                    tempMoveCustomer.customerOrderedSpecialItem[0].IsServed = true;
                                    CustomerHandler.instance.customerDetails[tempMoveCustomer.customerID].IsServedSpecialItem = true;
                                    CustomerHandler.instance.customerDetailsForTotal[tempMoveCustomer.customerID].IsServedSpecialItem = true;

                                    // Uses a 2-second burst window with the same start-when-zero
                                    // pattern. CheckNoOfPuddingServedIn2Seconds is invoked by its
                                    // name.
                                    if (Global.noOfPuddingServedIn2Seconds == 0)
                                    {
                                        Invoke("CheckNoOfPuddingServedIn2Seconds", 2);
                                    }
                                    Global.noOfPuddingServedIn2Seconds++;

                                    Global.NoOfAsianPuddingServed++;

                                    int tempCustomerID = customer.GetComponent<CustomerID>().ID;
                                    DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                                    // Price and XP from ProductDetails go into both records, just
                                    // as for a regular item.
                                    billAmount = item.GetComponent<ProductDetails>().price;
                                    XP = item.GetComponent<ProductDetails>().XP;
                                    CustomerHandler.instance.customerDetails[tempCustomerID].BillAmount += billAmount;
                                    CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].BillAmount += billAmount;
                                    CustomerHandler.instance.customerDetails[tempCustomerID].XP += XP;
                                    CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].XP += XP;
                                    wrongDelivery = false;

                                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                    // DestroySpecialItem on MoveCustomer removes the customer's
                                    // special-item display. The order child at index i is not
                                    // destroyed in this branch.
                                    tempMoveCustomer.DestroySpecialItem();

                                    Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered;
                                    Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[tempCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[tempCustomerID].NumberOfItemOrdered;
                                    Global.orderedItemsList = CustomerHandler.instance.customerDetails[tempCustomerID].ItemName;
                                    Global.itemServed = "pudding";

                                }

                                // Runs even when the credit test failed: the held item is
                                // consumed, the selection is cleared, and matched is set.
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int j = 0; j < item.childCount; j++)
                                {
                                    Destroy(item.GetChild(j).gameObject);
                                }

                                isItemSelected = false;
                                if (itemSelected != null)
                                {
                                    itemSelected.SetActive(false);
                                    // The pudding source is reset through the SpecialItem2 on
                                    // itemSelected's parent, then itemSelected's own sprite is
                                    // turned back on.
                                    itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;
                                }

                                matched = true;
                                itemMatched = true;
                            }
                            break; // Pudding
                    }
                }
            }
        }
        // Runs whenever the matched field is true, which includes a match made earlier in this
        // call. Every entry in scaleCustomers gets back its original x and y scale with z set to
        // 1, and customerScaledObj is cleared.
        if (matched)
        {
            for (int k = 0; k < scaleCustomers.Length; k++)
            {
                scaleCustomers[k].customerobj.localScale = new Vector3(scaleCustomers[k].originalScaleX, scaleCustomers[k].originalScaleY, 1);
                customerScaledObj = null;
            }
            ResetCustomerOrderScale();
        }
    }
}
