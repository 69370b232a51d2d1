/*
 * Matches a delivered item against the order children a customer object holds and, on a match,
 * settles that part of the order. It updates the customer's bill, XP and remaining-item count in
 * CustomerHandler.instance, feeds quest, mission, achievement and analytics systems, and updates
 * many Global counters. When the last ordered item is served, it settles a tip, picks a voice
 * line, and then either sends the customer off or starts their special-item order. It then clears
 * the selection state held in this partial class's fields. It sets the matched field so the block
 * at the end resets the customer scaling.
 */
using UnityEngine;

public partial class SpaceStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// customer must be a customer object whose children past
    /// CustomerHandler.customerDefaultChildCount are order entries carrying ProductDetails. item is
    /// the delivered object. When item has a ProductManager it is treated as a plated main dish,
    /// and item.parent is expected to hold a PlateDetails. Otherwise item's ProductDetails ID
    /// selects the 649, 648 or 674 handling. If item has neither component, no order is matched.
    /// </summary>
    private void CheckProduct(Transform customer,Transform item)
    {
        // A customer with no children beyond the default count has no pending order entries, so
        // only the final matched block can run.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // Walks only the children added after the default ones, newest first. Going backwards
            // keeps the remaining indices valid when an order child is destroyed. The walk stops
            // after the first match, so one item serves only one order child per call.
            bool itemServed = false;
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1 && !itemServed; i--)
            {
                // Each order child must carry ProductDetails, or this line throws before any
                // matching happens. Its ID is what the customer asked for, and the item is
                // compared against it.
                int cProductID = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                // These three locals start at zero for every child tried. tip stays 0 unless the
                // fully-served block below grants a tip, so paths that never reach that block
                // report a tip of 0.
                int totalPrice = 0;
                int xP = 0;
                int tip = 0;
                // Dishes carrying ProductManager take this branch. Items with only ProductDetails
                // go to the else-if branch, where a switch on the customer's order ID decides the
                // handling.
                if (item.GetComponent<ProductManager>())
                {
                    // A match needs the item's productID to equal this order child's ID exactly. A
                    // mismatch leaves everything unchanged, and the loop moves to the next older
                    // order child.
                    if (item.GetComponent<ProductManager>().productID == cProductID)
                    {
                        // The Dishes quest event fires for every matching ProductManager item,
                        // before the serving customer's quest ID is stored further down.
                        DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);

                        // Every ID from 650 through 673 gets the plate reset. Other IDs that reach
                        // this path skip it and go straight to the counters below.
                        switch (cProductID)
                        {
                            case 650:
                            case 651:
                            case 652:
                            case 653:
                            case 654:
                            case 655:
                            case 656:
                            case 657:
                            case 658:
                            case 659:
                            case 660:
                            case 661:
                            case 662:
                            case 663:
                            case 664:
                            case 665:
                            case 666:
                            case 667:
                            case 668: 
                            case 669: 
                            case 670:
                            case 671:
                            case 672:
                            case 673:
                                // The plate is reset as soon as the match is known, before any
                                // bill or counter work. This needs item's parent to hold a
                                // PlateDetails component.
                                item.parent.GetComponent<PlateDetails>().ResetPlate();
                                // Only the 666–673 sub-range feeds the six-second counter. The
                                // 650–665 IDs leave it untouched.
                                switch (cProductID)
                                {
                                    case 666:
                                    case 667:
                                    case 668:
                                    case 669:
                                    case 670:
                                    case 671:
                                    case 672:
                                    case 673:
                                        // The delayed check is scheduled only on the first serve
                                        // of a window. For serves at 0 s, 2 s and 5 s, one Invoke
                                        // is queued at 0 s and it fires at 6 s with the counter at
                                        // 3. Invoke finds the method by its string name at
                                        // runtime, so the name must match a method on this
                                        // component.
                                        if (Global.noOfAstroBurritoServedIn6Seconds == 0)
                                        {
                                            Invoke("CheckNoOfAstroBurritoServedIn6Seconds",6);
                                        }
                                        Global.noOfAstroBurritoServedIn6Seconds += 1;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                        // This second switch covers the 650–657 timing counters. IDs 658–665 and
                        // any other ID pass through without changing a counter here.
                        switch (cProductID)
                        {
                            case 650:
                            case 651:
                            case 652:
                            case 653:
                            case 654:
                            case 655:
                            case 656:
                            case 657:
                                // This is the same window pattern as above, with a four-second
                                // delay. The first serve, seen as a zero counter, queues the
                                // check, and later serves inside the window only increment the
                                // counter.
                                if (Global.noOfStartSteakServedIn4Seconds == 0)
                                {
                                    Invoke("CheckNoOfStartSteakServedIn4Seconds", 4);
                                }
                                Global.noOfStartSteakServedIn4Seconds += 1;
                                // The ten-second counter has no timer started here. Its check is
                                // called directly each time the count is at 4 or more, so the 4th
                                // and 5th serves each trigger a call, unless something between
                                // them lowers the counter.
                                Global.noOfStartSteakServedIn10Seconds+= 1;
                                if(Global.noOfStartSteakServedIn10Seconds >= 4)
                                {
                                    CheckNoOfStartSteakServedIn10Seconds();
                                }
                                break;
                            case 658: 
                            case 659:
                            case 660:
                            case 661:
                            case 662:
                            case 663:
                            case 664:
                            case 665:
                                break;
                            default:
                                break;
                        }

                        // Only this ProductManager path increments the main-dish counter. The
                        // beverage and 648 paths keep their own counters instead.
                        Global.NoOfMainDishesServedInSpaceStreet += 1;
                        // netisenID is used as an index into both customerDetails and
                        // customerDetailsForTotal, so it must be a valid index in each list.
                        int netisenID = customer.GetComponent<CustomerID>().ID;
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                        // Price and XP come from the item's ProductManager. They are added to both
                        // records, so the bill and XP in the live record and the total record grow
                        // together.
                        totalPrice = item.GetComponent<ProductManager>().productPrice;
                        xP = item.GetComponent<ProductManager>().XP;
                        CustomerHandler.instance.customerDetails[netisenID].BillAmount += totalPrice;
                        CustomerHandler.instance.customerDetails[netisenID].XP += xP;

                        // customerDetailsForTotal keeps the order's starting WaitingTime and
                        // NumberOfItemOrdered. customerDetails is counted down. The cap and the
                        // served-count math below rely on that split.
                        CustomerHandler.instance.customerDetailsForTotal[netisenID].BillAmount += totalPrice;
                        CustomerHandler.instance.customerDetailsForTotal[netisenID].XP += xP;

                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);

                        // The remaining count is read from the live record. It is the upper bound
                        // for the ItemID scan and the basis for the waiting-time bonus.
                        int totalItemOrdered = CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered;

                        if (totalItemOrdered > 0)
                        {
                            // Only the first ItemID entry equal to the order ID is removed. The
                            // scan runs up to the remaining count, so ItemID must hold at least
                            // that many entries or indexing throws.
                            for (int j = 0; j < totalItemOrdered; j++)
                            {
                                if (CustomerHandler.instance.customerDetails[netisenID].ItemID[j] == cProductID)
                                {
                                    CustomerHandler.instance.customerDetails[netisenID].ItemID.RemoveAt(j);
                                    break;
                                }
                            }

                            // The count drops by one whether or not a matching ID was found and
                            // removed from ItemID above.
                            totalItemOrdered -= 1;

                            if (totalItemOrdered != 0)
                            {
                                // The bonus is indexed by how many items are still left after this
                                // one. Suppose 3 items were ordered and this is the first served:
                                // 2 remain, so increaseWaitingTime[2] is added. That array must
                                // have an entry for every possible remaining count.
                                CustomerHandler.instance.customerDetails[netisenID].WaitingTime += increaseWaitingTime[totalItemOrdered];

                                // MoveCustomer.increaseBy gets the same bonus scaled by the
                                // customer's own decreamentAmount, so the customer component also
                                // reflects the added time.
                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[totalItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                // The live waiting time never ends up above the starting waiting
                                // time. With a total of 30 and a live value of 25 plus a bonus of
                                // 10, the result 35 is cut back to 30.
                                if (CustomerHandler.instance.customerDetails[netisenID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime)
                                {
                                    CustomerHandler.instance.customerDetails[netisenID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime;
                                }
                            }
                            // The decremented count is written back only when it was positive on
                            // entry, so the record never goes below zero here.
                            CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered = totalItemOrdered;
                        }

                        // This block is also entered when the count was already zero on entry. In
                        // that case the count is not touched above, and the customer is treated as
                        // fully served again.
                        if (totalItemOrdered == 0)
                        {
                            // The lifetime served total is incremented before the three
                            // customers-served achievement checks are made.
                            Global.totalNoOfCustomersServed += 1;

                            //For Google Play Android Achievement - Customers Served
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            // A tip is granted when more than half the starting wait is left. With
                            // a total of 30, a live value of 16 gives 15 < 16 and a tip of 4,
                            // while a live value of 15 gives no tip.
                            if ((CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime / 2) < CustomerHandler.instance.customerDetails[netisenID].WaitingTime)
                            {
                                tip = 4;

                                // Once the number of tipping customers reaches the size of
                                // customerDetails, the everyone-tipped flag is set and missions
                                // are re-checked. After that, each further tip calls CheckMissions
                                // again.
                                Global.noOfCustomersGaveTipInALevel++;
                                if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                {
                                    Global.isCollectTipFromEveryCustomerInSpaceStreet = true;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }
                            // Both records are marked served so that later reads of either list
                            // agree on the outcome.
                            CustomerHandler.instance.customerDetails[netisenID].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[netisenID].IsServed = true;

                            // The tip, 0 or 4, is stored on both records and then added to several
                            // level and lifetime totals below.
                            CustomerHandler.instance.customerDetails[netisenID].TipAmount = tip;
                            CustomerHandler.instance.customerDetailsForTotal[netisenID].TipAmount = tip;

                            Global.tipEarnedInCurrentLevel += tip;

                            Global.noOfCustomersServedInCurrentLevel += 1;

                            Global.totalTipsEarned += tip;
                            // Only a positive tip counts toward customers who paid a tip, while
                            // the running tip totals above accept zero as well.
                            if (tip > 0)
                            {
                                Global.noOfCustomerWhoPayedTipInALevel += 1;
                            }

                            Global.totalTipRecievedInALevel += tip;

                            // Only this ProductManager path adds the last dish price to this coin
                            // counter. The beverage and 648 paths do not touch it.
                            Global.totalNoOfCoinsEarnedFromServingPasta += totalPrice;

                            //For Google Play Android Achievement - Coins Earn In Tips
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                   
                            // The TipsCollect quest event gets the actual tip, 0 or 4, as its
                            // amount argument, unlike the earlier events that pass -1.
                            DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip,-1);

                            MoveCustomer mc = customer.GetComponent<MoveCustomer>();

                            // A random boolean decides whether the customer speaks at all, so
                            // roughly half of fully served customers play a voice line.
                            if (GameManager.instance.RandomBoolean())
                            {
                                // Voice 4 plays when the animator's base layer is in the Normal or
                                // NoExpression state, and voice 5 plays otherwise. customerVoices
                                // must therefore have at least six entries.
                                if (mc.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mc.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                {
                                    SoundManager.instance.PlayCustomerVoice(mc.customerVoices[4]);
                                }
                                else
                                {
                                    SoundManager.instance.PlayCustomerVoice(mc.customerVoices[5]);
                                }
                            }

                            // A correct full delivery clears wrongDelivery, the flag this class
                            // keeps for bad deliveries.
                            wrongDelivery = false;

                            // A customer with no special-item list leaves now. A customer who has
                            // one stays and takes the special-item branch instead.
                            if (mc.customerOrderedSpecialItem == null)
                            {
                                // Random.Range with int bounds excludes the upper bound, so random
                                // is 0 or 1, and customerGoingTarget needs at least two entries.
                                int random = Random.Range(0, 2);
                                mc.isGoing = true;
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses += 1;
                                }
                                // Every sprite of this customer's sprite handler is put back on
                                // the default sorting layer stored for that customer number before
                                // the customer is sent to its exit target.
                                for (int i2 = 0; i2 < GameManager.instance.customerSpriteHandler[mc.customerNumber].sprites.Length; i2++)
                                {
                                    GameManager.instance.customerSpriteHandler[mc.customerNumber].sprites[i2].sortingLayerName = Global.defaultCharacterLayer[mc.customerNumber];
                                }
                                mc.target = mc.customerGoingTarget[random];
                            }
                            else
                            {
                                // Only the first entry of the special-item list is consulted.
                                SpecialItemDetail customerSpecialItem = mc.customerOrderedSpecialItem[0];

                                // This condition is false only when the time is over and the item
                                // is also served. In every other combination, an item not yet
                                // ordered can still be started.
                                if (customerSpecialItem.IsTimeOver == false || customerSpecialItem.IsServed == false)
                                {
                                    if (customerSpecialItem.IsOrdered == false)
                                    {
                                        // Only ItemId 674 starts a special order here. Any other
                                        // ID in that first entry does nothing.
                                        switch (customerSpecialItem.ItemId)
                                        {
                                            case 674:
                                                mc.InstantiateTessaractChurros();
                                                break;
                                        }
                                    }
                                }

                                // The glasses counter is incremented in both branches, so every
                                // fully served customer wearing glasses adds one, whether they
                                // leave or stay for a special item.
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses += 1;
                                }
                            }
                            CheckAllCoinsCollected();
                            // The delivery delay is the time used out of the starting wait. A
                            // total of 30 with 12 left gives 18.
                            Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime - CustomerHandler.instance.customerDetails[netisenID].WaitingTime;
                            Global.tipAmount = tip;
                        }

                        // These globals are refreshed after every matched dish, not only after the
                        // last one. With 3 items ordered and 1 remaining, totalItemsServed is 3 −
                        // 1 = 2.
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered;
                        Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered);
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[netisenID].ItemName;

                        // On this path the item is kept and reactivated, and its children are only
                        // deactivated, so the same item object can be reused after
                        // ProductManager.Reset below.
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();
                        for (int i1 = 0; i1 < item.childCount; i1++)
                        {
                            item.GetChild(i1).gameObject.SetActive(false);
                        }

                        // The matched order child is destroyed. Unity's Destroy takes effect later
                        // in the frame, so customer.childCount still includes it for the rest of
                        // this call, and the loop ends through itemServed.
                        Destroy(customer.GetChild(i).transform.gameObject);
                       

                        // The selection is cleared so no item stays picked up after a successful
                        // delivery.
                        isItemSelected = false;
                        if (selectedObject != null)
                        {
                            // The selected object's x/y scale is restored from scaleX/scaleY
                            // before it is destroyed. Those fields are then zeroed and doScale is
                            // raised, which prepares the next selection to capture its scale.
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        // matched is a field read at the end of this method, and itemServed stops
                        // the order-child loop. Both are set together.
                        matched = itemServed = true;
                        // The item's ProductManager is reset only after its children have been
                        // deactivated and its order child has been removed.
                        item.GetComponent<ProductManager>().Reset();  
                    }
                }
                else if (item.GetComponent<ProductDetails>())
                {
                    // Here the switch runs on what the customer ordered, and each case then checks
                    // that the item's own ProductDetails ID is the same, so a drink cannot satisfy
                    // a 648 order.
                    switch (cProductID)
                    {
                        case 649:
                            if (item.GetComponent<ProductDetails>().ID == 649)
                            {
                                // The Beverages quest event fires for every matching 649 item,
                                // before the customer's daily-quest ID is stored.
                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1,-1);

                                int netisenID = customer.GetComponent<CustomerID>().ID;

                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                                // On this path the price and XP come from ProductDetails, through
                                // its price field rather than ProductManager.productPrice.
                                totalPrice = item.GetComponent<ProductDetails>().price;
                                xP = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[netisenID].BillAmount += totalPrice;
                                CustomerHandler.instance.customerDetailsForTotal[netisenID].BillAmount += totalPrice;

                                CustomerHandler.instance.customerDetails[netisenID].XP += xP;
                                CustomerHandler.instance.customerDetailsForTotal[netisenID].XP += xP;

                                Global.totalNoOfDrinksServed += 1;


                               
                                // This is the same first-serve window pattern with a seven-second
                                // delay. The method name passed as a string is resolved only at
                                // runtime.
                                if (Global.noOfNeutronZingServedIn7Seconds == 0)
                                {
                                    Invoke("CheckNoOfNeotronZingServedIn7Seconds", 7f);
                                }
                                Global.noOfNeutronZingServedIn7Seconds+= 1;


                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);

                                // From here the remaining-count, waiting-time bonus, tip and
                                // departure steps follow the main-dish path, with 649 as the ID
                                // removed from ItemID.
                                int totalItemOrdered = CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered;

                                if (totalItemOrdered > 0)
                                {
                                    // As on the dish path, only the first 649 entry is removed,
                                    // and the scan is bounded by the remaining count.
                                    for (int j = 0; j < totalItemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[netisenID].ItemID[j] == 649)
                                        {
                                            CustomerHandler.instance.customerDetails[netisenID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    totalItemOrdered -= 1;

                                    if (totalItemOrdered != 0)
                                    {
                                        // The bonus again uses the post-serve remaining count as
                                        // the index and is capped below at the starting
                                        // WaitingTime.
                                        CustomerHandler.instance.customerDetails[netisenID].WaitingTime += increaseWaitingTime[totalItemOrdered];

                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[totalItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                        if (CustomerHandler.instance.customerDetails[netisenID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[netisenID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime;
                                        }
                                    }
                                    CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered = totalItemOrdered;
                                }

                                if (totalItemOrdered == 0)
                                {
                                    // Unlike the dish path, finishing an order with a drink also
                                    // increments NoOfCustomerServedInSpaceStreet.
                                    Global.totalNoOfCustomersServed += 1;
                                    Global.NoOfCustomerServedInSpaceStreet += 1;

                                    //For Google Play Android Achievement - Customers Served
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // The tip rule matches the dish path: more than half the
                                    // starting wait left gives a tip of 4.
                                    if ((CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime / 2) < CustomerHandler.instance.customerDetails[netisenID].WaitingTime)
                                    {
                                        tip = 4;

                                        Global.noOfCustomersGaveTipInALevel++;
                                        if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                        {
                                            Global.isCollectTipFromEveryCustomerInSpaceStreet = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[netisenID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[netisenID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[netisenID].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[netisenID].TipAmount = tip;

                                    Global.tipEarnedInCurrentLevel += tip;
                                 
                                    Global.noOfCustomersServedInCurrentLevel += 1;

                                    Global.totalTipsEarned += tip;
                                    if (tip > 0)
                                    {
                                        Global.noOfCustomerWhoPayedTipInALevel += 1;
                                    }

                                    // This path records the tip totals but does not add the price
                                    // to the coin counter that the dish path updates.
                                    Global.totalTipRecievedInALevel += tip;
                                                                    
                                    //For Google Play Android Achievement - Coins Earn In Tips
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip,-1);

                                    MoveCustomer mc = customer.GetComponent<MoveCustomer>();

                                    // The voice choice matches the dish path, using indices 4 and
                                    // 5 gated by a random boolean.
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (mc.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mc.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            SoundManager.instance.PlayCustomerVoice(mc.customerVoices[4]);
                                        }
                                        else
                                        {
                                            SoundManager.instance.PlayCustomerVoice(mc.customerVoices[5]);
                                        }
                                    }

                                    wrongDelivery = false;
                                    // The same leave-or-special-item decision is made as on the
                                    // dish path.
                                    if (mc.customerOrderedSpecialItem == null)
                                    {
                                        int random = Random.Range(0, 2);
                                        mc.isGoing = true;
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses += 1;
                                        }
                                        for (int i2 = 0; i2 < GameManager.instance.customerSpriteHandler[mc.customerNumber].sprites.Length; i2++)
                                        {
                                            GameManager.instance.customerSpriteHandler[mc.customerNumber].sprites[i2].sortingLayerName = Global.defaultCharacterLayer[mc.customerNumber];
                                        }
                                        mc.target = mc.customerGoingTarget[random];
                                    }
                                    else
                                    {
                                        SpecialItemDetail customerSpecialItem = mc.customerOrderedSpecialItem[0];

                                        if (customerSpecialItem.IsTimeOver == false || customerSpecialItem.IsServed == false)
                                        {
                                            if (customerSpecialItem.IsOrdered == false)
                                            {
                                                switch (customerSpecialItem.ItemId)
                                                {
                                                    case 674:
                                                        mc.InstantiateTessaractChurros();
                                                        break;
                                                }
                                            }
                                        }

                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses += 1;
                                        }
                                    }
                                    // The coin-collection check and the delay and tip globals are
                                    // only set when this drink completed the order.
                                    CheckAllCoinsCollected();
                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime - CustomerHandler.instance.customerDetails[netisenID].WaitingTime;
                                    Global.tipAmount = tip;
                                }

                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered;
                                Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered);
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[netisenID].ItemName;
                                // A fixed label naming the served item is stored alongside the
                                // order summary. It is set on every matched 649 serve.
                                Global.itemServed = "Neutron_Zing";

                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                // On this path the item's children are destroyed rather than
                                // deactivated. Because Destroy is deferred, childCount stays
                                // stable while the loop runs.
                                for (int j = 0; j < item.childCount; j++)
                                {
                                    Destroy(item.GetChild(j).gameObject);
                                }
                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;
                                // itemSelected's grandparent must hold a BeverageManager and
                                // itemSelected itself a BeverageDispenser. The manager is reset
                                // with that dispenser's ID, and the selected object is shown
                                // again.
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
                                matched = itemServed = true;
                            }
                            break;
                        case 648:
                            // The 648 branch runs the same bookkeeping with 648 as the removed ID,
                            // the Dishes quest event and its own served counter.
                            if (item.GetComponent<ProductDetails>().ID == 648)
                            {
                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1,-1);

                                int netisenID = customer.GetComponent<CustomerID>().ID;

                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                                totalPrice = item.GetComponent<ProductDetails>().price;
                                xP = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[netisenID].BillAmount += totalPrice;
                                CustomerHandler.instance.customerDetailsForTotal[netisenID].BillAmount += totalPrice;

                                CustomerHandler.instance.customerDetails[netisenID].XP += xP;
                                CustomerHandler.instance.customerDetailsForTotal[netisenID].XP += xP;

                                Global.NoOfSpaceKababServed += 1;

                                // This path plays the appetizer sound rather than the delivery
                                // sounds used by the other two paths.
                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                int totalItemOrdered = CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered;

                                if (totalItemOrdered > 0)
                                {
                                    for (int j = 0; j < totalItemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[netisenID].ItemID[j] == 648)
                                        {
                                            CustomerHandler.instance.customerDetails[netisenID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    totalItemOrdered -= 1;

                                    if (totalItemOrdered != 0)
                                    {
                                        // The same waiting-time bonus and cap apply here, driven
                                        // by the count left after this item.
                                        CustomerHandler.instance.customerDetails[netisenID].WaitingTime += increaseWaitingTime[totalItemOrdered];

                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[totalItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                        if (CustomerHandler.instance.customerDetails[netisenID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[netisenID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime;
                                        }
                                    }
                                    CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered = totalItemOrdered;
                                }

                                if (totalItemOrdered == 0)
                                {
                                    Global.totalNoOfCustomersServed += 1;
                                    // As on the drink path, completing the order here also
                                    // increments NoOfCustomerServedInSpaceStreet.
                                    Global.NoOfCustomerServedInSpaceStreet += 1;

                                    //For Google Play Android Achievement - Customers Served
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // The tip rule is the same one used on the other paths: more
                                    // than half the starting wait left earns a tip of 4.
                                    if ((CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime / 2) < CustomerHandler.instance.customerDetails[netisenID].WaitingTime)
                                    {
                                        tip = 4;

                                        Global.noOfCustomersGaveTipInALevel++;
                                        if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                        {
                                            Global.isCollectTipFromEveryCustomerInSpaceStreet = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[netisenID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[netisenID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[netisenID].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[netisenID].TipAmount = tip;

                                    Global.tipEarnedInCurrentLevel += tip;
                                 
                                    Global.noOfCustomersServedInCurrentLevel += 1;

                                    Global.totalTipsEarned += tip;
                                    if (tip > 0)
                                    {
                                        Global.noOfCustomerWhoPayedTipInALevel += 1;
                                    }

                                    Global.totalTipRecievedInALevel += tip;
                                    
                                    //For Google Play Android Achievement - Coins Earn In Tips
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);

                                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip,-1);

                                    MoveCustomer mc = customer.GetComponent<MoveCustomer>();
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (mc.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || mc.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            SoundManager.instance.PlayCustomerVoice(mc.customerVoices[4]);
                                        }
                                        else
                                        {
                                            SoundManager.instance.PlayCustomerVoice(mc.customerVoices[5]);
                                        }
                                    }

                                    wrongDelivery = false;
                                    // A customer with no special-item list leaves for one of two
                                    // random targets, and a customer with one may start that
                                    // special order.
                                    if (mc.customerOrderedSpecialItem == null)
                                    {
                                        int random = Random.Range(0, 2);
                                        mc.isGoing = true;
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses += 1;
                                        }
                                        for (int i2 = 0; i2 < GameManager.instance.customerSpriteHandler[mc.customerNumber].sprites.Length; i2++)
                                        {
                                            GameManager.instance.customerSpriteHandler[mc.customerNumber].sprites[i2].sortingLayerName = Global.defaultCharacterLayer[mc.customerNumber];
                                        }
                                        mc.target = mc.customerGoingTarget[random];
                                    }
                                    else
                                    {
                                        SpecialItemDetail customerSpecialItem = mc.customerOrderedSpecialItem[0];

                                        if (customerSpecialItem.IsTimeOver == false || customerSpecialItem.IsServed == false)
                                        {
                                            if (customerSpecialItem.IsOrdered == false)
                                            {
                                                switch (customerSpecialItem.ItemId)
                                                {
                                                    case 674:
                                                        mc.InstantiateTessaractChurros();
                                                        break;
                                                }
                                            }
                                        }

                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses += 1;
                                        }
                                    }
                                    CheckAllCoinsCollected();
                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[netisenID].WaitingTime - CustomerHandler.instance.customerDetails[netisenID].WaitingTime;
                                    Global.tipAmount = tip;
                                }

                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered;
                                Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered);
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[netisenID].ItemName;
                                // The label stored for this branch differs from the drink branch,
                                // and it is set on every matched 648 serve.
                                Global.itemServed = "Space_Kabab";

                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int j = 0; j < item.childCount; j++)
                                {
                                    Destroy(item.GetChild(j).gameObject);
                                }
                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;
                                // For this item, the selected object is hidden, its grandparent's
                                // PotatoWedgesManager is reset, and the SpriteRenderer on its
                                // parent is re-enabled. The drink path instead re-enables the
                                // selected object itself.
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
                                matched = itemServed = true;
                                // ResetCustomerOrderScale runs twice in this branch, and again in
                                // the final matched block.
                                ResetCustomerOrderScale();
                            }
                            break;
                        case 674:
                            // The 674 branch serves a special item ordered in addition to the
                            // regular order. It never touches NumberOfItemOrdered, ItemID or the
                            // tip counters.
                            if (item.GetComponent<ProductDetails>().ID == 674)
                            {
                                DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1,-1);

                                // The analytics event and quest event are sent as soon as the IDs
                                // match, before the guard below is checked.
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);

                                MoveCustomer mc = customer.GetComponent<MoveCustomer>();

                                // The special serve is credited only when the customer has a
                                // special list whose first entry is ordered and not yet timed out.
                                if (mc.customerOrderedSpecialItem != null && mc.customerOrderedSpecialItem[0].IsOrdered && mc.customerOrderedSpecialItem[0].IsTimeOver == false)
                                {
                                    mc.customerOrderedSpecialItem[0].IsServed = true;

                                    // The special-item flags are indexed by
                                    // MoveCustomer.customerID, while the bill below uses
                                    // CustomerID.ID, so both must point at the same customer
                                    // record.
                                    CustomerHandler.instance.customerDetails[mc.customerID].IsServedSpecialItem = true;

                                    //For Total
                                    CustomerHandler.instance.customerDetailsForTotal[mc.customerID].IsServedSpecialItem = true;

                                    Global.NoOfTessaractChurrosServed += 1;

                                    int netisenID = customer.GetComponent<CustomerID>().ID;

                                    DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;

                                    totalPrice = item.GetComponent<ProductDetails>().price;
                                    xP = item.GetComponent<ProductDetails>().XP;

                                    CustomerHandler.instance.customerDetails[netisenID].BillAmount += totalPrice;
                                    CustomerHandler.instance.customerDetailsForTotal[netisenID].BillAmount += totalPrice;

                                    CustomerHandler.instance.customerDetails[netisenID].XP += xP;
                                    CustomerHandler.instance.customerDetailsForTotal[netisenID].XP += xP;

                                    // tip is still 0 here because no tip is computed on this path,
                                    // so this TipsCollect event carries an amount of 0.
                                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip,-1);
                                    wrongDelivery = false;

                                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                    // The special item is removed through
                                    // MoveCustomer.DestroySpecialItem, and no order child of the
                                    // customer is destroyed on this path.
                                    mc.DestroySpecialItem();
                                    Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered;
                                    Global.totalItemsServed = (CustomerHandler.instance.customerDetailsForTotal[netisenID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[netisenID].NumberOfItemOrdered);
                                    Global.orderedItemsList = CustomerHandler.instance.customerDetails[netisenID].ItemName;
                                    Global.itemServed = "Tessaract_Churros";
                                }

                                // The item cleanup, selection reset and matched flag run even when
                                // the guard above fails, so the delivered item is consumed in
                                // either case.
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
                                    // itemSelected's parent must carry a SpecialItem2 component,
                                    // which is reset before the selected object's SpriteRenderer
                                    // is re-enabled.
                                    itemSelected.transform.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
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
                                matched = itemServed = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        // matched is a field that this method sets but never clears. This block runs whenever it
        // is true on exit, including when it was left true by an earlier call.
        if (matched)
        {
            // Every entry in scaleCustomers is returned to its stored original x/y scale with z
            // set to 1, and customerScaledObj is cleared, so no customer stays enlarged after a
            // delivery.
            for (int i = 0; i < scaleCustomers.Length; i++)
            {
                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                customerScaledObj = null;
            }
            ResetCustomerOrderScale();
        }
    }
}
