/*
 * Checks an item the player drops on a customer against that customer's open order slots and, on a
 * match, serves it. Serving bills the item, shortens the customer's remaining order and extends
 * their waiting time, and updates many global, quest, mission and achievement counters. Order
 * slots are the customer's children past CustomerHandler.customerDefaultChildCount, and each one
 * carries a ProductDetails ID. Items with a ProductManager and items with a ProductDetails (IDs
 * 130, 131 and 132) take separate branches that repeat the same billing and order-completion
 * steps. The static Global, CustomQuestManager and CustomerHandler.instance data is shared state,
 * as are this class's selection fields, which every successful branch clears so the next drag
 * starts from an empty selection.
 */
using UnityEngine;

public partial class BakeryKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Compares item with each order slot of customer and stops at the first slot it can serve. A
    /// match bills that customer's record. If the match was the last open item, the customer is
    /// finished: a tip is worked out and the customer either leaves or stays for a special item.
    /// The slot object and the dragged visuals are then removed. The method returns nothing, so
    /// callers see the outcome only through fields such as matched and wrongDelivery and through
    /// the Global counters.
    /// </summary>
    private void CheckProduct(Transform customer, Transform item)
    {
        // Children up to customerDefaultChildCount belong to the customer itself, so only a higher
        // childCount means any order slot exists. With no slots nothing is served, but the matched
        // check at the end of the method still runs.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // The loop runs backward so that destroying a matched order child cannot shift the
            // index of a slot still to be visited. Destroy is deferred to the end of the frame, so
            // childCount does not drop during this call anyway. The loop stops after the first
            // match, so a second order slot for the same product is not served and billed by the
            // same item.
            bool orderServed = false;
            // Worked example: with customerDefaultChildCount 2 and childCount 4, the loop visits i
            // = 3 and then i = 2, and ends before index 1. It also ends early once orderServed is
            // set.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1 && !orderServed; i--)
            {
                // Every order slot must carry a ProductDetails component. GetComponent returns
                // null without one, and reading ID would then throw. This ID is the product the
                // slot asks for and is compared with the dropped item below.
                int iCustomerProductId = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                // price, XP and tip start at zero for each visited slot. A tip is only set when a
                // customer's whole order is done, so a partly served order keeps tip at 0.
                int price = 0;
                int XP = 0;
                int tip = 0;

                // Unity's implicit bool on a component is true only when it exists. A
                // ProductManager marks a prepared product, and this branch also requires
                // isItemPrepared. An item without one falls through to the ProductDetails branch
                // below.
                if (item.GetComponent<ProductManager>())
                {
                    // Both conditions must hold: the product ID equals the slot's ID, and the item
                    // is marked prepared. An unprepared product with the right ID is not served by
                    // this branch.
                    if (item.GetComponent<ProductManager>().productID == iCustomerProductId && item.GetComponent<ProductManager>().isItemPrepared)
                    {
                        // The Dishes quest event fires once per matched prepared product, before
                        // any billing, and passes -1 for both numeric arguments.
                        DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
                        // This switch only has a case for IDs 66 through 129. Other prepared
                        // product IDs skip it and leave the item's holder untouched.
                        switch (iCustomerProductId)
                        {
                            #region Pizza Ovens

                            // All of IDs 66 through 129 share one body. That body frees whatever
                            // currently holds the item, either a plate or a pizza oven.
                            case 66:
                            case 67:
                            case 68:
                            case 69:
                            case 70:
                            case 71:
                            case 72:
                            case 73:
                            case 74:
                            case 75:
                            case 76:
                            case 77:
                            case 78:
                            case 79:
                            case 80:
                            case 81:
                            case 82:
                            case 83:
                            case 84:
                            case 85:
                            case 86:
                            case 87:
                            case 88:
                            case 89:
                            case 90:
                            case 91:
                            case 92:
                            case 93:
                            case 94:
                            case 95:
                            case 96:
                            case 97:
                            case 98:
                            case 99:
                            case 100:
                            case 101:
                            case 102:
                            case 103:
                            case 104:
                            case 105:
                            case 106:
                            case 107:
                            case 108:
                            case 109:
                            case 110:
                            case 111:
                            case 112:
                            case 113:
                            case 114:
                            case 115:
                            case 116:
                            case 117:
                            case 118:
                            case 119:
                            case 120:
                            case 121:
                            case 122:
                            case 123:
                            case 124:
                            case 125:
                            case 126:
                            case 127:
                            case 128:
                            case 129:
                                {
                                    // The item's parent is checked for a PlateDetails first and
                                    // only then for a PizzaOven. If the parent has neither
                                    // component, nothing is reset.
                                    if (item.parent.GetComponent<PlateDetails>())
                                        item.parent.GetComponent<PlateDetails>().ResetPlate();
                                    else if (item.parent.GetComponent<PizzaOven>())
                                        item.parent.GetComponent<PizzaOven>().ResetAfterPuttingInRightPlace();
                                }
                                break;

                                #endregion
                        }

                        // Only the IDs listed here, a subset of 66–129, raise
                        // Global.noOfCakeServedWithCherry and re-run the mission check. Every
                        // other matched ID skips this counter.
                        switch (iCustomerProductId)
                        {
                            case 70:
                            case 75:
                            case 78:
                            case 80:
                            case 81:
                            case 84:
                            case 86:
                            case 87:
                            case 89:
                            case 90:
                            case 91:
                            case 92:
                            case 94:
                            case 95:
                            case 96:
                            case 97:
                            case 102:
                            case 107:
                            case 110:
                            case 112:
                            case 113:
                            case 116:
                            case 118:
                            case 119:
                            case 121:
                            case 122:
                            case 123:
                            case 124:
                            case 126:
                            case 127:
                            case 128:
                            case 129:
                                {
                                    Global.noOfCakeServedWithCherry++;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                                break;
                        }

                        // Only the serve that finds this counter at zero schedules the five-second
                        // check, so later serves within that window just add to the count. Invoke
                        // calls the named method on this component after the delay. The name is a
                        // plain string, so renaming that method stops the call without any compile
                        // error.
                        if (Global.noOfCakeServedIn5Seconds == 0)
                        {
                            Invoke("ChecknoOfCakeServedIn5Seconds", 5.0f);
                        }
                        // The eight-second counter follows the same pattern: the first serve while
                        // the count is zero schedules ChecknoOfCakeServedIn8Seconds, and each
                        // serve increments the count below.
                        if (Global.TotalNoOfCakesServedIn8Sec == 0)
                        {
                            Invoke("ChecknoOfCakeServedIn8Seconds", 8.0f);
                        }
                        Global.noOfCakeServedIn5Seconds++;
                        Global.TotalNoOfCakesServedIn8Sec++;
                        // customerID indexes both CustomerHandler arrays. customerDetails tracks
                        // what is still open (remaining items, current waiting time).
                        // customerDetailsForTotal keeps the order's full size and full waiting
                        // time, which serve as cap and baseline further down.
                        int customerID = customer.GetComponent<CustomerID>().ID;
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                        // Price and XP come from the prepared product's ProductManager, not from
                        // the order slot. They are added in full to both records, so each matched
                        // item counts once on the bill.
                        price = item.GetComponent<ProductManager>().productPrice;
                        XP = item.GetComponent<ProductManager>().XP;
                        CustomerHandler.instance.customerDetails[customerID].BillAmount += price;
                        CustomerHandler.instance.customerDetails[customerID].XP += XP;
                        CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += price;
                        CustomerHandler.instance.customerDetailsForTotal[customerID].XP += XP;
                        // The delivery sound plays for every matched prepared product, whether or
                        // not it completes the order.
                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);
                        // itemOrderedCount is how many items the customer still waits for. If it
                        // is already zero, the whole removal block is skipped and the code goes
                        // straight to the order-finished path below.
                        int itemOrderedCount = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                        if (itemOrderedCount > 0)
                        {
                            // The loop removes only the first entry in ItemID equal to the served
                            // product, and scans only the first itemOrderedCount entries.
                            // Duplicates of the same product therefore stay in the list for later
                            // serves.
                            for (int i1 = 0; i1 < itemOrderedCount; i1++)
                            {
                                if (CustomerHandler.instance.customerDetails[customerID].ItemID[i1] == iCustomerProductId)
                                {
                                    CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(i1);
                                    break;
                                }
                            }
                            // The remaining count drops by one after the scan whether or not a
                            // matching ItemID entry was found. From here on this count, not the
                            // list length, decides whether the order is finished.
                            itemOrderedCount--;
                            if (itemOrderedCount != 0)
                            {
                                // While items are still open, the customer earns extra patience
                                // indexed by how many remain. Example: 3 ordered, one served,
                                // count now 2, so WaitingTime grows by increaseWaitingTime[2].
                                // MoveCustomer.increaseBy gets that same amount scaled by its
                                // decreamentAmount. The index has to stay within
                                // increaseWaitingTime's length.
                                CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[itemOrderedCount];
                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrderedCount] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                // The extension is capped at the full waiting time. Example: full
                                // 30, current 25, extension 10 gives 35, which is clamped back to
                                // 30. A customer can therefore never wait longer than at the
                                // start.
                                if (CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
                                {
                                    CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
                                }
                            }
                            // The reduced count is written back only to customerDetails.
                            // customerDetailsForTotal keeps the original count, which the item
                            // totals and the two-or-more-items quest check read.
                            CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = itemOrderedCount;
                        }
                        // Everything inside runs once per customer, when the last open item is
                        // served. This is where the tip, served flags, level counters and the
                        // customer's departure or special-item offer are handled.
                        if (itemOrderedCount == 0)
                        {
                            Global.totalNoOfCustomersServed++;

                            // Quest counters move only when all three hold: the player is
                            // eligible, an internet connection is reported, and the saved
                            // levelCompletedForQuest value is at least 6. This branch also
                            // requires Global.IsQuestActivatedOnBoardingDone.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                            {
                                if (Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.totalCustServed++;
                                    // The per-location count rises only when the quest's selected
                                    // location equals the current city. The two-or-more-items
                                    // check below instead compares that location with the fixed
                                    // value 3.
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    {
                                        CustomQuestManager.totalCustServedInLoc++;
                                    }
                                    // The original order size decides this quest. Example: a
                                    // customer who ordered 2 items counts once, here, when the
                                    // second item is served.
                                    if (CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
                                    {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                        {
                                            CustomQuestManager.served2orMoreOrderInLoc++;
                                        }
                                        CustomQuestManager.served2orMoreOrder++;
                                    }
                                }
                            }
                            // The three serving achievements are re-checked on every finished
                            // customer, after totalNoOfCustomersServed has been incremented.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
                            // The tip depends on how much patience is left. Example: full waiting
                            // time 20, remaining 12: 20 / 2 = 10 < 12, so the tip is 4. With 8
                            // remaining, 10 < 8 is false and the tip stays 0. The tip is always
                            // either 0 or 4.
                            if (CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
                            {
                                int ii = 4;
                                tip = ii;
                            }
                            // The served flag and the tip are written to both records, so any code
                            // that reads either array sees a finished customer with the same tip.
                            CustomerHandler.instance.customerDetails[customerID].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
                            CustomerHandler.instance.customerDetails[customerID].TipAmount = tip;
                            CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tip;
                            // The same tip is added to several level and lifetime totals in this
                            // block. Each of those totals rises by 0 or 4 per finished customer.
                            Global.tipEarnedInCurrentLevel += tip;
                            Global.noOfCustomersServedInCurrentLevel++;

                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                            {
                                {
                                    // Time taken is full waiting time minus remaining waiting
                                    // time, and 3.0 or less counts as a fast serve. Example: 30
                                    // full, 28 remaining gives 2, which counts. Unlike the
                                    // matching check in the hot chocolate case, this branch does
                                    // not require IsQuestActivatedOnBoardingDone.
                                    if ((CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime) <= 3.0f)
                                    {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                        {
                                            CustomQuestManager.servedWithin3SecInLoc++;
                                        }
                                        CustomQuestManager.servedWithin3Sec++;
                                    }
                                }
                            }
                            Global.totalTipsEarned += tip;
                            // The tip-giver counters rise only for a nonzero tip, which here means
                            // exactly 4.
                            if (tip > 0)
                            {
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                {
                                    if (Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        CustomQuestManager.noOfCustGaveTips++;
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        {
                                            CustomQuestManager.noOfCustGaveTipsInLoc++;
                                        }
                                    }
                                }
                                Global.noOfCustomerWhoPayedTipInALevel++;
                            }
                            Global.totalTipRecievedInALevel += tip;
                            // Only the price of the item that finished the order is added here.
                            // Earlier items of the same order were billed but not added to this
                            // total.
                            Global.totalNoOfCoinsEarnedFromServingPasta += price;

                            // The tip and coin achievements are re-checked after the tip totals
                            // have been updated above.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn100000tips);
                            // TipsCollect is reported with the actual tip, so a finished customer
                            // who gave no tip still sends this event with 0.
                            DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
                            // The finished customer's MoveCustomer drives their voice, animation
                            // state checks, special item offer and exit path below.
                            MoveCustomer customerToRandom = customer.GetComponent<MoveCustomer>();
                            // About half of finished customers say something. A customer in the
                            // Normal or NoExpression animator state plays voice index 4, and any
                            // other state plays index 5. customerVoices therefore needs at least
                            // six entries.
                            if (GameManager.instance.RandomBoolean())
                            {
                                if (customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                {
                                    SoundManager.instance.PlayCustomerVoice(customerToRandom.customerVoices[4]);
                                }
                                else
                                {
                                    SoundManager.instance.PlayCustomerVoice(customerToRandom.customerVoices[5]);
                                }
                            }

                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                            {
                                // A customer counts as angry when layer 0 of their animator is in
                                // the Angry or Furious state at the moment of serving. This branch
                                // counts them without checking IsQuestActivatedOnBoardingDone.
                                if (customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                    {
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    }
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }
                            // A correct delivery clears wrongDelivery.
                            wrongDelivery = false;
                            // Serving a finished order during the DragCakeToCustomer tutorial step
                            // hides that hint and shows the next one. All three conditions must
                            // hold.
                            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedSquareCake && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragCakeToCustomer))
                            {
                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragCakeToCustomer);
                                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapHereToMakeWaffels);
                            }
                            // Finishing the second tutorial delivery ends the tutorial. startTime
                            // is moved back so the level timer resumes as if timeBeforeOnBoarding
                            // plus 2 seconds had passed. Example: Time.time 50 and
                            // timeBeforeOnBoarding 10 give startTime 38, which is 12 seconds of
                            // elapsed time. The timer and the dustbin are then enabled again.
                            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGlazedSquareCake && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragCakeToCustomerAgain))
                            {
                                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragCakeToCustomerAgain);
                                CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2.0f;
                                OnBoarding.instance.disableTimer = false;
                                OnBoarding.instance.onBoardingPlaying = false;
                                OnBoarding.instance.orderedGlazedSquareCake = false;
                                Global.isBakerGlazeButterCakeOnBoardingDone = true;
                                dustbin.GetComponent<BoxCollider>().enabled = true;
                            }

                            // A customer with a special item list stays to be offered that item
                            // instead of leaving. Only element 0 of the list is ever read.
                            if (customerToRandom.customerOrderedSpecialItem != null)
                            {
                                SpecialItemDetail specialItem = customerToRandom.customerOrderedSpecialItem[0];

                                // This is skipped only when the special item is both time-over and
                                // served. If either is still false, the offer can be made,
                                // provided it has not been ordered yet.
                                if (!specialItem.IsTimeOver || !specialItem.IsServed)
                                {
                                    if (specialItem.IsOrdered == false)
                                    {
                                        // Only item IDs 10, 11, 25 and 132 spawn an offer. Any
                                        // other ID falls through without spawning anything.
                                        switch (specialItem.ItemId)
                                        {
                                            case 10:
                                                //Bruchetta
                                                customerToRandom.InstantiateBruschetta();
                                                break;
                                            case 11:
                                                //Cheesecake
                                                customerToRandom.InstantiateCheeseCake();
                                                break;
                                            case 25:
                                                //chocolate truffle
                                                customerToRandom.InstantiateChocolateTruffle();
                                                break;
                                            case 132:
                                                customerToRandom.InstantiateDonut();
                                                break;
                                        }
                                    }
                                }
                                // The glasses and kid counters are updated in both the staying and
                                // the leaving branch, so every finished customer is counted once.
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                                if (customer.GetComponent<CustomerCharacterstics>().isKid)
                                {
                                    Global.noOfKidServedInALevel++;
                                    MissionSystemManager.instance.CheckMissions();
                                }

                            }
                            else
                            {
                                // Random.Range with int bounds excludes the upper bound, so
                                // randomArr is 0 or 1 and picks one of the first two exit targets
                                // in customerGoingTarget.
                                int randomArr = UnityEngine.Random.Range(0, 2);
                                // isGoing marks the customer as leaving, and setting target below
                                // gives the point to head for.
                                customerToRandom.isGoing = true;
                                // The three-second count works like the cake counters: only a
                                // finished, leaving customer served while the count is zero
                                // schedules CheckNoOfCustomerServedIn3Secs.
                                if (Global.noOfCustomerServedIn3Seconds == 0)
                                {
                                    Invoke("CheckNoOfCustomerServedIn3Secs", 3.0f);
                                }
                                Global.noOfCustomerServedIn3Seconds++;

                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                                if (customer.GetComponent<CustomerCharacterstics>().isKid)
                                {
                                    Global.noOfKidServedInALevel++;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                                // Each sprite of this customer goes back to the default sorting
                                // layer stored for its customerNumber. Both customerSpriteHandler
                                // and Global.defaultCharacterLayer are indexed by that same
                                // number.
                                for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[customerToRandom.customerNumber].sprites.Length; i1++)
                                {
                                    GameManager.instance.customerSpriteHandler[customerToRandom.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[customerToRandom.customerNumber];
                                }
                                customerToRandom.target = customerToRandom.customerGoingTarget[randomArr];
                            }
                            // The coin check runs after the customer's served state and tip have
                            // been set above.
                            CheckAllCoinsCollected();
                            // delayInDelivery and tipAmount describe the customer who just
                            // finished. Example: full 30, remaining 18 gives a delay of 12.
                            Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
                            Global.tipAmount = tip;
                        }
                        // These summary values are written on every matched serve, finished or
                        // not. Example: 3 ordered with 1 still open gives totalItemsOrdered 3 and
                        // totalItemsServed 2. ItemName is taken from customerDetails.
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;

                        // The served product object is reactivated, and then its children and
                        // grandchildren are switched off rather than destroyed. This leaves the
                        // item object itself in place, and Reset at the end of this branch
                        // prepares it for reuse.
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();
                        for (int i1 = 0; i1 < item.childCount; i1++)
                        {
                            item.GetChild(i1).gameObject.SetActive(false);
                            for (int i2 = 0; i2 < item.GetChild(i1).childCount; i2++)
                            {
                                item.GetChild(i1).GetChild(i2).gameObject.SetActive(false);
                            }
                        }
                        // The matched order slot is destroyed. Destroy takes effect at the end of
                        // the frame, so the child indexes used during this call stay valid.
                        Destroy(customer.GetChild(i).transform.gameObject);
                        isItemSelected = false;
                        // The dragged copy gets back the scale stored in scaleX and scaleY and is
                        // then destroyed. The stored scale is zeroed and doScale is set back to
                        // true, so the next selection records its own scale.
                        if (selectedObject != null)
                        {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX = 0.0f;
                            scaleY = 0.0f;
                            doScale = true;
                            selectedObject = null;
                        }
                        // matched triggers the customer-scale reset after the loop. orderServed
                        // stops the loop, so one dropped item serves at most one slot.
                        matched = true;
                        orderServed = true;
                        // ProductManager.Reset runs last, after every value read from this
                        // component (ID, price, XP) has already been used.
                        item.GetComponent<ProductManager>().Reset();
                    }
                }
                else if (item.GetComponent<ProductDetails>())
                {
                    // Items with only ProductDetails are matched by the slot's ID, and each case
                    // also requires the item's own ID to equal it. A slot for any other ID does
                    // nothing with these items.
                    switch (iCustomerProductId)
                    {
                        #region DrinksId

                        // ID 130 is recorded as a Beverages quest event and in the drink counters,
                        // and sets itemServed to hot_chocolate. Apart from a few steps, its
                        // billing and order-finishing steps mirror the prepared-product branch.
                        case 130:
                            {
                                if (item.GetComponent<ProductDetails>().ID == 130)
                                {
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
                                    // Price and XP come from the item's ProductDetails here, not
                                    // from a ProductManager.
                                    int customerID = customer.GetComponent<CustomerID>().ID;
                                    DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                    price = item.GetComponent<ProductDetails>().price;
                                    XP = item.GetComponent<ProductDetails>().XP;
                                    CustomerHandler.instance.customerDetails[customerID].BillAmount += price;
                                    CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += price;
                                    CustomerHandler.instance.customerDetails[customerID].XP += XP;
                                    CustomerHandler.instance.customerDetailsForTotal[customerID].XP += XP;
                                    Global.totalNoOfDrinksServed++;
                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                    {
                                        if (Global.IsQuestActivatedOnBoardingDone)
                                        {
                                            CustomQuestManager.totalDrinksServed++;
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                            {
                                                CustomQuestManager.totalDrinksServedInLoc++;
                                            }
                                        }
                                    }
                                    // The hot chocolate counter uses its own five-second check,
                                    // scheduled only by the serve that finds the count at zero.
                                    if (Global.noOfHotCholteServedIn5sec == 0)
                                    {
                                        Invoke("ChecknoOfHotChocolateIn5seconds", 5.0f);
                                    }
                                    Global.noOfHotCholteServedIn5sec++;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                                    // Order bookkeeping as in the prepared-product branch: the
                                    // first ItemID entry equal to 130 is removed, the count drops
                                    // by one, and while items remain the waiting time is extended
                                    // and capped at its full value.
                                    int itemOrderedCount = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                                    if (itemOrderedCount > 0)
                                    {
                                        for (int i1 = 0; i1 < itemOrderedCount; i1++)
                                        {
                                            if (CustomerHandler.instance.customerDetails[customerID].ItemID[i1] == 130)
                                            {
                                                CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(i1);
                                                break;
                                            }
                                        }
                                        itemOrderedCount--;
                                        if (itemOrderedCount != 0)
                                        {
                                            CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[itemOrderedCount];
                                            customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrderedCount] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                            if (CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
                                            {
                                                CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
                                            }
                                        }
                                        CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = itemOrderedCount;
                                    }
                                    if (itemOrderedCount == 0)
                                    {
                                        Global.totalNoOfCustomersServed++;
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                        {
                                            if (Global.IsQuestActivatedOnBoardingDone)
                                            {
                                                CustomQuestManager.totalCustServed++;
                                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                                {
                                                    CustomQuestManager.totalCustServedInLoc++;
                                                }
                                                if (CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
                                                {
                                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                                    {
                                                        CustomQuestManager.served2orMoreOrderInLoc++;
                                                    }
                                                    CustomQuestManager.served2orMoreOrder++;
                                                }
                                            }
                                        }
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
                                        // The tip works the same way here: 4 if more than half of
                                        // the full waiting time is left, otherwise 0.
                                        if (CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
                                        {
                                            int ii = 4;
                                            tip = ii;
                                        }
                                        CustomerHandler.instance.customerDetails[customerID].IsServed = true;
                                        CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
                                        CustomerHandler.instance.customerDetails[customerID].TipAmount = tip;
                                        CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tip;
                                        Global.tipEarnedInCurrentLevel += tip;
                                        Global.noOfCustomersServedInCurrentLevel++;
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                        {
                                            // This fast-serve check also requires the onboarding
                                            // flag, together with a time taken of 3.0 or less.
                                            if (Global.IsQuestActivatedOnBoardingDone && ((CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime) <= 3.0f))
                                            {
                                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                                {
                                                    CustomQuestManager.servedWithin3SecInLoc++;
                                                }
                                                CustomQuestManager.servedWithin3Sec++;

                                            }
                                        }
                                        Global.totalTipsEarned += tip;
                                        if (tip > 0)
                                        {
                                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                            {
                                                if (Global.IsQuestActivatedOnBoardingDone)
                                                {
                                                    CustomQuestManager.noOfCustGaveTips++;
                                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                                    {
                                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                                    }
                                                }
                                            }
                                            Global.noOfCustomerWhoPayedTipInALevel++;
                                        }
                                        Global.totalTipRecievedInALevel += tip;

                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn100000tips);
                                        DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);

                                        MoveCustomer customerToRandom = customer.GetComponent<MoveCustomer>();
                                        if (GameManager.instance.RandomBoolean())
                                        {
                                            if (customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                            {
                                                SoundManager.instance.PlayCustomerVoice(customerToRandom.customerVoices[4]);
                                            }
                                            else
                                            {
                                                SoundManager.instance.PlayCustomerVoice(customerToRandom.customerVoices[5]);
                                            }
                                        }
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                        {
                                            if (Global.IsQuestActivatedOnBoardingDone)
                                            {
                                                if (customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                                {
                                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                                    {
                                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                                    }
                                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                                }
                                            }
                                        }
                                        wrongDelivery = false;
                                        // A finished drink customer with a special item list stays
                                        // to be offered it. Otherwise they leave by one of the two
                                        // exit targets, as in the prepared-product branch.
                                        if (customerToRandom.customerOrderedSpecialItem != null)
                                        {
                                            SpecialItemDetail specialItem = customerToRandom.customerOrderedSpecialItem[0];

                                            if (!specialItem.IsTimeOver || !specialItem.IsServed)
                                            {
                                                if (specialItem.IsOrdered == false)
                                                {
                                                    switch (specialItem.ItemId)
                                                    {
                                                        case 10:
                                                            //Bruchetta
                                                            customerToRandom.InstantiateBruschetta();
                                                            break;
                                                        case 11:
                                                            //Cheesecake
                                                            customerToRandom.InstantiateCheeseCake();
                                                            break;
                                                        case 25:
                                                            //chocolate truffle
                                                            customerToRandom.InstantiateChocolateTruffle();
                                                            break;
                                                        case 132:
                                                            customerToRandom.InstantiateDonut();
                                                            break;
                                                    }
                                                }
                                            }
                                            if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                            {
                                                Global.noOfCustomerServedWearingGlasses++;
                                            }
                                            if (customer.GetComponent<CustomerCharacterstics>().isKid)
                                            {
                                                Global.noOfKidServedInALevel++;
                                                MissionSystemManager.instance.CheckMissions();
                                            }

                                        }
                                        else
                                        {
                                            int randomArr = UnityEngine.Random.Range(0, 2);
                                            customerToRandom.isGoing = true;
                                            if (Global.noOfCustomerServedIn3Seconds == 0)
                                            {
                                                Invoke("CheckNoOfCustomerServedIn3Secs", 3.0f);
                                            }
                                            Global.noOfCustomerServedIn3Seconds++;
                                            if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                            {
                                                Global.noOfCustomerServedWearingGlasses++;
                                            }
                                            if (customer.GetComponent<CustomerCharacterstics>().isKid)
                                            {
                                                Global.noOfKidServedInALevel++;
                                                MissionSystemManager.instance.CheckMissions();
                                            }
                                            for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[customerToRandom.customerNumber].sprites.Length; i1++)
                                            {
                                                GameManager.instance.customerSpriteHandler[customerToRandom.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[customerToRandom.customerNumber];
                                            }
                                            customerToRandom.target = customerToRandom.customerGoingTarget[randomArr];
                                        }
                                        CheckAllCoinsCollected();
                                        Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
                                        Global.tipAmount = tip;
                                    }
                                    Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
                                    Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                                    Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;
                                    Global.itemServed = "hot_chocolate";
                                    // For drinks, the item's children are destroyed, not just
                                    // switched off as prepared products are.
                                    item.gameObject.SetActive(true);
                                    ResetCustomerOrderScale();
                                    for (int i1 = 0; i1 < item.childCount; i1++)
                                    {
                                        Destroy(item.GetChild(i1).gameObject);
                                    }

                                    Destroy(customer.GetChild(i).transform.gameObject);
                                    isItemSelected = false;
                                    // itemSelected is the dispenser sprite the drink was dragged
                                    // from. Its grandparent's BeverageManager is reset using the
                                    // dispenser's ID, and the sprite is shown again, before the
                                    // reference is cleared.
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
                                        scaleX = 0.0f;
                                        scaleY = 0.0f;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                    matched = true;
                                    orderServed = true;
                                }
                            }
                            break;
                        // ID 131 is billed like the drink, but reports a Dishes quest event,
                        // counts toward totalNoOfWaffleServed, re-runs the mission check and sets
                        // itemServed to waffle. This branch has no fast-serve quest count.
                        case 131:
                            {
                                if (item.GetComponent<ProductDetails>().ID == 131)
                                {
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
                                    int customerID = customer.GetComponent<CustomerID>().ID;
                                    DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                    price = item.GetComponent<ProductDetails>().price;
                                    XP = item.GetComponent<ProductDetails>().XP;
                                    CustomerHandler.instance.customerDetails[customerID].BillAmount += price;
                                    CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += price;
                                    CustomerHandler.instance.customerDetails[customerID].XP += XP;
                                    CustomerHandler.instance.customerDetailsForTotal[customerID].XP += XP;
                                    Global.totalNoOfWaffleServed++;
                                    MissionSystemManager.instance.CheckMissions();
                                    SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                                    // Order bookkeeping matches the other branches: the first
                                    // ItemID entry equal to 131 is removed, the count is
                                    // decremented, and the waiting time is extended and capped
                                    // while items remain.
                                    int itemOrderedCount = CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                                    if (itemOrderedCount > 0)
                                    {
                                        for (int i1 = 0; i1 < itemOrderedCount; i1++)
                                        {
                                            if (CustomerHandler.instance.customerDetails[customerID].ItemID[i1] == 131)
                                            {
                                                CustomerHandler.instance.customerDetails[customerID].ItemID.RemoveAt(i1);
                                                break;
                                            }
                                        }
                                        itemOrderedCount--;
                                        if (itemOrderedCount != 0)
                                        {
                                            CustomerHandler.instance.customerDetails[customerID].WaitingTime += increaseWaitingTime[itemOrderedCount];
                                            customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrderedCount] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                            if (CustomerHandler.instance.customerDetails[customerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime)
                                            {
                                                CustomerHandler.instance.customerDetails[customerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime;
                                            }

                                        }
                                        CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered = itemOrderedCount;
                                    }
                                    if (itemOrderedCount == 0)
                                    {
                                        Global.totalNoOfCustomersServed++;
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                        {
                                            if (Global.IsQuestActivatedOnBoardingDone)
                                            {
                                                CustomQuestManager.totalCustServed++;
                                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                                {
                                                    CustomQuestManager.totalCustServedInLoc++;
                                                }
                                                if (CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered >= 2)
                                                {
                                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                                    {
                                                        CustomQuestManager.served2orMoreOrderInLoc++;
                                                    }
                                                    CustomQuestManager.served2orMoreOrder++;
                                                }
                                            }
                                        }
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
                                        // Same tip rule: 4 when more than half of the full waiting
                                        // time is left, 0 otherwise.
                                        if (CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime / 2 < CustomerHandler.instance.customerDetails[customerID].WaitingTime)
                                        {
                                            int ii = 4;
                                            tip = ii;
                                        }
                                        CustomerHandler.instance.customerDetails[customerID].IsServed = true;
                                        CustomerHandler.instance.customerDetailsForTotal[customerID].IsServed = true;
                                        CustomerHandler.instance.customerDetails[customerID].TipAmount = tip;
                                        CustomerHandler.instance.customerDetailsForTotal[customerID].TipAmount = tip;
                                        Global.tipEarnedInCurrentLevel += tip;
                                        Global.noOfCustomersServedInCurrentLevel++;

                                        Global.totalTipsEarned += tip;
                                        if (tip > 0)
                                        {
                                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                            {
                                                if (Global.IsQuestActivatedOnBoardingDone)
                                                {
                                                    CustomQuestManager.noOfCustGaveTips++;
                                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                                    {
                                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                                    }
                                                }
                                            }
                                            Global.noOfCustomerWhoPayedTipInALevel++;
                                        }
                                        Global.totalTipRecievedInALevel += tip;

                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn100000tips);

                                        DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);

                                        MoveCustomer customerToRandom = customer.GetComponent<MoveCustomer>();
                                        if (GameManager.instance.RandomBoolean())
                                        {
                                            if (customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                            {
                                                SoundManager.instance.PlayCustomerVoice(customerToRandom.customerVoices[4]);
                                            }
                                            else
                                            {
                                                SoundManager.instance.PlayCustomerVoice(customerToRandom.customerVoices[5]);
                                            }
                                        }
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                                        {
                                            if (Global.IsQuestActivatedOnBoardingDone)
                                            {
                                                if (customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || customerToRandom.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                                {
                                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 3)
                                                    {
                                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                                    }
                                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                                }
                                            }
                                        }

                                        wrongDelivery = false;
                                        if (customerToRandom.customerOrderedSpecialItem != null)
                                        {
                                            SpecialItemDetail specialItem = customerToRandom.customerOrderedSpecialItem[0];

                                            if (!specialItem.IsTimeOver || !specialItem.IsServed)
                                            {
                                                if (specialItem.IsOrdered == false)
                                                {
                                                    switch (specialItem.ItemId)
                                                    {
                                                        case 10:
                                                            //Bruchetta
                                                            customerToRandom.InstantiateBruschetta();
                                                            break;
                                                        case 11:
                                                            //Cheesecake
                                                            customerToRandom.InstantiateCheeseCake();
                                                            break;
                                                        case 25:
                                                            //chocolate truffle
                                                            customerToRandom.InstantiateChocolateTruffle();
                                                            break;
                                                        case 132:
                                                            customerToRandom.InstantiateDonut();
                                                            break;
                                                    }
                                                }
                                            }
                                            if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                            {
                                                Global.noOfCustomerServedWearingGlasses++;
                                            }
                                            if (customer.GetComponent<CustomerCharacterstics>().isKid)
                                            {
                                                Global.noOfKidServedInALevel++;
                                                MissionSystemManager.instance.CheckMissions();
                                            }
                                        }
                                        else
                                        {
                                            int randomArr = UnityEngine.Random.Range(0, 2);
                                            customerToRandom.isGoing = true;
                                            if (Global.noOfCustomerServedIn3Seconds == 0)
                                            {
                                                Invoke("CheckNoOfCustomerServedIn3Secs", 3.0f);
                                            }
                                            Global.noOfCustomerServedIn3Seconds++;
                                            if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                            {
                                                Global.noOfCustomerServedWearingGlasses++;
                                            }
                                            if (customer.GetComponent<CustomerCharacterstics>().isKid)
                                            {
                                                Global.noOfKidServedInALevel++;
                                                MissionSystemManager.instance.CheckMissions();
                                            }
                                            for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[customerToRandom.customerNumber].sprites.Length; i1++)
                                            {
                                                GameManager.instance.customerSpriteHandler[customerToRandom.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[customerToRandom.customerNumber];
                                            }
                                            customerToRandom.target = customerToRandom.customerGoingTarget[randomArr];
                                        }
                                        CheckAllCoinsCollected();

                                        Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
                                        Global.tipAmount = tip;
                                    }
                                    Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
                                    Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                                    Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;
                                    Global.itemServed = "waffle";

                                    item.gameObject.SetActive(true);
                                    ResetCustomerOrderScale();
                                    for (int i1 = 0; i1 < item.childCount; i1++)
                                    {
                                        Destroy(item.GetChild(i1).gameObject);
                                    }
                                    Destroy(customer.GetChild(i).transform.gameObject);
                                    isItemSelected = false;
                                    // For this item the selected sprite is hidden instead of
                                    // shown. The PotatoWedgesManager two levels up is reset and
                                    // the parent's renderer is turned back on.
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
                                        scaleX = 0.0f;
                                        scaleY = 0.0f;
                                        doScale = true;
                                        selectedObject = null;

                                    }
                                    matched = true;
                                    orderServed = true;
                                    // ResetCustomerOrderScale runs a second time in this case,
                                    // after the selection fields have been cleared.
                                    ResetCustomerOrderScale();
                                }
                            }
                            break;
                        // ID 132 is the special item a customer may be offered after their order
                        // is done. It does not remove an order slot or change NumberOfItemOrdered,
                        // so it never finishes an order.
                        case 132:
                            {
                                if (item.GetComponent<ProductDetails>().ID == 132)
                                {

                                    // The quest event and the analytics event are sent as soon as
                                    // the IDs match, before checking whether the customer's offer
                                    // is still open.
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);
                                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
                                    MoveCustomer customerToRandom = customer.GetComponent<MoveCustomer>();
                                    if (customerToRandom.customerOrderedSpecialItem != null)
                                    {
                                        // The special item is billed only if the customer's first
                                        // offer was ordered and has not timed out. If not, the
                                        // item is still consumed and the selection cleared below,
                                        // with no bill.
                                        if (customerToRandom.customerOrderedSpecialItem[0].IsOrdered &&
                                       !customerToRandom.customerOrderedSpecialItem[0].IsTimeOver)
                                        {
                                            // The served flags are written through
                                            // MoveCustomer.customerID, while billing below indexes
                                            // the arrays by the CustomerID component's ID.
                                            customerToRandom.customerOrderedSpecialItem[0].IsServed = true;
                                            CustomerHandler.instance.customerDetails[customerToRandom.customerID].IsServedSpecialItem = true;
                                            CustomerHandler.instance.customerDetailsForTotal[customerToRandom.customerID].IsServedSpecialItem = true;
                                            int customerID = customer.GetComponent<CustomerID>().ID;
                                            DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                            price = item.GetComponent<ProductDetails>().price;
                                            XP = item.GetComponent<ProductDetails>().XP;
                                            CustomerHandler.instance.customerDetails[customerID].BillAmount += price;
                                            CustomerHandler.instance.customerDetailsForTotal[customerID].BillAmount += price;
                                            CustomerHandler.instance.customerDetails[customerID].XP += XP;
                                            CustomerHandler.instance.customerDetailsForTotal[customerID].XP += XP;
                                            // tip is still 0 here, because no tip rule runs for
                                            // special items, so TipsCollect is reported with 0.
                                            DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
                                            wrongDelivery = false;
                                            SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                            // DestroySpecialItem on the customer removes the offer
                                            // once it has been served.
                                            customerToRandom.DestroySpecialItem();

                                            Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
                                            Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                                            Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerID].ItemName;
                                            Global.itemServed = "donut";
                                        }
                                    }
                                    // These cleanup steps run whether or not the offer was billed:
                                    // item children are destroyed, the SpecialItem2 holder is
                                    // reset, and the dragged copy is removed.
                                    item.gameObject.SetActive(true);
                                    ResetCustomerOrderScale();

                                    for (int i1 = 0; i1 < item.childCount; i1++)
                                    {
                                        Destroy(item.GetChild(i1).gameObject);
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
                                        Destroy(selectedObject);
                                        scaleX = 0.0f;
                                        scaleY = 0.0f;
                                        doScale = true;
                                        selectedObject = null;
                                    }
                                    // Here matched and orderServed are set even when the offer
                                    // check above failed, so an unbilled special item still ends
                                    // the loop and triggers the scale reset.
                                    matched = true;
                                    orderServed = true;
                                }
                                break;
                            }
                            #endregion
                    }
                }
            }
        }
        // matched is a class field. This method only sets it to true and never clears it. When it
        // is true, every entry in scaleCustomers gets back its original X and Y scale with Z set
        // to 1, and customerScaledObj is cleared.
        if (matched)
        {
            for (int i2 = 0; i2 < scaleCustomers.Length; i2++)
            {
                scaleCustomers[i2].customerobj.localScale = new Vector3(scaleCustomers[i2].originalScaleX, scaleCustomers[i2].originalScaleY, 1.0f);
                customerScaledObj = null;
            }
            // The order scale is reset once more after the customer objects are restored, even
            // when a branch above already called it.
            ResetCustomerOrderScale();
        }
    }
}
