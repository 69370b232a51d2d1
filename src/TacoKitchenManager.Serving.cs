/*
 * Matches a dish dropped on a customer against that customer's order icons and settles the sale,
 * then restores selection, plate and scale state. CheckProduct takes plated dishes that carry
 * ProductManager down one path and the 727 and 728 trays that carry ProductDetails down another.
 * For each match it adds bill and XP to both CustomerHandler detail lists, removes the icon and,
 * once the last item is served, handles tips, counters and achievements before the customer leaves
 * or is offered a special item. ResetCustomerOrderScale puts order icons back to their base size
 * after a delivery. resetSelected and EnableItem settle the dragged object and the tray it came
 * from. They share fields such as selectedObject, itemSelected, isItemSelected,
 * dontCheckForAppetizer and matched.
 */
using UnityEngine;
using DG.Tweening;

public partial class TacoKitchenManager : MonoBehaviour {
    /// <summary>
    /// Walks the customer's order icons and settles every icon whose ID equals the dropped item's
    /// product ID. Plated items compare ProductManager.productID, and the 727 and 728 trays compare
    /// ProductDetails.ID. The running sums go into both customerDetails (the live order) and
    /// customerDetailsForTotal (the full order) at the index held by the customer's CustomerID.
    /// </summary>
    void CheckProduct(Transform customer, Transform item) {
        // Children up to customerDefaultChildCount are the customer's own parts, and only the
        // children after them are order icons. A customer with no extra children skips straight to
        // the matched reset at the end.
        if(customer.childCount > CustomerHandler.customerDefaultChildCount) {
            // Walks from the last child down to the first icon, so icons added last are checked
            // first.
            for(int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--) {
                // Every order icon must carry ProductDetails. Otherwise reading ID here throws
                // before any matching is done.
                int childName = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                // These are reset for each icon. The tip stays 0 unless a completed order passes
                // the waiting-time test below.
                int bill = 0;
                int tip = 0;
                int XP = 0;
                Debug.Log("Came Here In Check Product Product ");
                // A dropped object with ProductManager takes the plated-dish path. An object
                // without it falls through to the ProductDetails check for the 727 and 728 trays.
                if(item.GetComponent<ProductManager>()) {
                    if(item.GetComponent<ProductManager>().productID == childName) {
                        DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
                        // Any ID from 704 to 726 clears the plate the item sits on, so the item
                        // needs a parent with PlateDetails. IDs outside that range leave the plate
                        // as it is.
                        switch(childName) {
                            case 704:
                            case 705:
                            case 706:

                            case 707:

                            case 708:

                            case 709:

                            case 710:
                            case 711:
                            case 712:
                            case 713:
                            case 714:
                            case 715:
                            case 716:

                            case 717:

                            case 718:

                            case 719:
                            case 720:
                            case 721:
                            case 722:
                            case 723:
                            case 724:
                            case 725:
                            case 726:
                                item.parent.GetComponent<PlateDetails>().ResetPlate();
                                break;
                        }
                        // Keeps per-dish counters. IDs 714 to 723 add to the bowl count, 705 to
                        // 713 to the hard shell count, and 724, 725 and 726 each have their own
                        // chips counter. Any other ID changes none of them.
                        switch(childName) {
                            case 714:
                            case 715:
                            case 716:
                            case 717:
                            case 718:
                            case 719:
                            case 720:
                            case 721:
                            case 722:
                            case 723:
                                Global.NoOfBowlTacoserved++;
                                break;
                            case 705:
                            case 706:

                            case 707:

                            case 708:

                            case 709:

                            case 710:
                            case 711:
                            case 712:
                            case 713:
                                Global.NoOfHardShellserved++;
                                break;
                            case 724:
                                Global.NoOfGlucomoleAndChipsServed++;
                                break;
                            case 726:
                                Global.NoOfBeansAndChipsServed++;
                                break;
                            case 725:
                                Global.NoOfSalsaAndChipsServed++;
                                break;
                        }

                        Debug.Log("CheckProduct Products Called :::::: 000000 " + childName);
                        // Onboarding steps run only while onboarding is playing and its current
                        // step matches. Serving 705 moves the tutorial from the taco step to the
                        // coin step, and serving 724 ends the chips step.
                        switch(childName) {
                            case 705:
                                if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.TacoIsReadyToServe && OnBoarding.instance.onBoardingPlaying) {
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.TacoIsReadyToServe);
                                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.CollectCoinsTaco);
                                }
                                break;
                            case 724:
                                if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ChipsIsReadyToServe && OnBoarding.instance.onBoardingPlaying) {
                                    OnBoarding.instance.disableTimer = false;
                                    OnBoarding.instance.spawnSecondCustomerForOnBoarding = false;
                                    // Backdates the customer clock so it behaves as if
                                    // timeBeforeOnBoarding plus 2 seconds had already passed. For
                                    // example, with Time.time at 30 and timeBeforeOnBoarding at 5,
                                    // startTime becomes 23.
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2.0f;
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ChipsIsReadyToServe);
                                    OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
                                    Global.isTacoStreetLevel1ChipsOnBoardingDone = true;
                                    Global.isTacoStreetLevel1TacoOnBoardingDone = true;
                                    // The dustbin collider comes back only here, once the chips
                                    // onboarding is done. It also marks both level-1 onboarding
                                    // flags as done.
                                    instance.dustbin.GetComponent<BoxCollider>().enabled = true;
                                }
                                break;
                        }
                        // Chips deliveries set dontCheckForAppetizer, so the next EnableItem call
                        // does not re-enable the Empanada or Nacho tray. They also reset the chips
                        // tray through the PotatoWedgesManager two parents above itemSelected.
                        switch(childName) {
                            case 724:
                            case 726:
                            case 725:
                                this.dontCheckForAppetizer = true;
                                itemSelected.transform.parent.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                                break;
                        }
                        // idFirst indexes both detail lists. customerDetails holds what is still
                        // outstanding, and customerDetailsForTotal keeps the full order and the
                        // starting waiting time, which later steps use as the reference.
                        int idFirst = customer.GetComponent<CustomerID>().ID;
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                        bill = item.GetComponent<ProductManager>().productPrice;
                        XP = item.GetComponent<ProductManager>().XP;
                        // Bill and XP go into both records, so the live and total copies stay
                        // equal in these two fields.
                        CustomerHandler.instance.customerDetails[idFirst].BillAmount += bill;
                        CustomerHandler.instance.customerDetails[idFirst].XP += XP;
                        CustomerHandler.instance.customerDetailsForTotal[idFirst].BillAmount += bill;
                        CustomerHandler.instance.customerDetailsForTotal[idFirst].XP += XP;
                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);
                        // NumberOfItemOrdered is the count still outstanding. When it is already
                        // 0, nothing is removed and the code goes straight to the completion
                        // block.
                        int itemToOrder = CustomerHandler.instance.customerDetails[idFirst].NumberOfItemOrdered;
                        if(itemToOrder > 0) {
                            // Removes only the first ItemID entry equal to the served ID. An order
                            // holding the same dish twice keeps the second copy for a later
                            // delivery.
                            for(int j = 0; j < itemToOrder; j++) {
                                if(CustomerHandler.instance.customerDetails[idFirst].ItemID[j] == childName) {
                                    CustomerHandler.instance.customerDetails[idFirst].ItemID.RemoveAt(j);
                                    break;
                                }
                            }
                            itemToOrder -= 1;
                            if(itemToOrder != 0) {
                               
                                // Each served item buys the customer extra patience, indexed by
                                // how many items are still left. For example, with 3 ordered and
                                // one served, itemToOrder is 2, so WaitingTime grows by
                                // increaseWaitingTime[2]. MoveCustomer.increaseBy is set to that
                                // amount times decreamentAmount.
                                CustomerHandler.instance.customerDetails[idFirst].WaitingTime += (increaseWaitingTime[itemToOrder]);

                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemToOrder] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                               
                                // Caps the extension so the live waiting time never exceeds the
                                // starting value kept in the total record.
                                if(CustomerHandler.instance.customerDetails[idFirst].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime) {
                                    CustomerHandler.instance.customerDetails[idFirst].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime;
                                }
                            }
                            CustomerHandler.instance.customerDetails[idFirst].NumberOfItemOrdered = itemToOrder;
                        }
                        // Reaching 0 here means this delivery completed the order, so the customer
                        // is paid off and sent on.
                        if(itemToOrder == 0) {
                            // The first completion, seen when the counter is 0, schedules the
                            // 7-second check. Later completions inside that window only raise the
                            // count that the check will read.
                            if(Global.NoOfCustomersServedIn7SecondsTaco == 0) {
                                this.Invoke("CheckNoOfCustomerServed7InSeconds", 7f);
                            }
                            ++Global.NoOfCustomersServedIn7SecondsTaco;
                            ++Global.totalNoOfCustomersServed;
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            // A tip needs more than half the starting patience to remain. With a
                            // starting WaitingTime of 60, 40 left passes because 30 < 40, while 25
                            // left does not.
                            if(CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime / 2 < CustomerHandler.instance.customerDetails[idFirst].WaitingTime) {
                                int totalItemPurchased = CustomerHandler.instance.customerDetailsForTotal[idFirst].NumberOfItemOrdered;
                                int tipGiven = 0;
                                // totalItemPurchased is the full order size from the total record.
                                // Orders of more than one item get globalTip whatever the last
                                // dish was.
                                if(totalItemPurchased > 1) {
                                    tipGiven = globalTip;
                                } else {
                                    // Single-item orders get globalTip for each ID listed below.
                                    // An ID not listed leaves tipGiven at 0, yet the tip counter
                                    // below is still raised.
                                    switch(childName) {
                                        case 705:
                                        case 710:

                                        case 715:

                                        case 720:

                                        case 724:
                                            // These IDs also feed a 5-second window. The first one
                                            // schedules Serve3dishesWithGlucamolein5secondsInTaco,
                                            // and each one raises the running count.
                                            if(Global.TotalNoOfGlucamoleServedin5Second == 0) {
                                                this.Invoke("Serve3dishesWithGlucamolein5secondsInTaco", 5f);
                                            }
                                            ++Global.TotalNoOfGlucamoleServedin5Second;
                                            tipGiven = globalTip;
                                            break;
                                        case 704:
                                        case 706:

                                        case 707:

                                        case 708:

                                        case 709:
                                        case 711:
                                        case 712:
                                        case 713:
                                        case 714:
                                        case 716:

                                        case 717:

                                        case 718:

                                        case 719:
                                        case 721:
                                        case 722:
                                        case 723:
                                        case 725:
                                        case 726:
                                        case 727:
                                            tipGiven = globalTip;
                                            break;
                                    }
                                }
                                tip = tipGiven;
                                ++Global.noOfCustomersGaveTipInALevel;
                                // Once as many customers have passed the tip test as there are
                                // entries in customerDetails, the tip-from-everyone flag is set
                                // and missions are rechecked.
                                if(Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count) {
                                    Global.isCollectTipFromEveryCustomerInTacoStreet = true;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }
                            // The served flag and final tip are written to both records so either
                            // list reports the finished order.
                            CustomerHandler.instance.customerDetails[idFirst].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[idFirst].IsServed = true;
                            CustomerHandler.instance.customerDetails[idFirst].TipAmount = tip;
                            CustomerHandler.instance.customerDetailsForTotal[idFirst].TipAmount = tip;
                            // Level and lifetime tip totals are raised even when tip is 0. Only
                            // noOfCustomerWhoPayedTipInALevel requires a positive tip.
                            Global.tipEarnedInCurrentLevel += tip;
                            ++Global.noOfCustomersServedInCurrentLevel;
                            Global.totalTipsEarned += tip;
                            if(tip > 0) {
                                ++Global.noOfCustomerWhoPayedTipInALevel;
                            }
                            Global.totalTipRecievedInALevel += tip;
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                            DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
                            MoveCustomer moveScript = customer.GetComponent<MoveCustomer>();
                            // When RandomBoolean returns true, a thank-you voice plays. Voice 4 is
                            // used if the animator's base layer is in the Normal or NoExpression
                            // state, and voice 5 otherwise.
                            if(GameManager.instance.RandomBoolean()) {
                                if(moveScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                {
                                    SoundManager.instance.PlayCustomerVoice(moveScript.customerVoices[4]);
                                } else
                                  {
                                    SoundManager.instance.PlayCustomerVoice(moveScript.customerVoices[5]);
                                }
                            }
                            wrongDelivery = false;
                            // A customer with a special-item list stays put and may be offered the
                            // special item. A customer without one leaves in the else branch
                            // below.
                            if(moveScript.customerOrderedSpecialItem != null) {
                                SpecialItemDetail tempSplitem = moveScript.customerOrderedSpecialItem[0];
                                // Nothing is offered when the special item's time is over and it
                                // was already served.
                                if(tempSplitem.IsTimeOver && tempSplitem.IsServed) {

                                } else {
                                    // Only an item not yet ordered is offered. ID 728 spawns the
                                    // flan through MoveCustomer, and other IDs do nothing.
                                    if(!tempSplitem.IsOrdered) {
                                        switch(tempSplitem.ItemId) {
                                            case 728:
                                                moveScript.InstantiateFlan();
                                                break;
                                        }
                                    }
                                }
                                if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses) {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                            } else {
                                // Random.Range with int bounds excludes the upper bound, so val is
                                // 0 or 1 and picks one of the first two exit targets.
                                int val = Random.Range(0, 2);
                                moveScript.isGoing = true;
                                if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses) {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                                // Restores every sprite of this customer to its default sorting
                                // layer before it walks off.
                                for(int j = 0; j < GameManager.instance.customerSpriteHandler[moveScript.customerNumber].sprites.Length; j++) {
                                    GameManager.instance.customerSpriteHandler[moveScript.customerNumber].sprites[j].sortingLayerName = Global.defaultCharacterLayer[moveScript.customerNumber];
                                }
                                moveScript.target = moveScript.customerGoingTarget[val];
                            }
                            CheckAllCoinsCollected();
                            // delayInDelivery is the patience used up. For example, a start of 60
                            // with 40 left gives 20.
                            Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime - CustomerHandler.instance.customerDetails[idFirst].WaitingTime;
                            Global.tipAmount = tip;
                        }
                        // These summary values are written on every match, not only on completion.
                        // totalItemsServed is the full order size minus the items still
                        // outstanding.
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[idFirst].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[idFirst].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[idFirst].NumberOfItemOrdered;
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[idFirst].ItemName;
                        ResetCustomerOrderScale();
                        // Hides the dish's children so the plate looks empty. The item object
                        // itself stays active unless the plate check below applies.
                        for(int j = 0; j < item.childCount; j++) {
                            item.GetChild(j).gameObject.SetActive(false);
                        }
                        // Items on plates whose PlateDetails ID is from 6 to 8 are hidden
                        // entirely.
                        if(item.parent != null && item.parent.GetComponent<PlateDetails>() && item.parent.GetComponent<PlateDetails>().ID >= 6 && item.parent.GetComponent<PlateDetails>().ID <= 8) {
                            item.gameObject.SetActive(false);
                        }
                        // Unity's Destroy takes effect after the current update, so childCount and
                        // the loop index are not shifted by this call.
                        Destroy(customer.GetChild(i).transform.gameObject);
                        isItemSelected = false;
                        // Restores the dragged copy to its recorded scale, destroys it, and zeroes
                        // scaleX and scaleY with doScale set, so the next selection records fresh
                        // values.
                        if(selectedObject != null) {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);

                            scaleX = 0.0f;
                            scaleY = 0.0f;
                            doScale = true;
                            selectedObject = null;
                        }
                        // The matched flag drives the customer and icon scale reset after the
                        // loop.
                        matched = true;
                        // Resets the product only after its price and XP have been read above.
                        item.GetComponent<ProductManager>().Reset();
                    }
                } else if(item.GetComponent<ProductDetails>()) {
                    switch(childName) {
                        case 727:
                            // Follows the same order, payment and completion steps as the plated
                            // path. It differs in the appetizer sound, a fixed tip of 2 and no
                            // per-dish counters or mission check.
                            if(item.GetComponent<ProductDetails>().ID == 727) {
                                DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
                                int idFirst = customer.GetComponent<CustomerID>().ID;

                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                bill = item.GetComponent<ProductDetails>().price;
                                XP = item.GetComponent<ProductDetails>().XP;
                                CustomerHandler.instance.customerDetails[idFirst].BillAmount += bill;
                                CustomerHandler.instance.customerDetailsForTotal[idFirst].BillAmount += bill;
                                CustomerHandler.instance.customerDetails[idFirst].XP += XP;
                                CustomerHandler.instance.customerDetailsForTotal[idFirst].XP += XP;
                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                                int itemToOrder = CustomerHandler.instance.customerDetails[idFirst].NumberOfItemOrdered;
                                if(itemToOrder > 0) {
                                    for(int j = 0; j < itemToOrder; j++) {
                                        if(CustomerHandler.instance.customerDetails[idFirst].ItemID[j] == 727) {
                                            CustomerHandler.instance.customerDetails[idFirst].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }
                                    itemToOrder -= 1;
                                    if(itemToOrder != 0) {
                                       
                                        CustomerHandler.instance.customerDetails[idFirst].WaitingTime += (increaseWaitingTime[itemToOrder]);

                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemToOrder] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                      
                                        if(CustomerHandler.instance.customerDetails[idFirst].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime) {
                                            CustomerHandler.instance.customerDetails[idFirst].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime;
                                        }
                                    }
                                    CustomerHandler.instance.customerDetails[idFirst].NumberOfItemOrdered = itemToOrder;
                                    // This path alone sets shouldBreakLoop, and only when items
                                    // were outstanding, so the icon scan stops after this one
                                    // icon.
                                    shouldBreakLoop = true;
                                }
                                if(itemToOrder == 0) {
                                    if(Global.NoOfCustomersServedIn7SecondsTaco == 0) {
                                        this.Invoke("CheckNoOfCustomerServed7InSeconds", 7f);
                                    }
                                    ++Global.NoOfCustomersServedIn7SecondsTaco;
                                    ++Global.totalNoOfCustomersServed;
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
                                    // The tip test is the same as on the plated path, but the tip
                                    // is always 2. With 60 at the start and 40 left, the tip is 2.
                                    if(CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime / 2 < CustomerHandler.instance.customerDetails[idFirst].WaitingTime) {
                                        int tipGiven = 2;
                                        tip = tipGiven;
                                        ++Global.noOfCustomersGaveTipInALevel;
                                    }
                                    CustomerHandler.instance.customerDetails[idFirst].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[idFirst].IsServed = true;
                                    CustomerHandler.instance.customerDetails[idFirst].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[idFirst].TipAmount = tip;
                                    Global.tipEarnedInCurrentLevel += tip;
                                    ++Global.noOfCustomersServedInCurrentLevel;
                                    Global.totalTipsEarned += tip;
                                    if(tip > 0) {
                                        ++Global.noOfCustomerWhoPayedTipInALevel;
                                    }
                                    Global.totalTipRecievedInALevel += tip;
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
                                    MoveCustomer moveScript = customer.GetComponent<MoveCustomer>();
                                    if(GameManager.instance.RandomBoolean()) {
                                        if(moveScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveScript.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            SoundManager.instance.PlayCustomerVoice(moveScript.customerVoices[4]);
                                        } else
                                        {
                                            SoundManager.instance.PlayCustomerVoice(moveScript.customerVoices[5]);
                                        }
                                    }
                                    wrongDelivery = false;
                                    if(moveScript.customerOrderedSpecialItem != null) {
                                        SpecialItemDetail tempSplitem = moveScript.customerOrderedSpecialItem[0];
                                        if(tempSplitem.IsTimeOver && tempSplitem.IsServed) {

                                        } else {
                                            if(!tempSplitem.IsOrdered) {
                                                switch(tempSplitem.ItemId) {
                                                    case 728:
                                                        moveScript.InstantiateFlan();
                                                        break;
                                                }
                                            }
                                        }
                                        if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses) {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                    } else {
                                        int val = Random.Range(0, 2);
                                        moveScript.isGoing = true;
                                        if(customer.GetComponent<CustomerCharacterstics>().isWearingGlasses) {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                        for(int j = 0; j < GameManager.instance.customerSpriteHandler[moveScript.customerNumber].sprites.Length; j++) {
                                            GameManager.instance.customerSpriteHandler[moveScript.customerNumber].sprites[j].sortingLayerName = Global.defaultCharacterLayer[moveScript.customerNumber];
                                        }
                                        moveScript.target = moveScript.customerGoingTarget[val];
                                    }
                                    CheckAllCoinsCollected();
                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[idFirst].WaitingTime - CustomerHandler.instance.customerDetails[idFirst].WaitingTime;
                                    Global.tipAmount = tip;
                                }
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[idFirst].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[idFirst].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[idFirst].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[idFirst].ItemName;
                                Global.itemServed = "Taco_Empanada";
                                // Unlike plated dishes, the tray object is kept visible so it can
                                // be used again.
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                Destroy(customer.GetChild(i).transform.gameObject);
                                isItemSelected = false;
                                // Hides the picked Empanada and resets its tray through the
                                // PotatoWedgesManager one parent above, then clears itemSelected.
                                if(itemSelected != null) {
                                    itemSelected.SetActive(false);
                                    itemSelected.transform.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                                    itemSelected = null;
                                }
                                if(selectedObject != null) {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    // Destroys through DestroySelected instead of calling Destroy
                                    // directly as the other paths do.
                                    DestroySelected();

                                    scaleX = 0.0f;
                                    scaleY = 0.0f;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                matched = true;
                                ResetCustomerOrderScale();


                            }
                            break;
                        case 728:
                            // The quest and analytics events fire on any 728 match. The sale
                            // itself needs the customer's first special item to be ordered and not
                            // timed out.
                            if(item.GetComponent<ProductDetails>().ID == 728) {
                                DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
                                MoveCustomer customerScript = customer.GetComponent<MoveCustomer>();
                                if(customerScript.customerOrderedSpecialItem != null) {
                                    if(customerScript.customerOrderedSpecialItem[0].IsOrdered && (!customerScript.customerOrderedSpecialItem[0].IsTimeOver)) {

                                        customerScript.customerOrderedSpecialItem[0].IsServed = true;
                                        // The special-item flags are indexed by
                                        // MoveCustomer.customerID, while bill and XP use
                                        // CustomerID.ID.
                                        CustomerHandler.instance.customerDetails[customerScript.customerID].IsServedSpecialItem = true;
                                        CustomerHandler.instance.customerDetailsForTotal[customerScript.customerID].IsServedSpecialItem = true;
                                        int idFirst = customer.GetComponent<CustomerID>().ID;
                                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID; ;
                                        bill = item.GetComponent<ProductDetails>().price;
                                        XP = item.GetComponent<ProductDetails>().XP;
                                        CustomerHandler.instance.customerDetails[idFirst].BillAmount += bill;
                                        CustomerHandler.instance.customerDetailsForTotal[idFirst].BillAmount += bill;
                                        CustomerHandler.instance.customerDetails[idFirst].XP += XP;
                                        CustomerHandler.instance.customerDetailsForTotal[idFirst].XP += XP;
                                        DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
                                        wrongDelivery = false;

                                        SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                                        // The special item neither removes an ItemID entry nor
                                        // changes NumberOfItemOrdered, so it never completes the
                                        // main order.
                                        customerScript.DestroySpecialItem();

                                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[idFirst].NumberOfItemOrdered;
                                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[idFirst].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[idFirst].NumberOfItemOrdered;
                                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[idFirst].ItemName;
                                        Global.itemServed = "Taco_Flan";

                                    }
                                }
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                // Destroys the tray's children rather than hiding them, while the
                                // tray itself is kept active.
                                for(int k = 0; k < item.childCount; k++) {
                                    Destroy(item.GetChild(k).gameObject);
                                }
                                isItemSelected = false;
                                if(itemSelected != null) {
                                    itemSelected.SetActive(false);
                                    // Flan trays are reset through SpecialItem2, and the picked
                                    // sprite is re-enabled before it is hidden from selection.
                                    itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }
                                if(selectedObject != null) {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);

                                    scaleX = 0.0f;
                                    scaleY = 0.0f;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                matched = true;


                            }
                            break;
                    }
                }
                // Clears the flag before breaking, so the next call starts with it false.
                if(shouldBreakLoop) {
                    shouldBreakLoop = false;
                    break;
                }
            }
        }
        // Puts every scaled customer back to its original X and Y at Z 1, clears
        // customerScaledObj, and resets the order icon sizes.
        if(matched) {
            for(int j = 0; j < scaleCustomers.Length; j++) {
                scaleCustomers[j].customerobj.localScale = new Vector3(scaleCustomers[j].originalScaleX, scaleCustomers[j].originalScaleY, 1.0f);
                customerScaledObj = null;
            }
            ResetCustomerOrderScale();
        }
    }
    /// <summary>
    /// Resets the scale of each order icon on every customer that has details, matching icons by
    /// their GameObject name. Taco IDs use index 0, 727 uses index 1, chips use index 2 and 728
    /// uses index 3 of deliveryItemOrignalScale. Names not listed here keep their current scale.
    /// </summary>
    public void ResetCustomerOrderScale() {
        for(int i = 0; i < CustomerHandler.instance.Customers.Length; i++) {
            if(CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail != null) {
                if(CustomerHandler.instance.Customers[i].GetComponent<MoveCustomer>().customerDetail.Count > 0) {
                    // Icons are matched by their GameObject name, so each one must be named with
                    // its numeric ID, such as "714". Children below customerDefaultChildCount are
                    // never touched.
                    for(int j = CustomerHandler.instance.Customers[i].childCount - 1; j >= CustomerHandler.customerDefaultChildCount; j--) {
                        string tempStr = CustomerHandler.instance.Customers[i].GetChild(j).gameObject.name;
                        if(
                            tempStr == 714.ToString() || tempStr == 716.ToString() || tempStr == 721.ToString() || tempStr == 715.ToString() || tempStr == 720.ToString() || tempStr == 718.ToString() || tempStr == 723.ToString() || tempStr == 723.ToString() || tempStr == 719.ToString() || tempStr == 717.ToString() || tempStr == 722.ToString()
                            || tempStr == 704.ToString() || tempStr == 706.ToString() || tempStr == 711.ToString() || tempStr == 705.ToString() || tempStr == 710.ToString() || tempStr == 708.ToString() || tempStr == 713.ToString() || tempStr == 713.ToString() || tempStr == 709.ToString() || tempStr == 707.ToString()|| tempStr == 712.ToString()
                          ) {
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[0], deliveryItemOrignalScale[0], 1.0f);
                        } else if(tempStr == 727.ToString()) {
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[1], deliveryItemOrignalScale[1], 1.0f);
                        } else if(tempStr == 724.ToString() || tempStr == 726.ToString() || tempStr == 725.ToString()
                          ) {
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[2], deliveryItemOrignalScale[2], 1.0f);
                        }  else if(tempStr == 728.ToString()) {
                            CustomerHandler.instance.Customers[i].GetChild(j).localScale = new Vector3(deliveryItemOrignalScale[3], deliveryItemOrignalScale[3], 1.0f);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Decides whether the dragged selectedObject should move back (shouldMove) or be destroyed.
    /// selectedObject must be non-null, because its name is read at once.
    /// </summary>
    void resetSelected() {
        // For cooked or burnt taco names, shouldMove ends up true whether or not the parent has
        // FryingPanDetails, since both the inner check and the line after it set it.
        if(selectedObject.name.Equals("HARD SHELL TACO COOKED") || selectedObject.name.Equals("HARD SHELL TACO BURNT") || selectedObject.name.Equals("BOWL TACO COOKED") || selectedObject.name.Equals("BOWL TACO BURNT")) {
            if(selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<FryingPanDetails>()) {
                Debug.Log("Should Move true 8");
                shouldMove = true;
            }
            Debug.Log("Should Move true 9");
            shouldMove = true;
        } else if(itemSelected != null && itemSelected.transform.parent != null && itemSelected.transform.parent.name.Contains("ChipsPlate")) {
            Debug.Log("Should Move true 10");
            shouldMove = true;
        } else {
            // When ProductManager.added and checkWithPlate are both set, the item went onto a
            // plate. Both flags are cleared and the dragged copy is destroyed instead of being
            // sent back.
            if(ProductManager.added && checkWithPlate) {
                ProductManager.added = false;
                checkWithPlate = false;
                DestroySelected();
            } else {
                shouldMove = true;
            }
            // Only this last branch resets every slab to platesOriginalScale, keeping each slab's
            // own Z.
            for(int i = 0; i < slab.Length; i++) {
                slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].localScale.z);
            }
        }
    }
    /// <summary>
    /// Makes the picked tray item visible again after a drag. It then clears dontCheckForAppetizer
    /// and isItemSelected whether or not anything was selected.
    /// </summary>
    public void EnableItem() {
        bool flag = false;
        if(itemSelected != null) {
            // An object named Item gets its parent's sprite and itself re-enabled.
            if(itemSelected.transform.name.Equals("Item")) {
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;

                itemSelected.gameObject.SetActive(true);
            }
            // Skipped right after a chips delivery has set dontCheckForAppetizer. Otherwise an
            // Empanada plate with a parent is shown again together with its first child's sprite.
            if(!dontCheckForAppetizer) {
                if(itemSelected.transform.name.Equals("Empanada_Plate") && itemSelected.transform.parent != null) {
                    itemSelected.SetActive(true);
                    flag = true;
                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    itemSelected.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
                }
            }
            if(!dontCheckForAppetizer) {
                // A NachoItem with a parent is shown again with the sprites of every child, under
                // the same appetizer flag.
                if(itemSelected.transform.name.Equals("NachoItem") && itemSelected.transform.parent != null) {
                    itemSelected.SetActive(true);
                    flag = true;

                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                    for(int i = 0; i < itemSelected.transform.childCount; i++) {
                        itemSelected.transform.GetChild(i).GetComponent<SpriteRenderer>().enabled = true;
                    }

                }
            }

            Debug.Log("000000000000000000000000  " + itemSelected.transform.name);
            // Names containing Empanada_Plate, Taco or MexicanRice keep itemSelected. Any other
            // name, including Item, has its sprite enabled and the reference cleared.
            if(!itemSelected.transform.name.Contains("Empanada_Plate") && !itemSelected.transform.name.Contains("Taco") && !itemSelected.transform.name.Contains("MexicanRice")) {
                itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                itemSelected = null;
            }
        }
        // Cleared here, so the chips flag set in CheckProduct affects only one EnableItem call.
        dontCheckForAppetizer = false;
        isItemSelected = false;
    }
}
