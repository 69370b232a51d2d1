/*
 * Matches a delivered kitchen item against the order markers a customer carries as extra children.
 * On a match it settles that part of the order. CheckProduct walks those markers from last to
 * first and branches on the item's component: a ProductManager dish compares its productID, while
 * a ProductDetails item is routed by the marker's ID to the 248, 249 or 271 handling. Each match
 * adds price and XP to both the running customerDetails and the customerDetailsForTotal records,
 * removes one owed entry and extends patience. When nothing is owed, it pays tips, bumps Global,
 * quest and achievement counters, and either sends the customer off or, if a special item list
 * exists, may spawn a special item. Shared selection state (selectedObject, itemSelected,
 * isItemSelected, scaleX/scaleY, doScale, matched) is cleared after a serve, and scaled customers
 * are restored at the end.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public partial class BreakfastKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Takes the customer transform, whose children past CustomerHandler.customerDefaultChildCount
    /// are order markers carrying ProductDetails, and the transform being delivered. The item needs
    /// a ProductManager or a ProductDetails; with neither, no branch runs and only the closing
    /// matched check happens. There is no return value: every result is a side effect on the
    /// CustomerHandler detail lists, Global and quest counters, the matched field and destroyed
    /// objects.
    /// </summary>
    void CheckProduct(Transform customer, Transform item)
    {
        // Only children beyond the default count are orders. A customer with no extra children
        // skips the loop entirely.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // Walks from the last child down to index customerDefaultChildCount, so later-added
            // markers are tested first. Example: default 3 and 5 children visits index 4, then 3.
            // Destroy is deferred to the end of the frame, so removing a marker below does not
            // shift childCount or the indices during this loop.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount-1; i--)
            {
                // Every order marker is expected to carry ProductDetails; its ID is what the
                // delivered item must equal.
                int no = (customer.GetChild(i)).GetComponent<ProductDetails>().ID;
                // These are fresh for each marker. amountOfTip stays 0 unless the tip rule below
                // fires, and it is later written into the records as 0.
                int noOfCoins = 0;
                int NoOfExperiencePoint = 0;
                int amountOfTip = 0;
                // ProductManager is tested before ProductDetails, so an item carrying both is
                // always handled as a dish by productID.
                if (item.GetComponent<ProductManager>())
                {
                    // A matched dish's ProductManager is reset at the end of this branch, so the
                    // same dish cannot match a second order child.
                    if (item.GetComponent<ProductManager>().productID == no)
                    {
                        // Each matched dish counts for the daily Dishes quest before any
                        // bookkeeping. Both numeric arguments are -1, unlike the TipsCollect event
                        // further down, which passes the tip amount.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);

                        // For the listed IDs the item's parent must carry PlateDetails, which is
                        // reset here. A matching ID outside this list, such as 248 or 249, leaves
                        // the parent untouched.
                        switch (no)
                        {
                            case 245:
                            case 246:
                            case 247:
                            case 250:
                            case 251:
                            case 252:
                            case 253:
                            case 254:
                            case 255:
                            case 256:
                            case 257:
                            case 258:
                            case 259:
                            case 260:
                            case 261:
                            case 262:
                            case 263:
                            case 264:
                            case 265:
                            case 266:
                            case 267:
                            case 268:
                            case 269:
                            case 270:
                                item.parent.GetComponent<PlateDetails>().ResetPlate();
                                break;
                        }

                        // Timed serve counter for IDs 245 and 250 to 256. When the counter is 0,
                        // the check method is scheduled by name to run 4 seconds later. Every
                        // serve, including the first, increments the counter, so while it is
                        // nonzero further serves only add to it and schedule nothing.
                        switch (no)
                        {
                            case 250:
                            case 251:
                            case 252:
                            case 253:
                            case 254:
                            case 255:
                            case 256:
                            case 245:
                        if (Global.noOfBreakfast2EggsServeIn3Seconds == 0)
                        {
                            Invoke("CheckNoOfBreakfastServe2EggIn3Seconds", 4);
                        }
                        Global.noOfBreakfast2EggsServeIn3Seconds++;
                        break;
                        }
                        // Same scheduling pattern for IDs 247 and 264 to 270, with a 6 second
                        // delay. IDs 246 and 257 to 263 match neither list and touch neither
                        // counter.
                        switch (no)
                        {
                            case 264:
                            case 265:
                            case 266:
                            case 267:
                            case 268:
                            case 269:
                            case 270:
                            case 247:
                        if (Global.noOfBreakfast4SausageServeIn6Seconds == 0)
                        {
                            Invoke("CheckNoOfBreakfastServe4SausageIn6Seconds", 6);
                        }
                        Global.noOfBreakfast4SausageServeIn6Seconds++;
                        break;
                        }

                        // cID indexes both customerDetails and customerDetailsForTotal. The ID for
                        // the daily quest comes from the same CustomerID component but a separate
                        // field.
                        int cID = customer.GetComponent<CustomerID>().ID;
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                        // Price and XP come from the dish's ProductManager and are added to both
                        // records. customerDetailsForTotal is the one whose NumberOfItemOrdered
                        // and WaitingTime this method never lowers; it serves as the reference for
                        // counts and patience below.
                        noOfCoins = item.GetComponent<ProductManager>().productPrice;
                        NoOfExperiencePoint = item.GetComponent<ProductManager>().XP;
                        CustomerHandler.instance.customerDetails[cID].BillAmount += noOfCoins;
                        CustomerHandler.instance.customerDetails[cID].XP += NoOfExperiencePoint;
                        CustomerHandler.instance.customerDetailsForTotal[cID].BillAmount += noOfCoins;
                        CustomerHandler.instance.customerDetailsForTotal[cID].XP += NoOfExperiencePoint;
                          
                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY); //Food delivery audio played

                        // size is the number of items still owed. The loop removes only the first
                        // ItemID equal to the marker's ID, so a customer who ordered the same ID
                        // twice keeps one entry after one serve.
                        int size = CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                        if (size > 0)
                        {
                            for (int j = 0; j < size; j++)
                            {
                                if (CustomerHandler.instance.customerDetails[cID].ItemID[j] == no)
                                {
                                    CustomerHandler.instance.customerDetails[cID].ItemID.RemoveAt(j);
                                    break;
                                }
                            }
                            // The count drops by one even if no ItemID equal to the marker was
                            // found in the list.
                            size--;

                            // The order is not finished yet, so patience grows by
                            // increaseWaitingTime indexed by the remaining count. The array
                            // therefore needs an entry for each count that can remain. Example: 3
                            // ordered, 1 served, size 2 adds increaseWaitingTime[2].
                            if (size != 0)
                            {
                                CustomerHandler.instance.customerDetails[cID].WaitingTime += increaseWaitingTime[size];
                                // MoveCustomer gets the same bonus multiplied by its
                                // decreamentAmount, as increaseBy.
                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[size] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                // Patience is capped at the customer's starting WaitingTime.
                                // Example: start 30, current 25, bonus 10 gives 35, which is set
                                // back to 30.
                                if (CustomerHandler.instance.customerDetails[cID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime)
                                    CustomerHandler.instance.customerDetails[cID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime;
                            }
                            // The lowered count is written back. The totals record keeps the
                            // original count, which later yields totalItemsServed.
                            CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered = size;
                        }

                        // Completion block. It also runs when NumberOfItemOrdered was already 0 on
                        // entry, because size is then never decremented.
                        if (size == 0)
                        {
                            // This dish branch and the 248 branch add to
                            // NoOfCustomersServedInTexMex. The 249 branch adds to
                            // NoOfCustomersServedInBreakfast instead.
                            Global.totalNoOfCustomersServed++;
                            Global.NoOfCustomersServedInTexMex++;
                            // Custom quest counters need all four conditions: quest eligibility,
                            // an internet connection, levelCompletedForQuest in PlayerPrefs of at
                            // least 6, and finished quest onboarding. The InLoc counters also need
                            // the active specific quest location to equal the current cityID.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                            {
                                CustomQuestManager.totalCustServed++;
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    CustomQuestManager.totalCustServedInLoc++;
                                // The multi-item check reads the original order size from the
                                // totals record, since the running count is now 0. Its InLoc
                                // variant compares the location with the fixed value 7, not with
                                // cityID.
                                if (CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered >= 2)
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                        CustomQuestManager.served2orMoreOrderInLoc++;
                                    CustomQuestManager.served2orMoreOrder++;
                                }
                            }
                            // Each completed customer triggers these three achievement checks.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            // Tip rule: a flat 4 coins when more than half the starting patience
                            // is left. Example: start 20, remaining 12 gives 10 < 12, so tip 4;
                            // exactly 10 remaining gives no tip. The halving is done in float, so
                            // a start of 15 gives a threshold of 7.5.
                            if ((float)CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[cID].WaitingTime)
                            {
                                amountOfTip = 4;
                                // Once the number of tipping customers reaches the number of
                                // entries in customerDetails, the every-customer tip flag is set
                                // and missions are rechecked. The 248 branch does the same; the
                                // 249 branch sets only the flag.
                                Global.noOfCustomersGaveTipInALevel = Global.noOfCustomersGaveTipInALevel + 1;
                                if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                {
                                    Global.isCollectTipFromEveryCustomer = true;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }

                            // Both records get the served flag and the same tip, so readers of
                            // either list see one outcome.
                            CustomerHandler.instance.customerDetails[cID].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[cID].IsServed = true;
                            CustomerHandler.instance.customerDetails[cID].TipAmount = amountOfTip;

                            CustomerHandler.instance.customerDetailsForTotal[cID].TipAmount = amountOfTip;
                            // The tip and the customer are added to the per-level totals. A tip of
                            // 0 still counts the customer as served.
                            Global.tipEarnedInCurrentLevel = Global.tipEarnedInCurrentLevel + amountOfTip;
                            Global.noOfCustomersServedInCurrentLevel = Global.noOfCustomersServedInCurrentLevel + 1;

                            // The daily tip quest is always notified, even with an amount of 0.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, amountOfTip, -1);

                            // Fast-service quest: counts when patience spent (start minus
                            // remaining) is at most 3. Example: start 20, remaining 18 gives 2,
                            // which counts. This gate checks eligibility, connection and level
                            // progress but not the onboarding flag.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && (CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime - CustomerHandler.instance.customerDetails[cID].WaitingTime) <= 3)
                            {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                    CustomQuestManager.servedWithin3SecInLoc++;
                                CustomQuestManager.servedWithin3Sec++;
                            }
                            // The lifetime tip total is raised here as well as the level totals.
                            Global.totalTipsEarned += amountOfTip;

                            // Only customers who tipped add to the tipping quest counters, with
                            // the full four-part gate, and to the per-level count of tipping
                            // customers.
                            if (amountOfTip > 0)
                            {
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.noOfCustGaveTips++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                }
                                Global.noOfCustomerWhoPayedTipInALevel = Global.noOfCustomerWhoPayedTipInALevel + 1;
                            }
                            Global.totalTipRecievedInALevel += amountOfTip;
                            // Only this dish branch adds the coins to
                            // totalNoOfCoinsEarnedFromServingPasta. Unlike the 248 and 249
                            // branches, it does not run the tip achievement checks.
                            Global.totalNoOfCoinsEarnedFromServingPasta += noOfCoins;
                            MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                            // On a random coin flip the customer speaks: the Happy voice when
                            // animator layer 0 is in the Normal or NoExpression state, ThankYou
                            // for any other state.
                            if (GameManager.instance.RandomBoolean())
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[(int)customerPattern.Happy]);
                                else
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[(int)customerPattern.ThankYou]);
                            }
                            // A customer who is Angry or Furious at the moment of completion
                            // counts toward the angry-customer quest. This gate also omits the
                            // onboarding flag.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }

                            // wrongDelivery is cleared only here, once the whole order is done.
                            // Partial serves leave it as it was.
                            wrongDelivery = false;
                            // A non-null special item list keeps the customer in place: neither
                            // isGoing nor a target is set on this path. Only element 0 is
                            // inspected. If it has not both timed out and been served, and is not
                            // yet ordered, ID 271 calls InstantiateDanishPastry; any other ID does
                            // nothing.
                            if (moveCustomer.customerOrderedSpecialItem != null)
                            {
                                SpecialItemDetail specialItem = moveCustomer.customerOrderedSpecialItem[0];
                                // This test fails only when the special item has both timed out
                                // and been served.
                                if (!specialItem.IsTimeOver || !specialItem.IsServed)
                                {
                                    if (!specialItem.IsOrdered)
                                    {
                                        switch (specialItem.ItemId)
                                        {
                                            case 271:
                                                moveCustomer.InstantiateDanishPastry();
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                // The glasses counter is bumped on both the staying path and the
                                // leaving path.
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    Global.noOfCustomerServedWearingGlasses++;
                            }
                            else
                            {
                                // Leaving path: the integer Range excludes its upper bound, so go
                                // is 0 or 1. customerGoingTarget therefore needs at least two
                                // entries.
                                int go = UnityEngine.Random.Range(0, 2);
                                moveCustomer.isGoing = true;
                                // A counter of leaving customers, with a 2 second check scheduled
                                // by the first increment, following the same scheme as the serve
                                // counters.
                                if (Global.noOfBreakfastCustomerServeIn1Seconds == 0)
                                {
                                    Invoke("CheckNoOfBreakfastCustomerServeIn1Seconds", 2);
                                }
                                Global.noOfBreakfastCustomerServeIn1Seconds++;

                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    Global.noOfCustomerServedWearingGlasses++;
                                // Every sprite of this customer returns to its default sorting
                                // layer. The same customerNumber indexes the GameManager handler
                                // array and the Global layer array.
                                for (int z = 0; z < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; z++)
                                {
                                    GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[z].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                }
                                moveCustomer.target = moveCustomer.customerGoingTarget[go];
                            }
                            // The coin check runs after the customer has been sent off or kept.
                            CheckAllCoinsCollected();

                            // delayInDelivery is the patience spent. Example: start 20, remaining
                            // 12 gives 8.
                            Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime  - CustomerHandler.instance.customerDetails[cID].WaitingTime)  ;
                       
                            Global.tipAmount = amountOfTip;
                        }
                        // These run on every match, finished or not. totalItemsServed is the
                        // original count minus what remains: 3 ordered and 1 left gives 2.
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                        // The value is taken from ItemName. This method edits only ItemID, never
                        // ItemName.
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[cID].ItemName;
                      
                        
                        // The dish object stays active and its children are only deactivated. The
                        // ProductDetails branches destroy theirs instead.
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();

                        for (int j = 0; j < item.childCount; j++)
                        {
                            item.GetChild(j).gameObject.SetActive(false);
                        }
                        // Removes the matched order marker. It stays a child until the end of the
                        // frame, so the loop's indices are unaffected.
                        Destroy(customer.GetChild(i).transform.gameObject);
                        // Selection is cleared first, so a later click starts without a held item.
                        isItemSelected = false;

                        // The dragged copy is put back to the stored scaleX and scaleY before it
                        // is destroyed. The scale fields are then zeroed and doScale is set again.
                        if (selectedObject != null)
                        {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        // This branch does not move i to the loop end, so the remaining order
                        // markers are still visited with the same item.
                        matched = true;
                        item.GetComponent<ProductManager>().Reset();
                    }
                }
                else if (item.GetComponent<ProductDetails>())
                {
                    // For a ProductDetails item, the switch is on the marker's ID, and each case
                    // also requires the item's own ID to equal it. Marker IDs other than 248, 249
                    // and 271 fall through with no effect.
                    switch (no)
                    {
                        case 248:
                    if (item.GetComponent<ProductDetails>().ID == 248)
                    {
                        // Drink branch: it counts toward the Beverages daily quest, not Dishes,
                        // and it leaves PlateDetails alone.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
                        int cID = customer.GetComponent<CustomerID>().ID;
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                        // Price and XP are read from ProductDetails.price and XP, not from
                        // ProductManager.
                        noOfCoins = item.GetComponent<ProductDetails>().price;
                        NoOfExperiencePoint = item.GetComponent<ProductDetails>().XP;
                        CustomerHandler.instance.customerDetails[cID].BillAmount += noOfCoins;
                        CustomerHandler.instance.customerDetailsForTotal[cID].BillAmount += noOfCoins;
                        CustomerHandler.instance.customerDetails[cID].XP += NoOfExperiencePoint;
                        CustomerHandler.instance.customerDetailsForTotal[cID].XP += NoOfExperiencePoint;
                        // The drinks served total always rises. The quest drink counters use the
                        // four-part gate, and their InLoc form is tied to cityID.
                        Global.totalNoOfDrinksServed++;
                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                        {
                            CustomQuestManager.totalDrinksServed++;
                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                CustomQuestManager.totalDrinksServedInLoc++;
                        }
                        // Timed counter for this ID, with its check scheduled 2 seconds after the
                        // first increment.
                        if (Global.noOfBreakfast2JuiceServeIn2Seconds == 0)
                        {
                            Invoke("CheckNoOfBreakfastServe2JuiceIn2Seconds", 2);
                        }
                        Global.noOfBreakfast2JuiceServeIn2Seconds++;

                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY); //Beverage delivery audio played

                                // The same owed-list update as in the dish branch: remove the
                                // first equal ItemID, decrement, add increaseWaitingTime[size]
                                // while items remain, cap at the starting patience, then write the
                                // count back.
                                int size = CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                        if (size > 0)
                        {

                            for (int j = 0; j < size; j++)
                            {
                                if (CustomerHandler.instance.customerDetails[cID].ItemID[j] == no)
                                {
                                    CustomerHandler.instance.customerDetails[cID].ItemID.RemoveAt(j);
                                    break;
                                }
                            }
                            size--;

                            if (size != 0)
                            {
                                CustomerHandler.instance.customerDetails[cID].WaitingTime += increaseWaitingTime[size];
                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[size] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                if (CustomerHandler.instance.customerDetails[cID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime)
                                    CustomerHandler.instance.customerDetails[cID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime;
                            }
                            CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered = size;
                        }

                        // Completion follows the dish branch, except that it adds tip achievement
                        // checks and sets itemServed afterwards.
                        if (size == 0)
                        {
                            Global.totalNoOfCustomersServed++;
                            Global.NoOfCustomersServedInTexMex++;
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                            {
                                CustomQuestManager.totalCustServed++;
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    CustomQuestManager.totalCustServedInLoc++;
                                if (CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered >= 2)
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                        CustomQuestManager.served2orMoreOrderInLoc++;
                                    CustomQuestManager.served2orMoreOrder++;
                                }
                            }
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            // The same tip rule applies: 4 coins if more than half the starting
                            // patience remains. Reaching the customer count sets the flag and
                            // rechecks missions.
                            if ((float)CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[cID].WaitingTime)
                            {
                                amountOfTip = 4;
                                    Global.noOfCustomersGaveTipInALevel=Global.noOfCustomersGaveTipInALevel+1;
                                    if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                    {
                                        Global.isCollectTipFromEveryCustomer = true;
                                        MissionSystemManager.instance.CheckMissions();
                                    }
                            }
                            CustomerHandler.instance.customerDetails[cID].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[cID].IsServed = true;


                            CustomerHandler.instance.customerDetails[cID].TipAmount = amountOfTip;
                            // The fast-service gate here includes the onboarding flag, unlike the
                            // dish branch. Patience spent of 3 or less still counts.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone && (CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime - CustomerHandler.instance.customerDetails[cID].WaitingTime) <= 3)
                            {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                    CustomQuestManager.servedWithin3SecInLoc++;
                                CustomQuestManager.servedWithin3Sec++;
                            }
                            CustomerHandler.instance.customerDetailsForTotal[cID].TipAmount = amountOfTip;
                            Global.tipEarnedInCurrentLevel = Global.tipEarnedInCurrentLevel + amountOfTip;
                            Global.noOfCustomersServedInCurrentLevel = Global.noOfCustomersServedInCurrentLevel + 1;

                            Global.totalTipsEarned += amountOfTip;

                            if (amountOfTip > 0)
                            {
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.noOfCustGaveTips++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                }
                                Global.noOfCustomerWhoPayedTipInALevel = Global.noOfCustomerWhoPayedTipInALevel + 1;
                            }
                            Global.totalTipRecievedInALevel += amountOfTip;

                            // Three tip and coin achievement checks run for every completed drink
                            // order, whether or not a tip was paid.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, amountOfTip, -1);

                            MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                            if (GameManager.instance.RandomBoolean())
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[(int)customerPattern.Happy]);
                                else
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[(int)customerPattern.ThankYou]);

                            }

                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }


                            // As in the dish branch, wrongDelivery is cleared only after the last
                            // owed item.
                            wrongDelivery = false;



                            // The same staying or leaving decision as in the dish branch, driven
                            // by whether customerOrderedSpecialItem is null.
                            if (moveCustomer.customerOrderedSpecialItem != null)
                            {
                                SpecialItemDetail specialItem = moveCustomer.customerOrderedSpecialItem[0];
                                if (!specialItem.IsTimeOver || !specialItem.IsServed)
                                {
                                    if (!specialItem.IsOrdered)
                                    {
                                        switch (specialItem.ItemId)
                                        {
                                            case 271:
                                                moveCustomer.InstantiateDanishPastry();
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                }
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    Global.noOfCustomerServedWearingGlasses++;
                            }
                            
                            else
                            {
                                int go = UnityEngine.Random.Range(0, 2);
                                moveCustomer.isGoing = true;
                                if (Global.noOfBreakfastCustomerServeIn1Seconds == 0)
                                {
                                    Invoke("CheckNoOfBreakfastCustomerServeIn1Seconds", 2);
                                }
                                Global.noOfBreakfastCustomerServeIn1Seconds++;

                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    Global.noOfCustomerServedWearingGlasses++;

                                for (int z = 0; z < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; z++)
                                {
                                    GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[z].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                }
                                moveCustomer.target = moveCustomer.customerGoingTarget[go];

                            }
                            CheckAllCoinsCollected();

                            // The patience spent is recorded, as in the dish branch.
                            Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime - CustomerHandler.instance.customerDetails[cID].WaitingTime) ;

                            Global.tipAmount = amountOfTip;
                        }
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[cID].ItemName;
                        // itemServed gets a fixed label in this branch. The dish branch leaves
                        // itemServed unchanged.
                        Global.itemServed = "orange_juice";
                      
                     
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();
                        // Unlike the dish branch, the delivered item's children are destroyed
                        // rather than deactivated.
                        for (int j = 0; j < item.childCount; j++)
                        {
                            Destroy(item.GetChild(j).gameObject);
                        }
                        Destroy(customer.GetChild(i).transform.gameObject);
                        isItemSelected = false;

                        // itemSelected carries BeverageDispenser. Its grandparent's
                        // BeverageManager is told which dispenser ID was delivered, and then the
                        // object is shown again with its sprite enabled.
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
                        // Setting i to customerDefaultChildCount ends the loop: the i-- makes it
                        // default minus 1, which fails i > default minus 1. Example: default 3
                        // becomes 2, and 2 > 2 is false. One drink therefore settles at most one
                        // marker.
                        i = CustomerHandler.customerDefaultChildCount;
                    }
                    break;

                case 249:
                    // This case follows the same structure, counts as a Dishes quest event, and
                    // plays the appetizer sound.
                    if (item.GetComponent<ProductDetails>().ID == 249)
                    {

                   
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
                        int cID = customer.GetComponent<CustomerID>().ID;
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                        noOfCoins = item.GetComponent<ProductDetails>().price;
                        NoOfExperiencePoint = item.GetComponent<ProductDetails>().XP;

                        CustomerHandler.instance.customerDetails[cID].BillAmount += noOfCoins;
                        CustomerHandler.instance.customerDetailsForTotal[cID].BillAmount += noOfCoins;
                        CustomerHandler.instance.customerDetails[cID].XP += NoOfExperiencePoint;
                        CustomerHandler.instance.customerDetailsForTotal[cID].XP += NoOfExperiencePoint;
                        // Timed counter for this ID, checked 7 seconds after the first increment.
                        // The lifetime count for this item also rises on every match.
                        if (Global.noOfBreakfast2PancakeServeIn7Seconds == 0)
                        {
                            Invoke("CheckNoOfBreakfastServe2PancakeIn7Seconds", 7);
                        }
                        Global.noOfBreakfast2PancakeServeIn7Seconds++;

                        Global.NoOfBreakfastPanCakeServed++;

                            SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER); //Appetizers delivery audio played

                            int size = CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                        if (size > 0)
                        {

                            for (int j = 0; j < size; j++)
                            {
                                if (CustomerHandler.instance.customerDetails[cID].ItemID[j] == no)
                                {
                                    CustomerHandler.instance.customerDetails[cID].ItemID.RemoveAt(j);
                                    break;
                                }
                            }
                            size--;

                            if (size != 0)
                            {
                                CustomerHandler.instance.customerDetails[cID].WaitingTime += increaseWaitingTime[size];
                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[size] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                if (CustomerHandler.instance.customerDetails[cID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime)
                                    CustomerHandler.instance.customerDetails[cID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime;
                            }
                            CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered = size;
                        }

                        if (size == 0)
                        {
                            Global.totalNoOfCustomersServed++;
                            // This branch counts completed customers under
                            // NoOfCustomersServedInBreakfast rather than the TexMex counter.
                            Global.NoOfCustomersServedInBreakfast++;
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                            {
                                CustomQuestManager.totalCustServed++;
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    CustomQuestManager.totalCustServedInLoc++;
                                if (CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered >= 2)
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                        CustomQuestManager.served2orMoreOrderInLoc++;
                                    CustomQuestManager.served2orMoreOrder++;
                                }
                            }
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            if ((float)CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[cID].WaitingTime)
                            {
                                amountOfTip = 4;
                                    Global.noOfCustomersGaveTipInALevel = Global.noOfCustomersGaveTipInALevel + 1;
                                    // Here reaching the customer count only sets the
                                    // every-customer tip flag. CheckMissions is not called.
                                    if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                    {
                                        Global.isCollectTipFromEveryCustomer = true;

                                    }
                            }
                            CustomerHandler.instance.customerDetails[cID].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[cID].IsServed = true;


                            CustomerHandler.instance.customerDetails[cID].TipAmount = amountOfTip;
                            CustomerHandler.instance.customerDetailsForTotal[cID].TipAmount = amountOfTip;
                            Global.tipEarnedInCurrentLevel = Global.tipEarnedInCurrentLevel + amountOfTip;
                            Global.noOfCustomersServedInCurrentLevel = Global.noOfCustomersServedInCurrentLevel + 1;

                            Global.totalTipsEarned += amountOfTip;

                            if (amountOfTip > 0)
                            {
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.noOfCustGaveTips++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                }
                                Global.noOfCustomerWhoPayedTipInALevel = Global.noOfCustomerWhoPayedTipInALevel + 1;
                            }
                            Global.totalTipRecievedInALevel += amountOfTip;

                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, amountOfTip, -1);
                            // The customer's voice, the angry quest and the staying or leaving
                            // choice below repeat the drink branch, including the onboarding flag
                            // in the angry gate.
                            MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                            if (GameManager.instance.RandomBoolean())
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[(int)customerPattern.Happy]);
                                else
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[(int)customerPattern.ThankYou]);

                            }

                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 7)
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }
                            wrongDelivery = false;

                            if (moveCustomer.customerOrderedSpecialItem != null)
                            {
                                SpecialItemDetail specialItem = moveCustomer.customerOrderedSpecialItem[0];
                                if (!specialItem.IsTimeOver || !specialItem.IsServed)
                                {
                                    if (!specialItem.IsOrdered)
                                    {
                                        switch (specialItem.ItemId)
                                        {
                                            case 271:
                                                moveCustomer.InstantiateDanishPastry();
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                }
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    Global.noOfCustomerServedWearingGlasses++;
                            }
                            
                            else
                            {
                                int go = UnityEngine.Random.Range(0, 2);
                                moveCustomer.isGoing = true;
                                if (Global.noOfBreakfastCustomerServeIn1Seconds == 0)
                                {
                                    Invoke("CheckNoOfBreakfastCustomerServeIn1Seconds", 2);
                                }
                                Global.noOfBreakfastCustomerServeIn1Seconds++;

                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                    Global.noOfCustomerServedWearingGlasses++;

                                for (int z = 0; z < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; z++)
                                {
                                    GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[z].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                }
                                moveCustomer.target = moveCustomer.customerGoingTarget[go];

                            }
                            CheckAllCoinsCollected();

                            Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[cID].WaitingTime - CustomerHandler.instance.customerDetails[cID].WaitingTime) ;
                           
                            Global.tipAmount = amountOfTip;
                        }
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[cID].ItemName;
                        // itemServed is set to this branch's own fixed label.
                        Global.itemServed = "pancake";
                      
                           
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();
                        for (int j = 0; j < item.childCount; j++)
                        {
                            Destroy(item.GetChild(j).gameObject);
                        }
                        Destroy(customer.GetChild(i).transform.gameObject);
                        isItemSelected = false;

                        // Here itemSelected is hidden, not shown. The PotatoWedgesManager two
                        // levels up is reset and the parent's sprite is re-enabled.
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
                        // ResetCustomerOrderScale runs a second time in this branch, after the
                        // selection is cleared.
                        ResetCustomerOrderScale();
                        // The loop ends the same way as in the drink branch, so one such item
                        // settles at most one marker.
                        i = CustomerHandler.customerDefaultChildCount;
                    }
                    break;

                case 271:
                    if (item.GetComponent<ProductDetails>().ID == 271)
                    {
                        // The quest and analytics events fire as soon as the item ID is 271,
                        // before any check that the customer has a live special order.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);
                        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
                        MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                        if (moveCustomer.customerOrderedSpecialItem != null)
                        {
                            // Only an ordered special item that has not timed out is billed and
                            // marked served. Otherwise the cleanup below still runs and matched is
                            // still set, with no bill, XP or served flag.
                            if (moveCustomer.customerOrderedSpecialItem[0].IsOrdered && !moveCustomer.customerOrderedSpecialItem[0].IsTimeOver)
                            {
                                moveCustomer.customerOrderedSpecialItem[0].IsServed = true;
                                // The served-special flags are indexed by MoveCustomer.customerID,
                                // while the bill and XP below use the CustomerID component's ID.
                                CustomerHandler.instance.customerDetails[moveCustomer.customerID].IsServedSpecialItem = true;
                                CustomerHandler.instance.customerDetailsForTotal[moveCustomer.customerID].IsServedSpecialItem = true;

                                int cID = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                noOfCoins = item.GetComponent<ProductDetails>().price;
                                NoOfExperiencePoint = item.GetComponent<ProductDetails>().XP;
                                // The special item adds to bill and XP but never touches ItemID or
                                // NumberOfItemOrdered. It cannot complete the order, and the tip
                                // block is never reached from here.
                                CustomerHandler.instance.customerDetails[cID].BillAmount += noOfCoins;
                                CustomerHandler.instance.customerDetailsForTotal[cID].BillAmount += noOfCoins;
                                CustomerHandler.instance.customerDetails[cID].XP += NoOfExperiencePoint;
                                CustomerHandler.instance.customerDetailsForTotal[cID].XP += NoOfExperiencePoint;
                                    // wrongDelivery is cleared on a valid special serve even while
                                    // regular items are still owed.
                                    wrongDelivery = false;

                                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER); //Appetizers delivery audio played

                                    // MoveCustomer removes its special item. The order marker at
                                    // index i is not destroyed in this case.
                                    moveCustomer.DestroySpecialItem();

                                // The totals are refreshed without any change to the counts, so
                                // totalItemsServed reflects the regular items only.
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[cID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[cID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[cID].ItemName;
                                Global.itemServed = "danish_pastry";
                            }
                        }
                        
                        // The cleanup runs whenever the IDs match, whether or not the special
                        // order was valid.
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();
                        for (int k = 0; k < item.childCount; k++)
                        {
                            Destroy( item.GetChild(k).gameObject);
                        }
                        isItemSelected = false;

                        // Here itemSelected is hidden, the SpecialItem2 on its direct parent is
                        // reset, and its own sprite is re-enabled.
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
                        // i is not moved to the loop end here, so any earlier marker with ID 271
                        // runs this block again, events included.
                        matched = true;
                        }
                        break;
                    }
                }
            }
        }
        // matched is a class field that this method sets but does not clear. While it is true,
        // every entry in scaleCustomers gets back its original X and Y with Z fixed at 1, and the
        // order scale is reset.
        if (matched == true)
        {
            for (int i = 0; i < scaleCustomers.Length; i++)
            {
                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                customerScaledObj = null;
            }
            ResetCustomerOrderScale();
        }
    }
}
