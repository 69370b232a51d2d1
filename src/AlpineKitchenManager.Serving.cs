/*
 * Matches one delivered item against the order children of a customer transform and, on a match,
 * bills that customer and settles their order. Each served item adds its price and XP to two
 * records in CustomerHandler.instance under the customer's ID: customerDetails, whose item count
 * and waiting time shrink as the order is served, and customerDetailsForTotal, which keeps the
 * order's totals. When the last owed item is served, a tip is paid if more than half the waiting
 * time is left, the Global, quest and achievement counters are raised, and the customer either
 * stays for a special item or is sent off. Shared fields such as matched, selectedObject,
 * itemSelected, scaleX and scaleY are reset on each match, and the scales in scaleCustomers are
 * restored after the scan when matched is set.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class AlpineKitchenManager : MonoBehaviour
{
    //Check the product to be placed into the right customer dish and karo if condition through which ap dish be removed from placeholder pate be set as null and free to use to prepare another dish.
    private void CheckProduct(Transform customer, Transform item)
    {
        // Walks the customer's children from the last one down to index customerDefaultChildCount,
        // so only the order children added after the customer's default children are checked; e.g.
        // with 3 default children and 5 in all, i takes 4 and then 3. Each child looked at must
        // carry a ProductDetails, because its ID is read with no null check. The scan goes from
        // the end so a destroyed child never shifts an index that has still to be visited.
        for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
        {
            int dishID = -1;
            // The -1 above is replaced at once; this ID is what the delivered item is compared
            // with and what is later removed from the customer's ItemID list.
            dishID = customer.GetChild(i).GetComponent<ProductDetails>().ID;

            // These start at zero on every pass, so a price or tip from one order child never
            // carries into the next one.
            int tipAmount = 0;
            int tempItemPrice = 0; int tempItemXP = 0;

            // Items with a ProductManager take this branch and are compared by productID. Items
            // without one but with a ProductDetails fall to the else-if below, where the order
            // child's ID picks the case. An item with neither component matches nothing.
            if (item.GetComponent<ProductManager>())
            {
                if (item.GetComponent<ProductManager>().productID == dishID)
                {
                    // Counted as soon as the IDs match, before any billing or order bookkeeping.
                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);

                    // Only the listed IDs feed the served counter and the three-in-five-seconds
                    // check; any other matching plate dish skips this switch and goes straight to
                    // billing.
                    switch (dishID)
                    {
                        case 582:
                        case 583:
                        case 584:
                        case 585:
                        case 586:
                        case 587:
                        case 588:
                        case 589:
                        case 531:
                            Global.NoOfPotSServed += 1;
                            // The first serve in a window schedules CheckServe3PotSIn5Seconds for
                            // five seconds later, and later serves only add to the counter.
                            // Example: serves at 0 s, 2 s and 4 s push the count to 3 on the third
                            // one, which cancels the pending call and runs the check at once
                            // instead.
                            if (currentServePotSIn5Seconds == 0)
                            {
                                Invoke("CheckServe3PotSIn5Seconds", 5);
                            }

                            currentServePotSIn5Seconds++;

                            if (currentServePotSIn5Seconds >= 3)
                            {
                                CancelInvoke("CheckServe3PotSIn5Seconds");
                                CheckServe3PotSIn5Seconds();
                            }
                            break;
                    }

                    // Frees the plate that holds the item, which is the item's parent transform;
                    // that parent must carry a PlateDetails.
                    item.parent.GetComponent<PlateDetails>().ResetPlate();

                    // ID indexes both customer records, and DailyQuestManager is told which
                    // customer was served before the quest events that follow. Price and XP are
                    // added to both records so the live bill and the total bill stay equal.
                    int ID = customer.GetComponent<CustomerID>().ID;
                    DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                    tempItemPrice = item.GetComponent<ProductManager>().productPrice;
                    tempItemXP = item.GetComponent<ProductManager>().XP;

                    CustomerHandler.instance.customerDetails[ID].BillAmount += tempItemPrice;
                    CustomerHandler.instance.customerDetails[ID].XP += tempItemXP;

                    CustomerHandler.instance.customerDetailsForTotal[ID].BillAmount += tempItemPrice;
                    CustomerHandler.instance.customerDetailsForTotal[ID].XP += tempItemXP;

                    // The delivery sound plays on every match, whether or not the order is now
                    // complete.
                    SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);

                    // This is the live count of items the customer is still owed, read before it
                    // is changed.
                    int numberOfItemOrdered = CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered;

                    // While items are owed, the first ItemID entry equal to the dish is removed,
                    // and the count drops by one even if no entry matched. A count already at zero
                    // skips this block and leads straight into the completed-customer path below.
                    if (numberOfItemOrdered > 0)
                    {
                        for (int k = 0; k < numberOfItemOrdered; k++)
                        {
                            if (CustomerHandler.instance.customerDetails[ID].ItemID[k] == dishID)
                            {
                                CustomerHandler.instance.customerDetails[ID].ItemID.RemoveAt(k);
                                break;
                            }
                        }
                        numberOfItemOrdered -= 1;

                        // While items remain, the waiting time gets the bonus from
                        // increaseWaitingTime at the new remaining count, so that array needs an
                        // entry for every count that can occur here. MoveCustomer.increaseBy gets
                        // the same bonus multiplied by its decreamentAmount.
                        if (numberOfItemOrdered != 0)
                        {
                            CustomerHandler.instance.customerDetails[ID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
                            customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                            // The extended waiting time is capped at the total; e.g. total 30, 25
                            // left and a bonus of 10 gives 35, which is cut back to 30.
                            if (CustomerHandler.instance.customerDetails[ID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime)
                            {
                                CustomerHandler.instance.customerDetails[ID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime;
                            }
                        }

                        // Writes the lowered count back to the live record only; the totals record
                        // keeps the original count, which the served-item figures and the
                        // two-or-more quest counter rely on.
                        CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered = numberOfItemOrdered;
                    }

                    // Reached when the last owed item was just served, or when the live count was
                    // already zero on entry.
                    if (numberOfItemOrdered == 0)
                    {
                        Global.totalNoOfCustomersServed++;
                        // Quest counters move only when the player is eligible, online, has at
                        // least 6 stored under levelCompletedForQuest and has finished quest
                        // onboarding. The in-location customer counter also needs the quest
                        // location at specificQuestLocationIndex to equal the current cityID.
                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                        {
                            CustomQuestManager.totalCustServed++;
                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                            {
                                CustomQuestManager.totalCustServedInLoc++;
                            }
                            // Uses the original item count from the totals record, because the
                            // live count is zero at this point. The in-location variant here
                            // compares the quest location with the constant 11 rather than with
                            // cityID.
                            if (CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered >= 2)
                            {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 11)
                                    CustomQuestManager.served2orMoreOrderInLoc++;
                                CustomQuestManager.served2orMoreOrder++;
                            }
                        }

                        // The served total was raised just above, so these checks see the new
                        // value.
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                        // A tip is paid only when more than half the total waiting time is still
                        // left; e.g. total 30 and 20 left: 15 < 20, so the tip is 4, while with 12
                        // left, 15 < 12 fails and the tip stays 0. Plate dishes pay this fixed 4,
                        // while the ready-item branches pay merchandiseTipAmount.
                        if (CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[ID].WaitingTime)
                        {
                            tipAmount = 4;
                            Global.noOfCustomersGaveTipInALevel++;

                            // Once the number of tipping customers in the level reaches the number
                            // of entries in customerDetails, the all-tips flag is set and missions
                            // are checked; every later tipping customer repeats the flag and the
                            // check.
                            if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                            {
                                Global.isCollectTipFromEveryCustomerInAlpine = true;
                                MissionSystemManager.instance.CheckMissions();
                            }
                        }

                        // Both records get the served flag and the same tip, so either one can be
                        // read later for the customer's summary.
                        CustomerHandler.instance.customerDetails[ID].IsServed = true;
                        CustomerHandler.instance.customerDetailsForTotal[ID].IsServed = true;
                        CustomerHandler.instance.customerDetails[ID].TipAmount = tipAmount;
                        CustomerHandler.instance.customerDetailsForTotal[ID].TipAmount = tipAmount;

                        // The tip is added here and to two other totals below even when it is
                        // zero, which leaves them unchanged.
                        Global.tipEarnedInCurrentLevel += tipAmount;

                        Global.noOfCustomersServedInCurrentLevel += 1;

                        // This gate lacks the onboarding flag used by the other quest gates. A
                        // delivery counts as within three when the total waiting time minus what
                        // is left is at most 3; e.g. total 30 with 28 left gives 2, which counts.
                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                        {
                            if ((CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime - CustomerHandler.instance.customerDetails[ID].WaitingTime) <= 3)
                            {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 11)
                                    CustomQuestManager.servedWithin3SecInLoc++;
                                CustomQuestManager.servedWithin3Sec++;
                            }
                        }

                        Global.totalTipsEarned += tipAmount;

                        // A tipping customer moves the quest tip counters under the full quest
                        // gate, the in-location one only when the quest location equals cityID;
                        // the per-level payer count moves whether or not the gate passes.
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
                        // Only the plate branch adds the dish price to
                        // totalNoOfCoinsEarnedFromServingPasta; the ready-item branches add
                        // nothing to it.
                        Global.totalNoOfCoinsEarnedFromServingPasta += tempItemPrice;

                        // These run after the tip totals are raised, so the checks see the updated
                        // amounts.
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                        // Reports the tip amount to the daily quests, which is zero when no tip
                        // was earned.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                        MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                        // When RandomBoolean returns true a voice plays: index 4 if the animator's
                        // base layer is in the Normal or NoExpression state, index 5 for any other
                        // state, so customerVoices needs at least six entries.
                        if (GameManager.instance.RandomBoolean())
                        {
                            if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                            else
                                SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                        }

                        // Reads the same animator state as the voice choice to count customers
                        // served while Angry or Furious, under the gate without the onboarding
                        // flag; the in-location counter is again tied to the constant 11.
                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                        {
                            if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                            {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 11)
                                    CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                CustomQuestManager.totalNoOfAngryCustServed++;
                            }
                        }

                        // The matched delivery clears the wrong-delivery flag before the
                        // customer's next step is chosen.
                        wrongDelivery = false;
                        // A customer with a special-item list stays instead of leaving, and only
                        // the first entry of that list is read.
                        if (moveCustomer.customerOrderedSpecialItem != null)
                        {
                            SpecialItemDetail specialItemDetail = moveCustomer.customerOrderedSpecialItem[0];
                            // This holds unless the entry's time is over and it is also served.
                            // When it holds and the entry is not yet ordered, an entry with ItemId
                            // 592 makes the customer call InstantiateBlackForest; an entry already
                            // ordered does nothing here.
                            if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
                            {
                                if (!specialItemDetail.IsOrdered)
                                {
                                    switch (specialItemDetail.ItemId)
                                    {
                                        case 592:
                                            moveCustomer.InstantiateBlackForest();
                                            break;
                                    }
                                }
                                else
                                {

                                }
                            }

                            // The glasses counter moves on both the staying path and the leaving
                            // path.
                            if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                            {
                                Global.noOfCustomerServedWearingGlasses += 1;
                            }
                        }
                        else
                        {
                            // Customers with no special-item list leave: Random.Range with int
                            // bounds excludes the upper one, so randomNo is 0 or 1 and picks one
                            // of the first two exit targets.
                            int randomNo = UnityEngine.Random.Range(0, 2);
                            moveCustomer.isGoing = true;

                            // Same timed window as the pot counter: the first customer served in a
                            // window starts a seven-second CheckNoOfCustomerServedIn7Secs call,
                            // and every leaving customer adds one.
                            if (Global.NoOfCustomersServedIn7SecondsAlpine == 0)
                            {
                                Invoke("CheckNoOfCustomerServedIn7Secs", 7);
                            }

                            Global.NoOfCustomersServedIn7SecondsAlpine++;

                            if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                            {
                                Global.noOfCustomerServedWearingGlasses += 1;
                            }

                            // Each of this customer's sprites goes back to the sorting layer
                            // stored for its customerNumber, so customerSpriteHandler and
                            // defaultCharacterLayer both need an entry at that index.
                            foreach (SpriteRenderer sprite in GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites)
                            {
                                sprite.sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];

                            }

                            // The exit target is set last, after isGoing and the layer change.
                            moveCustomer.target = moveCustomer.customerGoingTarget[randomNo];
                        }

                        // Runs after the served flag and tip are written into both records.
                        CheckAllCoinsCollected();

                        // The delay is the waiting time used up, total minus what is left; e.g.
                        // total 30 and 22 left gives 8. It and the tip are stored in Global for
                        // readers after this call.
                        Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime - CustomerHandler.instance.customerDetails[ID].WaitingTime;
                        Global.tipAmount = tipAmount;
                    }

                    // These three run on every match, not only on the last item. Items served is
                    // the original count minus the live count; e.g. 3 ordered and 1 still owed
                    // gives 2.
                    Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered;
                    Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered;
                    // The name list comes from the live record, so it is read after any change
                    // made above.
                    Global.orderedItemsList = CustomerHandler.instance.customerDetails[ID].ItemName;

                    // The item object itself stays active; only its children are hidden below, and
                    // they are deactivated rather than destroyed, unlike in the ready-item
                    // branches.
                    item.gameObject.SetActive(true);

                    //scalebool ko reset krna pdega kyuu vo bar bar dispaly ni krega dusra order

                    ResetCustomerOrderScale();

                    for (int j = 0; j < item.childCount; j++)
                    {
                        item.GetChild(j).gameObject.SetActive(false);
                    }
                    // Destroys the matched order child; Unity's Destroy completes after the
                    // current update, so childCount and the loop index still see the child during
                    // this call.
                    Destroy((customer.GetChild(i)).transform.gameObject);

                    // Clears the selection flag before the dragged copy in selectedObject is
                    // handled.
                    isItemSelected = false;

                    // selectedObject gets its scale set back to scaleX and scaleY before it is
                    // destroyed; the stored scale is then zeroed and doScale set back to true.
                    if (selectedObject != null)
                    {
                        selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                        Destroy(selectedObject);
                        scaleX = 0;
                        scaleY = 0;
                        doScale = true;
                        selectedObject = null;
                    }

                    // matched tells the block after the loop to restore the customers' scales.
                    matched = true;

                    // Resets the plate a second time and clears the item's sprite and
                    // ProductManager state; because the loop keeps going after this match, any
                    // later order children are compared against the item in its reset state.
                    item.parent.GetComponent<PlateDetails>().ResetPlate();
                    item.GetComponent<SpriteRenderer>().sprite = null;
                    item.GetComponent<ProductManager>().Reset();
                }
            }


            else if (item.GetComponent<ProductDetails>())
            {
                // Ready items are matched by the order child's ID first, then confirmed by the
                // item's own ProductDetails ID; an order child whose ID is not 590, 591 or 592
                // does nothing.
                switch (dishID)
                {
                    case 591:
                        if (item.GetComponent<ProductDetails>().ID == 591)
                        {

                            // This case counts a Beverages quest event, where the 590 case counts
                            // Dishes and the 592 case counts SpecialItems.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None);


                            int ID = customer.GetComponent<CustomerID>().ID;
                            DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                            // Price and XP are read from ProductDetails here rather than
                            // ProductManager, and both records get them.
                            tempItemPrice = item.GetComponent<ProductDetails>().price;
                            tempItemXP = item.GetComponent<ProductDetails>().XP;

                            CustomerHandler.instance.customerDetails[ID].BillAmount += tempItemPrice;
                            CustomerHandler.instance.customerDetailsForTotal[ID].BillAmount += tempItemPrice;
                            CustomerHandler.instance.customerDetails[ID].XP += tempItemXP;
                            CustomerHandler.instance.customerDetailsForTotal[ID].XP += tempItemXP;

                            SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);

                            // Same order bookkeeping as the plate branch: the first matching
                            // ItemID is removed, the count drops by one, and while items remain
                            // the waiting time is extended by increaseWaitingTime at the new count
                            // and capped at the total.
                            int numberOfItemOrdered = CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered;

                            if (numberOfItemOrdered > 0)
                            {
                                for (int k = 0; k < numberOfItemOrdered; k++)
                                {
                                    if (CustomerHandler.instance.customerDetails[ID].ItemID[k] == dishID)
                                    {
                                        CustomerHandler.instance.customerDetails[ID].ItemID.RemoveAt(k);
                                        break;
                                    }
                                }
                                numberOfItemOrdered -= 1;
                                if (numberOfItemOrdered != 0)
                                {
                                    CustomerHandler.instance.customerDetails[ID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
                                    customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                    if (CustomerHandler.instance.customerDetails[ID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime)
                                    {
                                        CustomerHandler.instance.customerDetails[ID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime;
                                    }
                                }
                                CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered = numberOfItemOrdered;
                            }

                            // This completion path follows the plate branch with these
                            // differences: the in-location two-or-more counter compares against
                            // 12, the tip is merchandiseTipAmount, no coins go to
                            // totalNoOfCoinsEarnedFromServingPasta, and neither the
                            // within-three-seconds nor the angry-customer quest counts are made.
                            if (numberOfItemOrdered == 0)
                            {
                                Global.totalNoOfCustomersServed++;
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.totalCustServed++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    {
                                        CustomQuestManager.totalCustServedInLoc++;
                                    }
                                    if (CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered >= 2)
                                    {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 12)
                                            CustomQuestManager.served2orMoreOrderInLoc++;
                                        CustomQuestManager.served2orMoreOrder++;
                                    }
                                }

                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                // Same half-waiting-time rule as the plate branch; e.g. total 40
                                // with 25 left: 20 < 25, so merchandiseTipAmount is paid.
                                if (CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[ID].WaitingTime)
                                {
                                    tipAmount = merchandiseTipAmount;
                                    Global.noOfCustomersGaveTipInALevel++;

                                    if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                    {
                                        Global.isCollectTipFromEveryCustomerInAlpine = true;
                                        MissionSystemManager.instance.CheckMissions();
                                    }
                                }

                                CustomerHandler.instance.customerDetails[ID].IsServed = true;
                                CustomerHandler.instance.customerDetailsForTotal[ID].IsServed = true;
                                CustomerHandler.instance.customerDetails[ID].TipAmount = tipAmount;
                                CustomerHandler.instance.customerDetailsForTotal[ID].TipAmount = tipAmount;

                                Global.tipEarnedInCurrentLevel += tipAmount;

                                Global.noOfCustomersServedInCurrentLevel += 1;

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

                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                                // The voice choice and the stay-or-leave choice below read the
                                // same components as the plate branch, so the customer needs
                                // MoveCustomer and CustomerCharacterstics here too.
                                MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                                if (GameManager.instance.RandomBoolean())
                                {
                                    if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                    else
                                        SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                }

                                wrongDelivery = false;
                                // A special-item list keeps the customer; without one, the
                                // customer leaves toward a random one of the first two exit
                                // targets and joins the seven-second window.
                                if (moveCustomer.customerOrderedSpecialItem != null)
                                {
                                    SpecialItemDetail specialItemDetail = moveCustomer.customerOrderedSpecialItem[0];
                                    if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
                                    {
                                        if (!specialItemDetail.IsOrdered)
                                        {
                                            switch (specialItemDetail.ItemId)
                                            {
                                                case 592:
                                                    moveCustomer.InstantiateBlackForest();
                                                    break;
                                            }
                                        }
                                        else
                                        {

                                        }
                                    }

                                    if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    {
                                        Global.noOfCustomerServedWearingGlasses += 1;
                                    }
                                }

                                else
                                {
                                    int randomNo = UnityEngine.Random.Range(0, 2);
                                    moveCustomer.isGoing = true;

                                    if (Global.NoOfCustomersServedIn7SecondsAlpine == 0)
                                    {
                                        Invoke("CheckNoOfCustomerServedIn7Secs", 7);
                                    }

                                    Global.NoOfCustomersServedIn7SecondsAlpine++;

                                    if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    {
                                        Global.noOfCustomerServedWearingGlasses += 1;
                                    }

                                    foreach (SpriteRenderer sprite in GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites)
                                    {
                                        sprite.sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];

                                    }

                                    moveCustomer.target = moveCustomer.customerGoingTarget[randomNo];
                                }
                                CheckAllCoinsCollected();

                                // Delay and tip are published exactly as in the plate branch.
                                Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime - CustomerHandler.instance.customerDetails[ID].WaitingTime;
                                Global.tipAmount = tipAmount;
                            }

                            Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered;
                            Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered;
                            Global.orderedItemsList = CustomerHandler.instance.customerDetails[ID].ItemName;
                            // Records the served item name for this case; the plate branch sets no
                            // name.
                            Global.itemServed = "Schorle";

                            item.gameObject.SetActive(true);

                            ResetCustomerOrderScale();

                            // Unlike the plate branch, the item's children are destroyed rather
                            // than hidden.
                            for (int j = 0; j < item.childCount; j++)
                            {
                                Destroy(item.GetChild(j).gameObject);
                            }

                            Destroy((customer.GetChild(i)).transform.gameObject);

                            isItemSelected = false;

                            // Only the reference is dropped here; the 592 case also resets the
                            // selected object before clearing it.
                            if (itemSelected != null)
                            {
                                itemSelected = null;
                            }

                            // Besides restoring and destroying selectedObject, this block sets i
                            // to 0, which ends the scan: after the loop's decrement i is -1, below
                            // the loop's bound whenever customerDefaultChildCount is not negative.
                            // The scan stops this way only when selectedObject was set.
                            if (selectedObject != null)
                            {
                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                Destroy(selectedObject);
                                i = 0;
                                scaleX = 0;
                                scaleY = 0;
                                doScale = true;
                                selectedObject = null;
                            }

                            // ResetCustomerOrderScale is called again after matched is set, so
                            // this case calls it twice.
                            matched = true;
                            ResetCustomerOrderScale();
                        }
                        break;

                    // This case repeats the 591 case except for the Dishes quest event, the
                    // recorded name, and leaving the item's children in place.
                    case 590:
                        if (item.GetComponent<ProductDetails>().ID == 590)
                        {
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None);

                            int ID = customer.GetComponent<CustomerID>().ID;
                            DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                            tempItemPrice = item.GetComponent<ProductDetails>().price;
                            tempItemXP = item.GetComponent<ProductDetails>().XP;

                            CustomerHandler.instance.customerDetails[ID].BillAmount += tempItemPrice;
                            CustomerHandler.instance.customerDetailsForTotal[ID].BillAmount += tempItemPrice;
                            CustomerHandler.instance.customerDetails[ID].XP += tempItemXP;
                            CustomerHandler.instance.customerDetailsForTotal[ID].XP += tempItemXP;

                            SoundManager.instance.PlaySFX(SoundState.SFX_MILKSHAKE_SERVED);

                            // Same removal, decrement, waiting-time bonus and cap as the other
                            // branches, applied to this dish ID.
                            int numberOfItemOrdered = CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered;

                            if (numberOfItemOrdered > 0)
                            {
                                for (int k = 0; k < numberOfItemOrdered; k++)
                                {
                                    if (CustomerHandler.instance.customerDetails[ID].ItemID[k] == dishID)
                                    {
                                        CustomerHandler.instance.customerDetails[ID].ItemID.RemoveAt(k);
                                        break;
                                    }
                                }
                                numberOfItemOrdered -= 1;
                                if (numberOfItemOrdered != 0)
                                {
                                    CustomerHandler.instance.customerDetails[ID].WaitingTime += increaseWaitingTime[numberOfItemOrdered];
                                    customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                    if (CustomerHandler.instance.customerDetails[ID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime)
                                    {
                                        CustomerHandler.instance.customerDetails[ID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime;
                                    }
                                }
                                CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered = numberOfItemOrdered;
                            }

                            // The completion path matches the 591 case step by step, including the
                            // constant 12 for the in-location two-or-more counter.
                            if (numberOfItemOrdered == 0)
                            {
                                Global.totalNoOfCustomersServed++;
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.totalCustServed++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    {
                                        CustomQuestManager.totalCustServedInLoc++;
                                    }
                                    if (CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered >= 2)
                                    {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 12)
                                            CustomQuestManager.served2orMoreOrderInLoc++;
                                        CustomQuestManager.served2orMoreOrder++;
                                    }
                                }

                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                // Same tip rule; e.g. total 20 with 9 left: 10 < 9 fails, so the
                                // tip stays 0.
                                if (CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[ID].WaitingTime)
                                {
                                    tipAmount = merchandiseTipAmount;
                                    Global.noOfCustomersGaveTipInALevel++;
                                    if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                    {
                                        Global.isCollectTipFromEveryCustomerInAlpine = true;
                                        MissionSystemManager.instance.CheckMissions();
                                    }
                                }

                                CustomerHandler.instance.customerDetails[ID].IsServed = true;
                                CustomerHandler.instance.customerDetailsForTotal[ID].IsServed = true;
                                CustomerHandler.instance.customerDetails[ID].TipAmount = tipAmount;
                                CustomerHandler.instance.customerDetailsForTotal[ID].TipAmount = tipAmount;

                                Global.tipEarnedInCurrentLevel += tipAmount;

                                Global.noOfCustomersServedInCurrentLevel += 1;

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

                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                                MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                                if (GameManager.instance.RandomBoolean())
                                {
                                    if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                    else
                                        SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                }

                                wrongDelivery = false;
                                // A special-item list keeps the customer; otherwise the customer
                                // leaves as in the other branches.
                                if (moveCustomer.customerOrderedSpecialItem != null)
                                {
                                    SpecialItemDetail specialItemDetail = moveCustomer.customerOrderedSpecialItem[0];
                                    if (!specialItemDetail.IsTimeOver || !specialItemDetail.IsServed)
                                    {
                                        if (!specialItemDetail.IsOrdered)
                                        {
                                            switch (specialItemDetail.ItemId)
                                            {
                                                case 592:
                                                    moveCustomer.InstantiateBlackForest();
                                                    break;
                                            }
                                        }
                                        else
                                        {

                                        }
                                    }

                                    if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    {
                                        Global.noOfCustomerServedWearingGlasses += 1;
                                    }
                                }

                                else
                                {
                                    int randomNo = UnityEngine.Random.Range(0, 2);
                                    moveCustomer.isGoing = true;

                                    if (Global.NoOfCustomersServedIn7SecondsAlpine == 0)
                                    {
                                        Invoke("CheckNoOfCustomerServedIn7Secs", 7);
                                    }

                                    Global.NoOfCustomersServedIn7SecondsAlpine++;

                                    if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    {
                                        Global.noOfCustomerServedWearingGlasses += 1;
                                    }

                                    foreach (SpriteRenderer sprite in GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites)
                                    {
                                        sprite.sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];

                                    }

                                    moveCustomer.target = moveCustomer.customerGoingTarget[randomNo];
                                }
                                CheckAllCoinsCollected();

                                Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[ID].WaitingTime - CustomerHandler.instance.customerDetails[ID].WaitingTime;
                                Global.tipAmount = tipAmount;
                            }

                            // Served-item figures come from the same records as in the other
                            // branches.
                            Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered;
                            Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered;
                            Global.orderedItemsList = CustomerHandler.instance.customerDetails[ID].ItemName;
                            Global.itemServed = "ChocolateFondue";

                            // No child of the item is touched in this case; only the order child
                            // and the selection state are cleared.
                            item.gameObject.SetActive(true);

                            ResetCustomerOrderScale();

                            Destroy((customer.GetChild(i)).transform.gameObject);

                            isItemSelected = false;

                            if (itemSelected != null)
                            {
                                itemSelected = null;
                            }

                            if (selectedObject != null)
                            {
                                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                Destroy(selectedObject);
                                // As in the 591 case, setting i to 0 ends the scan once
                                // selectedObject was set.
                                i = 0;
                                scaleX = 0;
                                scaleY = 0;
                                doScale = true;
                                selectedObject = null;
                            }

                            matched = true;
                            ResetCustomerOrderScale();
                        }
                        break;

                    // The special-item case leaves the customer's item count, waiting time and
                    // served state alone.
                    case 592:
                        if (item.GetComponent<ProductDetails>().ID == 592)
                        {
                            // The quest and analytics events go out for any 592 item delivered to
                            // a 592 order child, before the check that the special item was
                            // actually ordered.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None);

                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);

                            MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                            // Billing happens only when the customer's first special-item entry is
                            // ordered and not timed out. The entry is then marked served,
                            // IsServedSpecialItem is set in both records under
                            // moveCustomer.customerID, and price and XP are added under the
                            // CustomerID ID.
                            if (moveCustomer.customerOrderedSpecialItem != null && moveCustomer.customerOrderedSpecialItem[0].IsOrdered == true && !moveCustomer.customerOrderedSpecialItem[0].IsTimeOver)
                            {
                                moveCustomer.customerOrderedSpecialItem[0].IsServed = true;
                                CustomerHandler.instance.customerDetails[moveCustomer.customerID].IsServedSpecialItem = true;
                                CustomerHandler.instance.customerDetailsForTotal[moveCustomer.customerID].IsServedSpecialItem = true;
                                Global.NoOfBlackForestCakeServed++;

                                int ID = customer.GetComponent<CustomerID>().ID;

                                tempItemPrice = item.GetComponent<ProductDetails>().price;
                                tempItemXP = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[ID].BillAmount += tempItemPrice;
                                CustomerHandler.instance.customerDetailsForTotal[ID].BillAmount += tempItemPrice;
                                CustomerHandler.instance.customerDetails[ID].XP += tempItemXP;
                                CustomerHandler.instance.customerDetailsForTotal[ID].XP += tempItemXP;

                                // Only a credited special delivery clears the wrong-delivery flag
                                // in this case.
                                wrongDelivery = false;

                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                // DestroySpecialItem is called only on a credited delivery.
                                moveCustomer.DestroySpecialItem();

                                // Since the item count was not changed, these figures reflect only
                                // the regular items served so far.
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[ID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[ID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[ID].ItemName;
                                Global.itemServed = "Blackforest";
                            }

                            // The reset below runs whether or not the delivery was credited, and
                            // unlike the other cases the matched order child is not destroyed.
                            item.gameObject.SetActive(true);

                            ResetCustomerOrderScale();

                            for (int j = 0; j < item.childCount; j++)
                            {
                                Destroy(item.GetChild(j).gameObject);
                            }

                            isItemSelected = false;

                            // The selected special item is hidden, its parent's SpecialItem2 is
                            // told of the right delivery, its sprite renderer is turned back on,
                            // and the reference is dropped; its parent must carry a SpecialItem2.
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
                                Destroy(selectedObject);
                                scaleX = 0;
                                scaleY = 0;
                                doScale = true;
                                selectedObject = null;
                            }

                            // matched is set even when the special item was not credited.
                            matched = true;
                        }
                        break;
                }
            }
        }
        // After the scan, a match puts every entry in scaleCustomers back to its original X and Y
        // scale with Z at 1, clears customerScaledObj and resets the order scales once more; this
        // method never sets matched to false.
        if (matched)
        {
            for (int j = 0; j < scaleCustomers.Length; j++)
            {
                scaleCustomers[j].customerobj.localScale = new Vector3(scaleCustomers[j].originalScaleX, scaleCustomers[j].originalScaleY, 1);
                customerScaledObj = null;
            }

            ResetCustomerOrderScale();
        }
    }
}
