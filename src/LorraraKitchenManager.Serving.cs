/*
 * Matches an item handed to a customer against that customer's open order and, on a hit, books the
 * sale and drives the counters, quests, achievements and movement that follow. CheckProduct walks
 * the customer's order children from the last one down. It compares each child's ProductDetails.ID
 * with either a ProductManager product or a ProductDetails item for IDs 63, 64 or 65. Each hit
 * adds price and XP to both customerDetails and customerDetailsForTotal and removes the ID from
 * the order list; when the open count reaches zero, the customer is finished. Fields such as
 * matched, selectedObject, itemSelected and scaleCustomers hold selection state shared with the
 * rest of the manager.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class LorraraKitchenManager : MonoBehaviour {

	/// <summary>
	/// customer is the customer's transform, whose children past
	/// CustomerHandler.customerDefaultChildCount are its order entries; item is the delivered
	/// object. Nothing is returned: the results are writes to CustomerHandler records, Global and
	/// quest statics and this manager's fields, plus Destroy calls on order children, item children
	/// and selections.
	/// </summary>
	void CheckProduct(Transform customer, Transform item)
	{
		// Only children past the default count are order entries. With none of them the loop is
		// skipped and only the final matched check runs.
		if(customer.childCount > CustomerHandler.customerDefaultChildCount)
		{
			// Walks from the last child down to index customerDefaultChildCount. Example: with a
			// default of 2 and 4 children, i is 3 and then 2. Unity defers Destroy to the end of
			// the frame, so childCount and the child indices stay the same for the whole call even
			// after an order child is destroyed.
			for(int i=customer.childCount-1; i > CustomerHandler.customerDefaultChildCount-1; --i)
			{
                // Each order child is read through its ProductDetails, whose ID is the product the
                // customer asked for.
                int productId = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                // price, XP and tipAmount restart at zero for every order child and only get
                // values inside a matching branch.
                int price = 0;
                int XP = 0;
                int tipAmount = 0;

                // An item with a ProductManager is handled here by productID. Items without one
                // fall through to the ProductDetails branch below, which only acts on IDs 63, 64
                // and 65.
                if (item.GetComponent<ProductManager>())
                {
                    // A hit needs the delivered productID to equal this order child's ID exactly.
                    // On a mismatch the child is left untouched and the loop moves to the next
                    // lower index.
                    if (item.GetComponent<ProductManager>().productID == productId)
                    {
                        // The Dishes quest event is raised as soon as the IDs match, before any
                        // customer record is changed.
                        DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);

                        // For IDs 39 through 62 the plate is reset through the PlateDetails on
                        // item.parent. Any other ID leaves the plate as it is.
                        switch (productId)
                        {
                            case 39:
                            case 40:
                            case 41:
                            case 42:
                            case 43:
                            case 44:
                            case 45:
                            case 46:
                            case 47:
                            case 48:
                            case 49:
                            case 50:
                            case 51:
                            case 52:
                            case 53:
                            case 54:
                            case 55:
                            case 56:
                            case 57:
                            case 58:
                            case 59:
                            case 60:
                            case 61:
                            case 62:
                                item.parent.GetComponent<PlateDetails>().ResetPlate();
                                break;
                            default:
                                break;
                        }

                        #region Increment Texmex achievements
                        // Timed serving streaks. IDs 39 to 46 feed both quesadilla counters, IDs
                        // 55 to 62 feed the chimichanga counter, and IDs 47 to 54 feed neither.
                        switch (productId)
                        {
                            case 39:
                            case 40:
                            case 41:
                            case 42:
                            case 43:
                            case 44:
                            case 45:
                            case 46:
                                // A counter at zero means no window is open, so only the first
                                // serve schedules the delayed check; later serves inside the
                                // window only raise the count. Example: serves at 0, 1 and 3
                                // seconds make one Invoke and leave the count at 3 when the 4
                                // second check runs.
                                if (Global.noOfQuesadillaServedIn4Seconds == 0)
                                    Invoke("CheckNoOfQuesadillServedIn4Seconds", 4);

                                if (Global.noOfQuesadillaServedIn10Seconds == 0)
                                    Invoke("CheckNoOfQuesadillServedIn10Seconds", 10);
                                // The increments come after the zero tests, so those tests see the
                                // count as it stood before this serve.
                                Global.noOfQuesadillaServedIn4Seconds++;
                                Global.noOfQuesadillaServedIn10Seconds++;
                                break;
                            case 55:
                            case 56:
                            case 57:
                            case 58:
                            case 59:
                            case 60:
                            case 61:
                            case 62:
                                // Same window scheme as the quesadilla counters, with a 6 second
                                // delayed check.
                                if (Global.noOfChimichangaServedIn6Seconds == 0)
                                    Invoke("CheckNoOfChimichangaServedIn6Seconds", 6);
                                Global.noOfChimichangaServedIn6Seconds++;
                                break;
                            default:
                                break;
                        }
                        #endregion

                        #region Increment Texmex MaStreet Quest

                        // This is counted once for each matched main dish, not once for each
                        // finished customer.
                        Global.NoOfMainDishesServedInTexMex++;

                        #endregion

                        // customerId indexes both CustomerHandler lists. customerDetails holds the
                        // live values that are drawn down as items arrive; customerDetailsForTotal
                        // holds the totals those live values are compared against later.
                        var customerId = customer.GetComponent<CustomerID>().ID;
                        // Records which daily-quest customer is being served, before the
                        // TipsCollect event further down is raised.
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                        // Price and XP come from the delivered ProductManager. They are added to
                        // both records, so the bill grows with each item delivered.
                        price = item.GetComponent<ProductManager>().productPrice;
                        XP = item.GetComponent<ProductManager>().XP;
                        CustomerHandler.instance.customerDetails[customerId].BillAmount += price;
                        CustomerHandler.instance.customerDetails[customerId].XP += XP;
                        CustomerHandler.instance.customerDetailsForTotal[customerId].BillAmount += price;
                        CustomerHandler.instance.customerDetailsForTotal[customerId].XP += XP;

                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);

                        // The live count is read before it is decremented. If it is already zero,
                        // the list and waiting time are left unchanged and the completion block
                        // below still runs.
                        int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;

                        if (numberOfItemOrdered > 0)
                        {
                            // Only the first entry equal to productId is removed, so an order with
                            // the same ID twice needs two deliveries. The loop runs up to the
                            // stored count, not up to ItemID.Count.
                            for (int j = 0; j < numberOfItemOrdered; j++)
                            {
                                if (CustomerHandler.instance.customerDetails[customerId].ItemID[j] == productId)
                                {
                                    CustomerHandler.instance.customerDetails[customerId].ItemID.RemoveAt(j);
                                    break;
                                }
                            }

                            // The count left after this serve chooses the waiting-time bonus.
                            // Example: an order of 3 drops to 2, so increaseWaitingTime[2] is
                            // added to the live WaitingTime.
                            numberOfItemOrdered--;
                            if (numberOfItemOrdered != 0)
                            {
                                // increaseWaitingTime is indexed by the number of items still
                                // open. It therefore needs an entry for every count from 1 up to
                                // the largest order size minus one.
                                CustomerHandler.instance.customerDetails[customerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered];

                                // MoveCustomer receives the same bonus scaled by its
                                // decreamentAmount, through increaseBy.
                                customer.GetComponent<MoveCustomer>().increaseBy = (increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount);
                                // The bonus is capped at the total WaitingTime. Example: a total
                                // of 30 and a live value of 28 plus a bonus of 5 gives 33, which
                                // is cut back to 30.
                                if (CustomerHandler.instance.customerDetails[customerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime)
                                {
                                    CustomerHandler.instance.customerDetails[customerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime;
                                }
                            }

                            // The written-back count is what later deliveries and the completion
                            // test below read.
                            CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered = numberOfItemOrdered;
                        }

                        // Completion block. It runs once the last ordered item has been delivered
                        // and settles tips, quests and the customer's exit.
                        if (numberOfItemOrdered == 0)
                        {
                            // These lifetime and level counters rise once for each finished
                            // customer, not once for each item.
                            Global.totalNoOfCustomersServed++;

                            #region Increment Texmex MaStreet Quest

                            Global.NoOfCustomersServedInTexMex++;

                            #endregion

                            // Custom quest counters only move when the player is eligible,
                            // CheckInternetConnection returns true, the saved
                            // levelCompletedForQuest is at least 6 and quest onboarding is done.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                            {
                                CustomQuestManager.totalCustServed++;
                                // The InLoc variant also requires the quest location at
                                // specificQuestLocationIndex to equal the current cityID.
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    CustomQuestManager.totalCustServedInLoc++;

                                // The multi-item quest reads the original order size from
                                // customerDetailsForTotal, because the live count is now zero.
                                if (CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered >= 2)
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                        CustomQuestManager.served2orMoreOrderInLoc++;

                                    CustomQuestManager.served2orMoreOrder++;
                                }
                            }

                            #region Check GP Achievement Serve Customer
                            // The serve-count achievements are checked after
                            // totalNoOfCustomersServed has been raised, so they see the new total.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
                            #endregion

                            // A tip of 4 is given when more than half of the total waiting time is
                            // still left. Example: a total of 30 with 20 left gives 15 < 20, so a
                            // tip is paid; with 10 left, 15 < 10 is false and the tip stays 0.
                            if (CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime / 2 < CustomerHandler.instance.customerDetails[customerId].WaitingTime)
                            {
                                tipAmount = 4;

                                Global.noOfCustomersGaveTipInALevel++;

                                // When the number of tipping customers in the level reaches the
                                // number of customer records, the tip-from-every-customer flag is
                                // set and missions are checked at once.
                                if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                {
                                    Global.isCollectTipFromEveryCustomerInMexican = true;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }

                            // Both records are marked served and receive the same tip, so the live
                            // and total views agree on these two fields.
                            CustomerHandler.instance.customerDetails[customerId].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[customerId].IsServed = true;
                            CustomerHandler.instance.customerDetails[customerId].TipAmount = tipAmount;
                            CustomerHandler.instance.customerDetailsForTotal[customerId].TipAmount = tipAmount;
                            // tipAmount is 0 or 4 here. The level and lifetime sums add it even
                            // when it is 0, while the tipping-customer counters below only move
                            // when it is positive.
                            Global.tipEarnedInCurrentLevel += tipAmount;
                            Global.noOfCustomersServedInCurrentLevel++;

                            // Total WaitingTime minus the time left is how long this customer
                            // waited. At 3.0 or less the within-3-seconds counters rise. Example:
                            // 30 - 27.5 = 2.5 counts, while 30 - 26 = 4 does not.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && (CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime - CustomerHandler.instance.customerDetails[customerId].WaitingTime) <= 3.0f)
                            {
                                if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                    CustomQuestManager.servedWithin3SecInLoc++;
                                CustomQuestManager.servedWithin3Sec++;
                            }

                            Global.totalTipsEarned += tipAmount;

                            if (tipAmount > 0)
                            {
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.noOfCustGaveTips++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.noOfCustGaveTipsInLoc++;
                                }

                                Global.noOfCustomerWhoPayedTipInALevel++;
                            }
                            Global.totalTipRecievedInALevel += tipAmount;

                            // price holds only the price of the item just delivered, not the
                            // customer's whole bill.
                            Global.totalNoOfCoinsEarnedFromServingPasta += price;

                            #region Gp Achievement
                            // Tip and coin achievements are checked only after every tip and coin
                            // sum above has been updated.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                            #endregion

                            // The tip is reported to the daily quest even when it is 0.
                            DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                            MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                            // Half of the time, as decided by RandomBoolean, the customer speaks.
                            // Voice 4 plays when animator layer 0 is in Normal or NoExpression,
                            // and voice 5 plays for any other state.
                            if (GameManager.instance.RandomBoolean())
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal")
                                || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                {
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                }
                                else
                                {
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                }
                            }

                            // A customer whose animator is in Angry or Furious at this moment
                            // counts toward the angry-customer quests. The state is read before
                            // the customer is sent off.
                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                            {
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry")
                                || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }

                            // A correct delivery clears wrongDelivery.
                            wrongDelivery = false;

                            // A customer with a special-item list stays in place; one without is
                            // sent away in the else branch. Only element 0 of the list is read.
                            if (moveCustomer.customerOrderedSpecialItem != null)
                            {
                                SpecialItemDetail orderedSpecialItem = moveCustomer.customerOrderedSpecialItem[0];

                                // The churros step is skipped only when the special item is both
                                // timed out and already served. Either condition alone still lets
                                // it through.
                                if (!(orderedSpecialItem.IsTimeOver && orderedSpecialItem.IsServed))
                                {
                                    // Only a special item that has not been ordered yet leads on,
                                    // and among the IDs only 65 has an action: Instantiatechurros
                                    // on MoveCustomer.
                                    if (!orderedSpecialItem.IsOrdered)
                                    {
                                        int specialItemId = orderedSpecialItem.ItemId;
                                        switch (specialItemId)
                                        {
                                            case 65:
                                                moveCustomer.Instantiatechurros();
                                                break;
                                        }
                                    }
                                }

                                // The glasses counter rises on both paths, whether the customer
                                // stays or leaves.
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                            }
                            else
                            {
                                // Random.Range with int bounds excludes the upper bound, so
                                // randomValue is 0 or 1 and picks one of the first two
                                // customerGoingTarget entries.
                                var randomValue = Random.Range(0, 2);

                                // isGoing together with target sends the customer off. The 3
                                // second customer streak uses the same open-window scheme as the
                                // dish streaks.
                                moveCustomer.isGoing = true;

                                if (Global.noOfCustomerServedIn3Seconds == 0)
                                    Invoke("CheckNoOfCustomerServedIn3Secs", 3);

                                Global.noOfCustomerServedIn3Seconds++;

                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }

                                // Every sprite in this customer's sprite handler is set back to
                                // the default sorting layer stored for its customerNumber.
                                for (int spriteCounter = 0; spriteCounter < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; spriteCounter++)
                                {
                                    GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[spriteCounter].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                }

                                moveCustomer.target = moveCustomer.customerGoingTarget[randomValue];
                            }
                            // CheckAllCoinsCollected runs after the bill and tip are final.
                            // delayInDelivery and Global.tipAmount then hold this customer's
                            // values for later reads.
                            CheckAllCoinsCollected();
                            Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime - CustomerHandler.instance.customerDetails[customerId].WaitingTime;
                            Global.tipAmount = tipAmount;
                        }

                        #region set Data for Result Screen
                        // Result-screen data is written on every matching delivery, not only when
                        // an order is finished. Example: 3 ordered with 1 left gives
                        // totalItemsOrdered 3 and totalItemsServed 2.
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerId].ItemName;
                        #endregion

                        // The delivered item stays active and only its children are hidden,
                        // whereas the ProductDetails branches destroy the children.
                        // ProductManager.Reset at the end of the branch readies the item for the
                        // next product.
                        item.gameObject.SetActive(true);
                        ResetCustomerOrderScale();

                        for (int itemCount = 0; itemCount < item.childCount; itemCount++)
                        {
                            item.GetChild(itemCount).gameObject.SetActive(false);
                        }

                        // The matched order child is destroyed. Because Destroy is deferred, the
                        // child still counts toward childCount for the rest of this call.
                        Destroy(customer.GetChild(i).transform.gameObject);

                        // Selection state is cleared here. selectedObject gets scaleX and scaleY
                        // back before it is destroyed, and then the stored scale is zeroed and
                        // doScale is set for the next pick.
                        isItemSelected = false;

                        if (selectedObject != null)
                        {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            scaleX = 0f;
                            scaleY = 0f;
                            doScale = true;
                            selectedObject = null;
                        }
                        // matched is the field that the scale reset after the loop checks.
                        matched = true;
                        item.GetComponent<ProductManager>().Reset();
                    }
				}else if(item.GetComponent<ProductDetails>())
				{
                    // Items without a ProductManager are matched on the order child's ID. Each
                    // case then checks the item's own ProductDetails.ID as well, and any other ID
                    // does nothing.
                    switch (productId)
                    {
                        case 63:
                            if (item.GetComponent<ProductDetails>().ID == 63)
                            {

                                // This path raises the Beverages quest event rather than Dishes.
                                DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);

                                var customerId = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                // Price and XP come from the item's ProductDetails in this branch
                                // and are added to both records.
                                price = item.GetComponent<ProductDetails>().price;
                                XP = item.GetComponent<ProductDetails>().XP;
                                CustomerHandler.instance.customerDetails[customerId].BillAmount += price;
                                CustomerHandler.instance.customerDetailsForTotal[customerId].BillAmount += price;
                                CustomerHandler.instance.customerDetails[customerId].XP += XP;
                                CustomerHandler.instance.customerDetailsForTotal[customerId].XP += XP;

                                #region Check GP achievement Sell Drink
                                // totalNoOfDrinksServed counts every matched delivery of this ID,
                                // with no quest-eligibility check.
                                Global.totalNoOfDrinksServed++;
                                #endregion

                                // Same quest gate as the main-dish path; totalDrinksServedInLoc
                                // also needs the quest location to equal cityID.
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                {
                                    CustomQuestManager.totalDrinksServed++;
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                        CustomQuestManager.totalDrinksServedInLoc++;
                                }

                                // 7 second window with the same scheme: the first serve schedules
                                // the check and later serves only add to the count.
                                if (Global.noOfSmoothiesServedIn7Seconds == 0)
                                    Invoke("CheckNoOfSmoothiesServedIn7Seconds", 7);

                                Global.noOfSmoothiesServedIn7Seconds++;

                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);

                                // The removal, waiting-time bonus and count write-back repeat the
                                // main-dish path, with 63 as the ID to remove.
                                int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;

                                if (numberOfItemOrdered > 0)
                                {
                                    for (int j = 0; j < numberOfItemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[customerId].ItemID[j] == 63)
                                        {
                                            CustomerHandler.instance.customerDetails[customerId].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    // The count left after this serve indexes increaseWaitingTime,
                                    // and the total WaitingTime caps the result.
                                    numberOfItemOrdered--;

                                    if (numberOfItemOrdered != 0)
                                    {
                                        CustomerHandler.instance.customerDetails[customerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered];

                                        customer.GetComponent<MoveCustomer>().increaseBy = (increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount);
                                        if (CustomerHandler.instance.customerDetails[customerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[customerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered = numberOfItemOrdered;
                                }

                                // Completion for an order whose last item is this one. It uses the
                                // same counters, tip rule, voice lines and exit logic as the
                                // main-dish path.
                                if (numberOfItemOrdered == 0)
                                {
                                    Global.totalNoOfCustomersServed++;

                                    #region Increment Texmex MaStreet Quest

                                    Global.NoOfCustomersServedInTexMex++;

                                    #endregion

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        CustomQuestManager.totalCustServed++;
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                            CustomQuestManager.totalCustServedInLoc++;

                                        if (CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered >= 2)
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                                CustomQuestManager.served2orMoreOrderInLoc++;

                                            CustomQuestManager.served2orMoreOrder++;
                                        }
                                    }

                                    #region Check GP Achievement Serve Customer
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
                                    #endregion

                                    // More than half of the total waiting time left gives a tip of
                                    // 4; otherwise tipAmount stays 0.
                                    if (CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime / 2 < CustomerHandler.instance.customerDetails[customerId].WaitingTime)
                                    {
                                        tipAmount = 4;

                                        Global.noOfCustomersGaveTipInALevel++;

                                        if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                        {
                                            Global.isCollectTipFromEveryCustomerInMexican = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[customerId].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[customerId].IsServed = true;
                                    CustomerHandler.instance.customerDetails[customerId].TipAmount = tipAmount;

                                    // The within-3-seconds counters use total minus remaining
                                    // waiting time. In this branch the gate also requires quest
                                    // onboarding to be done.
                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone && (CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime - CustomerHandler.instance.customerDetails[customerId].WaitingTime) <= 3.0f)
                                    {
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                            CustomQuestManager.servedWithin3SecInLoc++;
                                        CustomQuestManager.servedWithin3Sec++;
                                    }

                                    CustomerHandler.instance.customerDetailsForTotal[customerId].TipAmount = tipAmount;
                                    Global.tipEarnedInCurrentLevel += tipAmount;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tipAmount;

                                    // Only a positive tip moves the tipping-customer counters; the
                                    // level sum below adds the tip either way.
                                    if (tipAmount > 0)
                                    {
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                        {
                                            CustomQuestManager.noOfCustGaveTips++;
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                                CustomQuestManager.noOfCustGaveTipsInLoc++;
                                        }

                                        Global.noOfCustomerWhoPayedTipInALevel++;
                                    }
                                    Global.totalTipRecievedInALevel += tipAmount;

                                    #region Gp Achievement
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    #endregion

                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                                    // The customer's MoveCustomer supplies the animator, the voice
                                    // clips, the special-item list and the exit targets used
                                    // below.
                                    MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                                    // Same 50/50 voice choice: voice 4 for Normal or NoExpression
                                    // on layer 0, and voice 5 otherwise.
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal")
                                        || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                        }
                                    }

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry")
                                        || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                                CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                            CustomQuestManager.totalNoOfAngryCustServed++;
                                        }
                                    }

                                    wrongDelivery = false;

                                    // The same rule decides whether the customer stays or leaves:
                                    // a special-item list keeps the customer, and no list sends
                                    // them to one of the first two exit targets.
                                    if (moveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        SpecialItemDetail orderedSpecialItem = moveCustomer.customerOrderedSpecialItem[0];

                                        if (!(orderedSpecialItem.IsTimeOver && orderedSpecialItem.IsServed))
                                        {
                                            if (!orderedSpecialItem.IsOrdered)
                                            {
                                                int specialItemId = orderedSpecialItem.ItemId;
                                                switch (specialItemId)
                                                {
                                                    case 65:
                                                        moveCustomer.Instantiatechurros();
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
                                        // randomValue is 0 or 1 and chooses the exit target.
                                        var randomValue = Random.Range(0, 2);

                                        moveCustomer.isGoing = true;

                                        if (Global.noOfCustomerServedIn3Seconds == 0)
                                            Invoke("CheckNoOfCustomerServedIn3Secs", 3);

                                        Global.noOfCustomerServedIn3Seconds++;

                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }

                                        // Sorting layers are set back to the stored default for
                                        // this customerNumber before the customer walks off.
                                        for (int spriteCounter = 0; spriteCounter < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; spriteCounter++)
                                        {
                                            GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[spriteCounter].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                        }

                                        moveCustomer.target = moveCustomer.customerGoingTarget[randomValue];
                                    }
                                    // Bill and tip are final at this point, so the coin check and
                                    // the delayInDelivery value see this customer's complete
                                    // numbers.
                                    CheckAllCoinsCollected();
                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime - CustomerHandler.instance.customerDetails[customerId].WaitingTime;
                                    Global.tipAmount = tipAmount;
                                }

                                #region set Data for Result Screen
                                // Result-screen values are set for every matching drink delivery,
                                // and itemServed is set to "strawberry_smoothie".
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerId].ItemName;
                                Global.itemServed = "strawberry_smoothie";
                                #endregion

                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();

                                // The item's children are destroyed. Because Destroy is deferred,
                                // item.childCount does not change while this loop runs.
                                for (int itemCount = 0; itemCount < item.childCount; itemCount++)
                                {
                                    Destroy(item.GetChild(itemCount).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                // itemSelected is handed back to the BeverageManager two parents
                                // up, together with its BeverageDispenser ID. It is then
                                // reactivated and its SpriteRenderer enabled.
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
                                    scaleX = 0f;
                                    scaleY = 0f;
                                    doScale = true;
                                    selectedObject = null;
                                }
                                matched = true;
                                // One delivery matches one order entry, so the order loop ends here.
                                i = CustomerHandler.customerDefaultChildCount;
                            }
                            break;
                        case 64:
                            if (item.GetComponent<ProductDetails>().ID == 64)
                            {

                                // This ID raises the Dishes quest event and counts toward
                                // NoOfCornDishesServed rather than the drink counters.
                                DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);

                                var customerId = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                price = item.GetComponent<ProductDetails>().price;
                                XP = item.GetComponent<ProductDetails>().XP;
                                CustomerHandler.instance.customerDetails[customerId].BillAmount += price;
                                CustomerHandler.instance.customerDetailsForTotal[customerId].BillAmount += price;
                                CustomerHandler.instance.customerDetails[customerId].XP += XP;
                                CustomerHandler.instance.customerDetailsForTotal[customerId].XP += XP;

                                #region Check GP achievement Sell Dish
                                Global.NoOfCornDishesServed++;
                                #endregion

                                // This path plays SFX_SELECT_APPETIZER as its delivery sound.
                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                // Same removal, waiting-time bonus and count write-back as the
                                // paths above, with 64 as the ID to remove.
                                int numberOfItemOrdered = CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;

                                if (numberOfItemOrdered > 0)
                                {
                                    for (int j = 0; j < numberOfItemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[customerId].ItemID[j] == 64)
                                        {
                                            CustomerHandler.instance.customerDetails[customerId].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    numberOfItemOrdered--;

                                    if (numberOfItemOrdered != 0)
                                    {
                                        CustomerHandler.instance.customerDetails[customerId].WaitingTime += increaseWaitingTime[numberOfItemOrdered];

                                        customer.GetComponent<MoveCustomer>().increaseBy = (increaseWaitingTime[numberOfItemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount);
                                        if (CustomerHandler.instance.customerDetails[customerId].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[customerId].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered = numberOfItemOrdered;
                                }

                                // Completion for an order finished by this item, with the same
                                // counters, tip rule and exit logic as the paths above.
                                if (numberOfItemOrdered == 0)
                                {
                                    Global.totalNoOfCustomersServed++;

                                    #region Increment Texmex MaStreet Quest

                                    Global.NoOfCustomersServedInTexMex++;

                                    #endregion

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        CustomQuestManager.totalCustServed++;
                                        if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                            CustomQuestManager.totalCustServedInLoc++;

                                        if (CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered >= 2)
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                                CustomQuestManager.served2orMoreOrderInLoc++;

                                            CustomQuestManager.served2orMoreOrder++;
                                        }
                                    }

                                    #region Check GP Achievement Serve Customer
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);
                                    #endregion
                                    // The tip rule again: more than half of the total waiting time
                                    // left gives 4.
                                    if (CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime / 2 < CustomerHandler.instance.customerDetails[customerId].WaitingTime)
                                    {
                                        tipAmount = 4;

                                        Global.noOfCustomersGaveTipInALevel++;

                                        if (Global.noOfCustomersGaveTipInALevel >= CustomerHandler.instance.customerDetails.Count)
                                        {
                                            Global.isCollectTipFromEveryCustomerInMexican = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[customerId].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[customerId].IsServed = true;
                                    CustomerHandler.instance.customerDetails[customerId].TipAmount = tipAmount;
                                    CustomerHandler.instance.customerDetailsForTotal[customerId].TipAmount = tipAmount;

                                    Global.tipEarnedInCurrentLevel += tipAmount;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tipAmount;

                                    // Only a positive tip moves the tipping-customer counters.
                                    if (tipAmount > 0)
                                    {
                                        if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                        {
                                            CustomQuestManager.noOfCustGaveTips++;
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                                CustomQuestManager.noOfCustGaveTipsInLoc++;
                                        }

                                        Global.noOfCustomerWhoPayedTipInALevel++;
                                    }
                                    Global.totalTipRecievedInALevel += tipAmount;

                                    #region Gp Achievement
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    #endregion

                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                                    // MoveCustomer is fetched once here and reused for the voice,
                                    // the angry check and the exit.
                                    MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal")
                                        || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                        }
                                    }

                                    // Angry or Furious on animator layer 0 at this moment counts
                                    // toward the angry-customer quests, behind the full quest
                                    // gate.
                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6 && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry")
                                        || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == 2)
                                                CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                            CustomQuestManager.totalNoOfAngryCustServed++;
                                        }
                                    }

                                    wrongDelivery = false;

                                    // A special-item list keeps the customer in place; without one
                                    // the customer is sent to exit target 0 or 1.
                                    if (moveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        SpecialItemDetail orderedSpecialItem = moveCustomer.customerOrderedSpecialItem[0];

                                        // The churros step is skipped only when the special item
                                        // is both timed out and already served.
                                        if (!(orderedSpecialItem.IsTimeOver && orderedSpecialItem.IsServed))
                                        {
                                            if (!orderedSpecialItem.IsOrdered)
                                            {
                                                int specialItemId = orderedSpecialItem.ItemId;
                                                switch (specialItemId)
                                                {
                                                    case 65:
                                                        moveCustomer.Instantiatechurros();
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
                                        var randomValue = Random.Range(0, 2);

                                        moveCustomer.isGoing = true;

                                        if (Global.noOfCustomerServedIn3Seconds == 0)
                                            Invoke("CheckNoOfCustomerServedIn3Secs", 3);

                                        Global.noOfCustomerServedIn3Seconds++;

                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }

                                        // Each sprite goes back to the default sorting layer for
                                        // this customerNumber.
                                        for (int spriteCounter = 0; spriteCounter < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; spriteCounter++)
                                        {
                                            GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[spriteCounter].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                        }

                                        moveCustomer.target = moveCustomer.customerGoingTarget[randomValue];
                                    }
                                    // The coin check and the result values run after the tip is
                                    // final.
                                    CheckAllCoinsCollected();
                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerId].WaitingTime - CustomerHandler.instance.customerDetails[customerId].WaitingTime;
                                    Global.tipAmount = tipAmount;
                                }

                                #region set Data for Result Screen
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerId].ItemName;
                                // itemServed is set to "corn" for the result screen on every
                                // matching delivery of this ID.
                                Global.itemServed = "corn";
                                #endregion
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();

                                for (int itemCount = 0; itemCount < item.childCount; itemCount++)
                                {
                                    Destroy(item.GetChild(itemCount).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                // itemSelected is hidden, the PotatoWedgesManager two parents up
                                // is reset, and the parent's SpriteRenderer is turned back on.
                                if (itemSelected != null)
                                {
                                    itemSelected.SetActive(false);

                                    itemSelected.transform.parent.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();

                                    itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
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
                                // ResetCustomerOrderScale is called a second time here, after the
                                // selection has been cleared.
                                ResetCustomerOrderScale();
                                // One delivery matches one order entry, so the order loop ends here.
                                i = CustomerHandler.customerDefaultChildCount;
                            }
                            break;
                        case 65:
                            // The special item is credited only when the customer's first
                            // special-item entry is ordered and not timed out. Otherwise only the
                            // item clean-up below runs.
                            if (item.GetComponent<ProductDetails>().ID == 65)
                            {

                                DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);

                                // The analytics event is sent as soon as the IDs match, before the
                                // ordered and time checks.
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);
                                MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();

                                if (moveCustomer.customerOrderedSpecialItem != null)
                                {
                                    if (moveCustomer.customerOrderedSpecialItem[0].IsOrdered)
                                    {
                                        if (!moveCustomer.customerOrderedSpecialItem[0].IsTimeOver)
                                        {
                                            // IsServed on the entry and IsServedSpecialItem on
                                            // both records mark the special item done. The order
                                            // count and ItemID list are not touched, so this item
                                            // does not finish the customer's order.
                                            moveCustomer.customerOrderedSpecialItem[0].IsServed = true;

                                            CustomerHandler.instance.customerDetails[moveCustomer.customerID].IsServedSpecialItem = true;
                                            CustomerHandler.instance.customerDetailsForTotal[moveCustomer.customerID].IsServedSpecialItem = true;

                                            #region Check GP achievement Sell special Item || Increment Texmex achievement
                                            Global.NoOfChurrosServed++;
                                            #endregion

                                            // Bill and XP are added through the CustomerID
                                            // component's ID, as in the other branches.
                                            var customerId = customer.GetComponent<CustomerID>().ID;
                                            DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                            price = item.GetComponent<ProductDetails>().price;
                                            XP = item.GetComponent<ProductDetails>().XP;
                                            CustomerHandler.instance.customerDetails[customerId].BillAmount += price;
                                            CustomerHandler.instance.customerDetailsForTotal[customerId].BillAmount += price;
                                            CustomerHandler.instance.customerDetails[customerId].XP += XP;
                                            CustomerHandler.instance.customerDetailsForTotal[customerId].XP += XP;

                                            // tipAmount is never assigned in this branch, so
                                            // TipsCollect is reported with 0.
                                            DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tipAmount);

                                            wrongDelivery = false;
                                            SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);
                                            // MoveCustomer's DestroySpecialItem handles removing
                                            // the special item; no order child is destroyed in
                                            // this branch.
                                            moveCustomer.DestroySpecialItem();

                                            #region set Data for Result Screen
                                            // Result-screen values are set only on a credited
                                            // special item, with itemServed set to "churros".
                                            Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered;
                                            Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerId].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerId].NumberOfItemOrdered;
                                            Global.orderedItemsList = CustomerHandler.instance.customerDetails[customerId].ItemName;
                                            Global.itemServed = "churros";
                                            #endregion
                                        }
                                    }
                                }

                                // Clean-up and the selection reset run even when the special item
                                // was not credited, and matched is still set, so the scale reset
                                // after the loop follows.
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();

                                for (int itemCount = 0; itemCount < item.childCount; itemCount++)
                                {
                                    Destroy(item.GetChild(itemCount).gameObject);
                                }

                                isItemSelected = false;

                                // itemSelected is hidden, reset through the SpecialItem2 on its
                                // parent, and then shows its own SpriteRenderer again.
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

        // matched is a field that this method only ever sets to true. This block reads whatever
        // value the field holds, not only a value set during this call.
        if(matched)
        {
            // Every scaleCustomers entry gets its stored original X and Y back with z fixed at 1,
            // and customerScaledObj is cleared.
            for(int i=0; i<scaleCustomers.Length; i++)
            {
                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1.0f);
                customerScaledObj = null;
            }
            // ResetCustomerOrderScale runs once more after all entries are restored.
            ResetCustomerOrderScale();
        }
	}
}
