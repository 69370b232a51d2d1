/*
 * Handles a delivery: CheckProduct walks a customer's order bubbles from the last child down and
 * books any bubble whose ProductDetails ID matches the delivered item. Items with ProductManager
 * take the prepared-dish path. Other items with ProductDetails take the path for IDs 679 and 700
 * to 703, or the special-item path for 699. A match adds bill and XP to both the live
 * customerDetails entry and its customerDetailsForTotal twin and shrinks the live order count.
 * When the count reaches zero, the customer's tip, counters, quests, achievements and, unless a
 * special item is attached, exit are booked. The selection fields and the matched flag are shared
 * by the paths, and matched drives the scale reset at the end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
public partial class RamenStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Takes the customer transform, whose children from index customerDefaultChildCount upward are
    /// order bubbles, and the delivered item transform. Nothing is returned: results land in the
    /// CustomerHandler.instance lists, in Global counters and in this class's selection fields. On
    /// a match the customer must carry CustomerID, MoveCustomer and CustomerCharacterstics, and
    /// each order bubble must carry ProductDetails. Otherwise a GetComponent call here returns null
    /// and the next member access throws.
    /// </summary>
    private void CheckProduct(Transform customer, Transform item)
    {
        // With no children beyond the default count there is no order to compare, so control falls
        // straight to the matched check at the end of the method.
        if (customer.childCount > CustomerHandler.customerDefaultChildCount)
        {
            // Walks from the last child down to index customerDefaultChildCount. Example: a
            // default count of 3 with 5 children visits i = 4 and then i = 3. Unity defers Destroy
            // to the end of the frame, so a bubble destroyed below still counts in childCount and
            // keeps its index for the rest of this loop.
            for (int i = customer.childCount - 1; i > CustomerHandler.customerDefaultChildCount - 1; i--)
            {
                // Reads the ordered ID from the bubble. Every child past the default children is
                // expected to have ProductDetails.
                int orderID = customer.GetChild(i).GetComponent<ProductDetails>().ID;
                // Bill, XP and tip restart at 0 for each bubble. The tip stays 0 unless a
                // completion below meets the waiting-time rule.
                int billAmount = 0;
                int xp = 0;
                int tip = 0;
                // An item with ProductManager takes this branch even if it also has
                // ProductDetails. The ProductDetails branch is reached only when ProductManager is
                // absent.
                if (item.GetComponent<ProductManager>())
                {

                    // When the IDs differ, nothing happens for this bubble and the loop moves on
                    // to the next lower child with the same item.
                    if (item.GetComponent<ProductManager>().productID == orderID)
                    {
                        // Counts one dish for the daily quest on every ProductManager match. The
                        // two -1 arguments are passed as they stand.
                        DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Dishes, e_QUEST_SUB_TYPE.None, -1, -1);
                        // ID 691 counts as both a dish and a beverage for the daily quest.
                        if (orderID == 691)
                        {
                            DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
                        }
                        int orderID1 = orderID;
                        // For the listed IDs, the plate under the item is reset through its
                        // PlateDetails. This needs item.parent to exist and carry PlateDetails.
                        // Any other ID leaves the plate as it is.
                        switch (orderID1)
                        {
                            case 675:
                            case 678:
                            case 680:
                            case 681:
                            case 682:
                            case 683:
                            case 690:
                            case 691:
                            case 692:
                            case 693:
                            case 676:
                            case 677:
                            case 684:
                            case 685:
                            case 686:
                            case 687:
                            case 689:
                            case 688:
                            case 694:
                            case 695:
                            case 696:
                            case 697:
                            case 698:
                                item.parent.GetComponent<PlateDetails>().ResetPlate();
                                break;
                        }
                        int orderID2 = orderID;
                        // Only IDs 675, 681, 682, 683, 692 and 693 add to NoOfRamenServed.
                        switch (orderID2)
                        {
                            case 681:
                            case 682:
                            case 683:
                            case 692:
                            case 693:
                            case 675:
                                Global.NoOfRamenServed++;
                                break;

                        }

                        int orderID3 = orderID;
                        // Serving 691 or 680 while the auto oven is enabled starts gyozaManager's
                        // automatic preparation coroutine and shows and plays the fryer particle.
                        // Without the flag, both IDs pass through untouched.
                        switch (orderID3)
                        {
                            case 691:
                            case 680:
                                if (Global.isAutoOvenEnabledForRamen)
                                {
                                    // StartCoroutine ties the coroutine to this MonoBehaviour, so
                                    // it stops if this object is disabled or destroyed.
                                    StartCoroutine(gyozaManager.PrepareGyozaAuto());
                                    instance.GyozaAutoCookerFryParticle.GetComponent<ParticleSystem>().gameObject.SetActive(true);
                                    instance.GyozaAutoCookerFryParticle.GetComponent<ParticleSystem>().Play();
                                }
                                break;
                        }
                        ///////---------------Onboarding----------------

                        int orderID4 = orderID;
                        // Each onboarding step acts only when its boarding ID is current and
                        // onBoardingPlaying is true. Otherwise these cases do nothing, except 691,
                        // whose drink counting further down runs on every 691 match.
                        switch (orderID4)
                        {
                            case 676://onigiri
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveOnigiri && OnBoarding.instance.onBoardingPlaying)
                                {
                                    // The onigiri step keeps onboarding running. The timer is
                                    // re-enabled, and a second onboarding customer is requested.
                                    // startTime is set so that Time.time - startTime equals
                                    // timeBeforeOnBoarding + 2: Time.time 50 and
                                    // timeBeforeOnBoarding 12 give startTime 36, a gap of 14.
                                    OnBoarding.instance.disableTimer = false;
                                    //get current time difference
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
                                    OnBoarding.instance.spawnSecondCustomerForOnBoarding = true;
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.serveOnigiri);
                                    // Resetting currentBoardingID to defaultID stops a later
                                    // onigiri delivery from running this step again.
                                    OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
                                }
                                break;

                            case 675://ramen
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveRamenToCustomer && OnBoarding.instance.onBoardingPlaying)
                                {
                                    // The ramen step ends onboarding. Setting onBoardingPlaying to
                                    // false also blocks every other onboarding case in this switch
                                    // on later deliveries, and no second customer is requested.
                                    OnBoarding.instance.onBoardingPlaying = false;

                                    OnBoarding.instance.spawnSecondCustomerForOnBoarding = false;
                                    OnBoarding.instance.disableTimer = false;
                                    // The dustbin's BoxCollider is re-enabled here and in the 690
                                    // and 691 steps, each of which ends onboarding. The onigiri
                                    // step leaves the collider as it is.
                                    dustbin.GetComponent<BoxCollider>().enabled = true;
                                    //get current time difference
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;

                                    // Marks level 1 onboarding as done. The takoyaki and gyoza
                                    // steps set the level 27 and level 11 flags at the same point
                                    // in their blocks.
                                    Global.isRamenStreetLevel1OnBoardingDone = true;
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.serveRamenToCustomer);
                                }
                                break;
                            case 690://takoyaki
                                // Same shape as the ramen step, for the
                                // serveTakoyakiNoriToCustomer boarding ID, except that
                                // spawnSecondCustomerForOnBoarding is not touched.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveTakoyakiNoriToCustomer && OnBoarding.instance.onBoardingPlaying)
                                {
                                    OnBoarding.instance.onBoardingPlaying = false;

                                    OnBoarding.instance.disableTimer = false;
                                    dustbin.GetComponent<BoxCollider>().enabled = true;
                                    //get current time difference
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
                                    Global.isRamenStreetLevel27OnBoardingDone = true;
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.serveTakoyakiNoriToCustomer);
                                }
                                break;
                            case 691://gyoza
                                // Same shape again, for the serveGyozaKombuchaTeaToCustomer
                                // boarding ID.
                                if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.serveGyozaKombuchaTeaToCustomer && OnBoarding.instance.onBoardingPlaying)//for level 11
                                {
                                    OnBoarding.instance.onBoardingPlaying = false;

                                    OnBoarding.instance.disableTimer = false;
                                    dustbin.GetComponent<BoxCollider>().enabled = true;
                                    //get current time difference
                                    CustomerHandler.instance.startTime = Time.time - OnBoarding.instance.timeBeforeOnBoarding - 2f;
                                    Global.isRamenStreetLevel11OnBoardingDone = true;
                                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.serveGyozaKombuchaTeaToCustomer);
                                }

                                // This sits outside the onboarding guard, so every 691 match adds
                                // to totalNoOfDrinksServed, during onboarding or not.
                                Global.totalNoOfDrinksServed++;
                                // Quest counting needs four things: quest eligibility, an internet
                                // connection, a levelCompletedForQuest preference of at least 6
                                // (read as 0 when the key is missing), and the quest onboarding
                                // flag.
                                if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6
                                    && Global.IsQuestActivatedOnBoardingDone)                   ////Eligible for quest
                                {
                                    CustomQuestManager.totalDrinksServed++;
                                    // The location total grows only when the quest location chosen
                                    // by specificQuestLocationIndex equals the current cityID. The
                                    // overall total above grows regardless.
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == Global.cityID)
                                    {
                                        CustomQuestManager.totalDrinksServedInLoc++;
                                    }
                                }
                                break;
                        }

                        //////---------------Onboarding End----------/////

                        int orderCustomerID = customer.GetComponent<CustomerID>().ID;
                        // Records which daily-quest customer was served, before the quest events
                        // further down are raised.
                        DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                        // Price and XP come from the delivered item's ProductManager, not from the
                        // order bubble.
                        billAmount = item.GetComponent<ProductManager>().productPrice;
                        xp = item.GetComponent<ProductManager>().XP;



                        // customerDetails holds the live order, which this method shrinks.
                        // customerDetailsForTotal keeps the order's original count and waiting
                        // time, used as the cap and for the served totals below. Bill and XP grow
                        // in both records.
                        CustomerHandler.instance.customerDetails[orderCustomerID].BillAmount += billAmount;
                        CustomerHandler.instance.customerDetails[orderCustomerID].XP += xp;

                        CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].BillAmount += billAmount;
                        CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].XP += xp;

                        // The delivery sound plays for each matched bubble, whether or not the
                        // order is now complete.
                        SoundManager.instance.PlaySFX(SoundState.SFX_FOOD_DELIVERY);
                        // The number of items still open for this customer, before this delivery
                        // is counted.
                        int itemOrdered = CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;

                        // If the count is already 0, this whole block is skipped, and the
                        // completion block below still runs for this customer.
                        if (itemOrdered > 0)
                        {
                            // Scans the first itemOrdered entries of ItemID and removes only the
                            // first entry equal to the served ID. If none is found the list is
                            // left alone, yet the count below still drops by one. ItemID must hold
                            // at least itemOrdered entries.
                            for (int j = 0; j < itemOrdered; j++)
                            {
                                if (CustomerHandler.instance.customerDetails[orderCustomerID].ItemID[j] == orderID)
                                {
                                    CustomerHandler.instance.customerDetails[orderCustomerID].ItemID.RemoveAt(j);
                                    break;
                                }
                            }

                            itemOrdered--;

                            if (itemOrdered != 0)
                            {
                                // Each partial delivery buys the customer more time, picked by how
                                // many items remain. With 3 ordered and 1 served, itemOrdered is 2
                                // and increaseWaitingTime[2] is added. The array needs an entry
                                // for every count that can remain here, which is 1 and up.
                                CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime += increaseWaitingTime[itemOrdered];
                                // Gives MoveCustomer the same increase multiplied by its own
                                // decreamentAmount, stored in increaseBy.
                                customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;

                                // Caps the live waiting time at the order's original total. With a
                                // total of 40, a live value of 38 plus an added 5 would be 43 and
                                // is set back to 40.
                                if (CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime)
                                {
                                    CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime;
                                }
                            }

                            // Writes back the reduced count. ItemID already lost its entry in the
                            // loop above.
                            CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered = itemOrdered;
                        }

                        // The order is complete. Tip, counters, quests, achievements and exit are
                        // handled here for this customer.
                        if (itemOrdered == 0)
                        {
                            //for 3star
                            if (Global.noOfCustomerServerdInRamenStreetIn8Secs == 0)
                            {
                                // Starts an 8-second window on the first completed customer. While
                                // the counter is above 0 no further timer is scheduled, so later
                                // completions in the window only raise the count. Invoke calls
                                // CheckNoOfCustomerServedIn8Seconds on this component by name
                                // after the delay.
                                Invoke(nameof(CheckNoOfCustomerServedIn8Seconds), 8f);
                            }

                            Global.noOfCustomerServerdInRamenStreetIn8Secs++;
                            // Lifetime served count. The serving achievement checks below run
                            // right after it grows.
                            Global.totalNoOfCustomersServed++;

                            //for3star

                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                            // The three serving achievement checks run on every completed
                            // customer. Whether any of them unlocks is decided inside
                            // GPAchievementManager.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                            // A tip is earned only while more than half the original waiting time
                            // remains. With a total of 40, a live 25 gives a tip (20 < 25), while
                            // a live 20 or 15 does not, and tip stays 0.
                            if (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime / 2f < CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime)
                            {
                                // The original item count, not the live one, picks the tip rule.
                                // An order of more than one item tips globalTip directly.
                                int itemOrdered4 = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                                int varTip = 0;

                                if (itemOrdered4 > 1)
                                {
                                    varTip = globalTip;
                                }
                                else
                                {
                                    // For a single-item order the served ID selects the tip. Every
                                    // listed case uses globalTip. An ID outside the list leaves
                                    // varTip at 0 but still counts as a tipping customer below.
                                    int orderID5 = orderID;
                                    switch (orderID5)
                                    {
                                        case 675:
                                        case 694:
                                        case 695:
                                        case 696:
                                        case 697:
                                        case 698:
                                            varTip = globalTip;
                                            break;
                                        case 681:
                                        case 682:
                                        case 683:
                                        case 692:
                                        case 693:
                                            varTip = globalTip;
                                            break;
                                        case 676:
                                        case 677:
                                            varTip = globalTip;
                                            break;
                                        case 684:
                                        case 685:
                                        case 686:
                                        case 687:
                                        case 688:
                                        case 689:
                                            varTip = globalTip;
                                            break;
                                        case 680:
                                            varTip = globalTip;
                                            break;
                                        case 691:
                                            varTip = globalTip;
                                            break;
                                        case 678:
                                            varTip = globalTip;
                                            break;
                                        case 690:
                                            varTip = globalTip;
                                            break;

                                    }
                                }

                                tip = varTip;
                                // Counts the customer as tipping whenever the waiting-time rule
                                // passed, even if varTip came out as 0.
                                Global.noOfCustomersGaveTipInALevel++;
                                // Once the tipping count reaches the number of customerDetails
                                // entries, the flag is set and missions are checked. With 10
                                // entries, the tenth tipping customer sets it. Because the test is
                                // >=, each later tipping customer calls CheckMissions again.
                                if (Global.noOfCustomersGaveTipInALevel >= (CustomerHandler.instance.customerDetails.Count))
                                {
                                    Global.isCollectTipFromEveryCustomerInRamenStreet = true;
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }

                            // Both records are marked served and given the same tip, which is 0
                            // when no tip was earned.
                            CustomerHandler.instance.customerDetails[orderCustomerID].IsServed = true;
                            CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].IsServed = true;

                            CustomerHandler.instance.customerDetails[orderCustomerID].TipAmount = tip;
                            CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].TipAmount = tip;

                            //for 3star

                            Global.tipEarnedInCurrentLevel += tip;
                            // The level and lifetime totals take the tip even when it is 0. The
                            // payer count below grows only for a positive tip.
                            Global.noOfCustomersServedInCurrentLevel++;
                            Global.totalTipsEarned += tip;

                            if (tip > 0)
                            {
                                Global.noOfCustomerWhoPayedTipInALevel++;
                            }
                            Global.totalTipRecievedInALevel += tip;

                            // Tip and coin achievements are checked on every completion, with a
                            // tip or without.
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                            // Passes the tip as the quest amount, which may be 0.
                            DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);
                            // MoveCustomer is fetched once here and reused for the voice, quest
                            // and exit steps below.
                            MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                            //play thankyou voice 
                            if (GameManager.instance.RandomBoolean())
                            {
                                // The thank-you voice plays only when RandomBoolean returns true.
                                // A layer-0 state of Normal or NoExpression picks
                                // customerVoices[4]; any other state picks customerVoices[5], so
                                // the array needs at least six entries.
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                {
                                    //happy
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                }
                                else
                                {
                                    //angry
                                    SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                }
                            }
                            //-------------------quest-daily

                            if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6)
                            {
                                // An Angry or Furious layer-0 state at the moment of serving
                                // counts as an angry customer served. This check does not require
                                // IsQuestActivatedOnBoardingDone, and it compares the quest
                                // location with RamenStreet rather than with cityID.
                                if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))      ////Eligible for quest
                                {
                                    if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eLocation.RamenStreet)
                                    {
                                        CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                    }
                                    CustomQuestManager.totalNoOfAngryCustServed++;
                                }
                            }
                            //---------------------

                            wrongDelivery = false;

                            // When a special-item list is attached, the customer is not sent away
                            // in this method. isGoing and target are set only in the else branch.
                            if (moveCustomer.customerOrderedSpecialItem != null)
                            {
                                // Only the first special item in the list is looked at.
                                var item1 = moveCustomer.customerOrderedSpecialItem[0];

                                // A special item that is both timed out and served needs no
                                // action.
                                if (item1.IsTimeOver && item1.IsServed)
                                {

                                }
                                else
                                {
                                    // An item that is already ordered is not spawned again.
                                    // Otherwise item ID 699 has its mochi spawned through
                                    // InstantiateMochi, and any other ID does nothing.
                                    if (item1.IsOrdered)
                                    {

                                    }
                                    else
                                    {
                                        int id = item1.ItemId;

                                        int id1 = id;
                                        switch (id1)
                                        {
                                            case 699:
                                                moveCustomer.InstantiateMochi();//mochi
                                                break;
                                        }
                                    }
                                }

                                // Glasses-wearing customers are counted in both branches, so each
                                // completed customer is counted once.
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                            }
                            else
                            {
                                // UnityEngine.Random.Range with int bounds excludes the upper
                                // bound, so index is 0 or 1 and customerGoingTarget needs at least
                                // two entries.
                                int index = UnityEngine.Random.Range(0, 2);
                                moveCustomer.isGoing = true;

                                //3star
                                if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                {
                                    Global.noOfCustomerServedWearingGlasses++;
                                }
                                // Puts every sprite of this customer back on its default sorting
                                // layer, read from Global.defaultCharacterLayer by customerNumber.
                                for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; i1++)
                                {
                                    GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                }

                                // Hands the now-leaving customer one of the two going targets.
                                moveCustomer.target = moveCustomer.customerGoingTarget[index];
                            }

                            // Runs after the served flags and tip for this customer have been
                            // written to both records.
                            CheckAllCoinsCollected();

                            //for 3star no of times customer waited
                            Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime);
                            // delayInDelivery, set just above, is the original waiting time minus
                            // what is left: 40 and 25 give 15. tipAmount keeps this completion's
                            // tip, 0 when none was earned.
                            Global.tipAmount = tip;
                        }

                        // These Globals are updated on every match, complete or not. With 3 items
                        // ordered in total and 1 still live, totalItemsOrdered is 3 and
                        // totalItemsServed is 2.
                        Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                        Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                        Global.orderedItemsList = CustomerHandler.instance.customerDetails[orderCustomerID].ItemName;

                        // Called on every match in this path, and called again at the end of the
                        // method because matched is set.
                        ResetCustomerOrderScale();

                        // The dish's children are deactivated here, not destroyed as in the
                        // ProductDetails paths.
                        for (int i1 = 0; i1 < item.childCount; i1++)
                        {
                            item.GetChild(i1).gameObject.SetActive(false);
                        }

                        // On a plate whose PlateDetails ID is 4 or 5, the dish object stays
                        // active; on any other plate it is hidden. Without a plate, the object's
                        // active state is left as it was.
                        if (item.parent != null && item.parent.GetComponent<PlateDetails>())
                        {
                            if (item.parent.GetComponent<PlateDetails>().ID != 4 && item.parent.GetComponent<PlateDetails>().ID != 5)
                                item.gameObject.SetActive(false);
                            else
                                item.gameObject.SetActive(true);
                        }

                        // Removes the matched order bubble. The destroy takes effect at the end of
                        // the frame, so the loop's indices are unchanged for now.
                        Destroy(customer.GetChild(i).transform.gameObject);

                        // Clears the selection. The dragged copy in selectedObject is restored to
                        // scaleX and scaleY before it is destroyed.
                        isItemSelected = false;

                        if (selectedObject != null)
                        {
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            Destroy(selectedObject);
                            // Zeroed scales and doScale = true leave the scaling fields ready for
                            // the next selection.
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }

                        // matched makes the final block reset the customer scales. This method
                        // only ever sets it to true, so that block also runs if matched was
                        // already true on entry.
                        matched = true;
                        // Resets the dish's ProductManager after its price and XP were read above.
                        // The loop then continues to the next lower bubble and compares it with
                        // the item's productID as it stands after this reset.
                        item.GetComponent<ProductManager>().Reset();

                        // When the selected object sits under a parent whose name contains Plate,
                        // it is shown again. Its productPrice is then set to the preparation time
                        // of appliance slot 3, at that appliance's current upgrade level in this
                        // city.
                        if (itemSelected.transform.parent != null && itemSelected.transform.parent.name.Contains("Plate"))
                        {
                            itemSelected.SetActive(true);
                            ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3]; //oven
                            itemSelected.GetComponent<ProductManager>().productPrice = applianceUpgrade.preprationTime[applianceUpgrade.upgradeLevel];
                        }
                    }
                }
                else if (item.GetComponent<ProductDetails>())
                {
                    int orderID1 = orderID;
                    // Only IDs 679 and 700 to 703 are booked in this switch. Each case also checks
                    // that the item's own ProductDetails ID equals the order.
                    switch (orderID1)
                    {
                        case 679:
                            if (item.GetComponent<ProductDetails>().ID == 679)
                            {
                                // Counts a beverage for the daily quest. No dish event is raised
                                // in this path.
                                DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.Beverages, e_QUEST_SUB_TYPE.None, -1, -1);
                                int orderCustomerID = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                // Price and XP are read from the item's ProductDetails here.
                                billAmount = item.GetComponent<ProductDetails>().price;
                                xp = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[orderCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].BillAmount += billAmount;

                                CustomerHandler.instance.customerDetails[orderCustomerID].XP += xp;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].XP += xp;
                                // Every 679 match counts as a drink served and plays the beverage
                                // delivery sound, whether or not the order completes.
                                Global.totalNoOfDrinksServed++;
                                SoundManager.instance.PlaySFX(SoundState.SFX_MAIN_BEVERAGE_DELIVERY);
                                //for 3star
                                if (Global.noOframenGyozaServe3In6Seconds == 0)
                                {
                                    // Opens a 6-second window on the first 679 served while the
                                    // counter is 0, in the same way as the 8-second customer
                                    // window.
                                    Invoke(nameof(CheckNoOfGyozaServe3In6Seconds), 6f);
                                }

                                // Counts this 679 serve inside the window, and in the running
                                // NoOfKobuchaTeaServed total on the next line.
                                Global.noOframenGyozaServe3In6Seconds++;
                                //for3star
                                Global.NoOfKobuchaTeaServed++;
                                // Same order bookkeeping as the prepared-dish path. The first
                                // matching ItemID entry is removed and the count drops by one. A
                                // partial delivery adds increaseWaitingTime for the remaining
                                // count, capped at the original total.
                                int itemOrdered = CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                                if (itemOrdered > 0)
                                {
                                    for (int j = 0; j < itemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].ItemID[j] == orderID)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }
                                    itemOrdered--;
                                    if (itemOrdered != 0)
                                    {
                                        // Example: with 2 items ordered and one served,
                                        // itemOrdered is 1, so increaseWaitingTime[1] is added.
                                        CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime += increaseWaitingTime[itemOrdered];
                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime;
                                        }
                                    }
                                    CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered = itemOrdered;
                                }

                                // Completion mirrors the dish path, except that the tip is a flat
                                // globalTip with no per-ID switch.
                                if (itemOrdered == 0)
                                {
                                    //for 3star
                                    if (Global.noOfCustomerServerdInRamenStreetIn8Secs == 0)
                                    {
                                        Invoke(nameof(CheckNoOfCustomerServedIn8Seconds), 8f);
                                    }

                                    Global.noOfCustomerServerdInRamenStreetIn8Secs++;
                                    Global.totalNoOfCustomersServed++;

                                    //for3star

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // Tip rule: more than half the original waiting time must
                                    // remain. With 30 in total, a live 16 gives a tip, and a live
                                    // 15 does not, since 15 < 15 is false.
                                    if (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime / 2f < CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime)
                                    {
                                        int varTip = 0;

                                        varTip = globalTip;
                                        tip = varTip;

                                        Global.noOfCustomersGaveTipInALevel++;
                                        // Same threshold as in the dish path: the all-customers
                                        // tip flag is set once the tipping count reaches
                                        // customerDetails.Count.
                                        if (Global.noOfCustomersGaveTipInALevel >= (CustomerHandler.instance.customerDetails.Count))
                                        {
                                            Global.isCollectTipFromEveryCustomerInRamenStreet = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }


                                    // Served flags and tip go into both records, as in the dish
                                    // path.
                                    CustomerHandler.instance.customerDetails[orderCustomerID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[orderCustomerID].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].TipAmount = tip;

                                    //for 3star

                                    Global.tipEarnedInCurrentLevel += tip;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tip;

                                    if (tip > 0)
                                    {
                                        Global.noOfCustomerWhoPayedTipInALevel++;
                                    }
                                    Global.totalTipRecievedInALevel += tip;

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);

                                    MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                                    //play thankyou voice 
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        // The voice choice follows the layer-0 animator state
                                        // exactly as in the dish path.
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            //happy
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            //angry
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                        }
                                    }
                                    //-------------------quest-daily

                                    if (CustomQuestManager.isEligibleForQuest && MenuSystem.CheckInternetConnection() && PlayerPrefs.GetInt("levelCompletedForQuest", 0) >= 6
                                        && Global.IsQuestActivatedOnBoardingDone)
                                    {
                                        // Unlike the dish path, the angry-customer quest count
                                        // here also requires IsQuestActivatedOnBoardingDone.
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious"))      ////Eligible for quest
                                        {
                                            if (CustomQuestManager.specificQuestLocation[Global.specificQuestLocationIndex] == (int)eLocation.RamenStreet)
                                            {
                                                CustomQuestManager.totalNoOfAngryCustServedInLoc++;
                                            }
                                            CustomQuestManager.totalNoOfAngryCustServed++;
                                        }
                                    }
                                    //---------------------

                                    wrongDelivery = false;

                                    // A customer with a special-item list stays. Only a customer
                                    // without one gets isGoing and a leaving target.
                                    if (moveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        var item1 = moveCustomer.customerOrderedSpecialItem[0];

                                        if (item1.IsTimeOver && item1.IsServed)
                                        {

                                        }
                                        else
                                        {
                                            if (item1.IsOrdered)
                                            {

                                            }
                                            else
                                            {
                                                int id = item1.ItemId;

                                                int id1 = id;
                                                switch (id1)
                                                {
                                                    case 699:
                                                        moveCustomer.InstantiateMochi();//mochi
                                                        break;
                                                }
                                            }
                                        }
                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                    }
                                    else
                                    {
                                        // index is 0 or 1 and picks one of the two leaving
                                        // targets.
                                        int index = UnityEngine.Random.Range(0, 2);
                                        moveCustomer.isGoing = true;

                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                        for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; i1++)
                                        {
                                            GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                        }

                                        moveCustomer.target = moveCustomer.customerGoingTarget[index];
                                    }

                                    // Coin check, run once the customer's served state and tip are
                                    // final.
                                    CheckAllCoinsCollected();

                                    //for 3star no of times customer waited
                                    Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime);
                                    Global.tipAmount = tip;

                                }

                                // Order totals for the summary Globals, set on every 679 match.
                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[orderCustomerID].ItemName;
                                // itemServed takes a fixed label per ProductDetails path; this
                                // path writes green_tea.
                                Global.itemServed = "green_tea";
                                // The item object stays active while its children are destroyed in
                                // the loop below.
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int i1 = 0; i1 < item.childCount; i1++)
                                {
                                    Destroy(item.GetChild(i1).gameObject);
                                }

                                // The matched bubble is destroyed at the end of the frame.
                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                if (itemSelected != null)
                                {
                                    // Resets the dispenser through the BeverageManager two levels
                                    // above the selected object, passing its BeverageDispenser ID.
                                    // itemSelected must have both a parent and a grandparent, or
                                    // this call throws.
                                    itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
                                    // Then shows the selected object and its sprite again and
                                    // drops the reference.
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

                                // Setting i to 0 below means the loop's i-- makes it -1. That
                                // fails i > customerDefaultChildCount - 1 whenever that count is 0
                                // or more, so no further bubbles are checked.
                                matched = true;
                                // One drink serves one order bubble, so the scan ends here.
                                i = 0;
                            }
                            break;

                        case 700:
                            // The 700 case runs the same bookkeeping as 679, without the beverage
                            // quest, drink counters or 6-second window, and plays the appetizer
                            // sound instead.
                            if (item.GetComponent<ProductDetails>().ID == 700)
                            {

                                int orderCustomerID = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                billAmount = item.GetComponent<ProductDetails>().price;
                                xp = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[orderCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].BillAmount += billAmount;

                                CustomerHandler.instance.customerDetails[orderCustomerID].XP += xp;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].XP += xp;
                                SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                // Order count before this delivery. Removal and waiting-time steps
                                // match the 679 path.
                                int itemOrdered = CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;

                                if (itemOrdered > 0)
                                {
                                    for (int j = 0; j < itemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].ItemID[j] == orderID)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    itemOrdered--;

                                    if (itemOrdered != 0)
                                    {

                                        // Example: with 3 ordered and this the first served,
                                        // increaseWaitingTime[2] is added, then capped at the
                                        // original total.
                                        CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime += increaseWaitingTime[itemOrdered];
                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered = itemOrdered;
                                }

                                // Completion for 700 takes the same tip, counter, voice and exit
                                // steps as 679, with no angry-customer quest check.
                                if (itemOrdered == 0)
                                {
                                    //for 3star
                                    if (Global.noOfCustomerServerdInRamenStreetIn8Secs == 0)
                                    {
                                        Invoke(nameof(CheckNoOfCustomerServedIn8Seconds), 8f);
                                    }

                                    Global.noOfCustomerServerdInRamenStreetIn8Secs++;
                                    Global.totalNoOfCustomersServed++;
                                    // Among the completion paths in this method,
                                    // NoOfCustomersServedInAsiaStreat grows in the 700, 702 and
                                    // 703 cases.
                                    Global.NoOfCustomersServedInAsiaStreat++;

                                    //for3star

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // Again, a tip needs more than half the original waiting time
                                    // left, and then equals globalTip.
                                    if (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime / 2f < CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime)
                                    {
                                        int varTip = 0;

                                        varTip = globalTip;
                                        tip = varTip;

                                        Global.noOfCustomersGaveTipInALevel++;
                                        if (Global.noOfCustomersGaveTipInALevel >= (CustomerHandler.instance.customerDetails.Count))
                                        {
                                            Global.isCollectTipFromEveryCustomerInRamenStreet = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }


                                    CustomerHandler.instance.customerDetails[orderCustomerID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[orderCustomerID].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].TipAmount = tip;

                                    //for 3star

                                    Global.tipEarnedInCurrentLevel += tip;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tip;

                                    if (tip > 0)
                                    {
                                        Global.noOfCustomerWhoPayedTipInALevel++;
                                    }
                                    Global.totalTipRecievedInALevel += tip;

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);

                                    MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                                    //play thankyou voice
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            //happy
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            //angry
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                        }
                                    }
                                    // wrongDelivery is cleared whenever an order completes here,
                                    // as in the other paths.
                                    wrongDelivery = false;

                                    if (moveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        var item1 = moveCustomer.customerOrderedSpecialItem[0];

                                        if (item1.IsTimeOver && item1.IsServed)
                                        {

                                        }
                                        else
                                        {
                                            if (item1.IsOrdered)
                                            {

                                            }
                                            else
                                            {
                                                int id = item1.ItemId;

                                                int id1 = id;
                                                switch (id1)
                                                {
                                                    case 699:
                                                        moveCustomer.InstantiateMochi();//mochi
                                                        break;
                                                }
                                            }
                                        }
                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                    }
                                    else
                                    {
                                        // No special-item list: the customer leaves toward target
                                        // 0 or 1.
                                        int index = UnityEngine.Random.Range(0, 2);
                                        moveCustomer.isGoing = true;

                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                        for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; i1++)
                                        {
                                            GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                        }

                                        moveCustomer.target = moveCustomer.customerGoingTarget[index];
                                    }

                                    CheckAllCoinsCollected();

                                    //for 3star no of times customer waited
                                    Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime);
                                    Global.tipAmount = tip;

                                }

                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[orderCustomerID].ItemName;
                                // Label for the 700 item.
                                Global.itemServed = "chocolateSticks";
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int i1 = 0; i1 < item.childCount; i1++)
                                {
                                    Destroy(item.GetChild(i1).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                // Unlike 679, the selected object is only forgotten here. The
                                // dispenser is not reset and the object is not shown again.
                                if (itemSelected != null)
                                {
                                    itemSelected = null;
                                }

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    // Here i is set to 0 only when selectedObject was non-null.
                                    // With no selectedObject, the loop goes on to lower bubbles.
                                    i = 0;
                                    scaleX = 0;
                                    scaleY = 0;
                                    doScale = true;
                                    selectedObject = null;
                                }

                                // ResetCustomerOrderScale runs twice in this case: once before the
                                // children are destroyed, and once here.
                                matched = true;
                                ResetCustomerOrderScale();
                            }
                            break;

                        case 701:
                            // The 701 case follows the 700 steps, except that it plays no delivery
                            // sound and does not add to NoOfCustomersServedInAsiaStreat.
                            if (item.GetComponent<ProductDetails>().ID == 701)
                            {

                                int orderCustomerID = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                billAmount = item.GetComponent<ProductDetails>().price;
                                xp = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[orderCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].BillAmount += billAmount;

                                CustomerHandler.instance.customerDetails[orderCustomerID].XP += xp;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].XP += xp;


                                // Order count before this delivery, reduced below as in the other
                                // paths.
                                int itemOrdered = CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;

                                if (itemOrdered > 0)
                                {
                                    for (int j = 0; j < itemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].ItemID[j] == orderID)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    itemOrdered--;

                                    if (itemOrdered != 0)
                                    {
                                        // Example: with 4 ordered and one served,
                                        // increaseWaitingTime[3] is added, then capped at the
                                        // original total.
                                        CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime += increaseWaitingTime[itemOrdered];
                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered = itemOrdered;
                                }

                                // Completion for 701 takes the counters, achievements, tip, voice,
                                // special-item and exit steps as in 700.
                                if (itemOrdered == 0)
                                {
                                    //for 3star
                                    if (Global.noOfCustomerServerdInRamenStreetIn8Secs == 0)
                                    {
                                        Invoke(nameof(CheckNoOfCustomerServedIn8Seconds), 8f);
                                    }

                                    Global.noOfCustomerServerdInRamenStreetIn8Secs++;
                                    Global.totalNoOfCustomersServed++;

                                    //for3star

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // Example: with a total waiting time of 60, any live value
                                    // above 30 gives globalTip.
                                    if (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime / 2f < CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime)
                                    {
                                        int varTip = 0;
                                        varTip = globalTip;
                                        tip = varTip;
                                        Global.noOfCustomersGaveTipInALevel++;
                                        if (Global.noOfCustomersGaveTipInALevel >= (CustomerHandler.instance.customerDetails.Count))
                                        {
                                            Global.isCollectTipFromEveryCustomerInRamenStreet = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[orderCustomerID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[orderCustomerID].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].TipAmount = tip;

                                    //for 3star

                                    Global.tipEarnedInCurrentLevel += tip;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tip;

                                    if (tip > 0)
                                    {
                                        Global.noOfCustomerWhoPayedTipInALevel++;
                                    }
                                    Global.totalTipRecievedInALevel += tip;

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);

                                    MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                                    //play thankyou voice 
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            //happy
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            //angry
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                        }
                                    }
                                    wrongDelivery = false;

                                    // A customer with a special item stays, and only the glasses
                                    // count is taken.
                                    if (moveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        var item1 = moveCustomer.customerOrderedSpecialItem[0];

                                        if (item1.IsTimeOver && item1.IsServed)
                                        {

                                        }
                                        else
                                        {
                                            if (item1.IsOrdered)
                                            {

                                            }
                                            else
                                            {
                                                int id = item1.ItemId;

                                                int id1 = id;
                                                switch (id1)
                                                {
                                                    case 699:
                                                        moveCustomer.InstantiateMochi();//mochi
                                                        break;
                                                }
                                            }
                                        }
                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                    }
                                    else
                                    {
                                        int index = UnityEngine.Random.Range(0, 2);
                                        moveCustomer.isGoing = true;

                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                        for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; i1++)
                                        {
                                            GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                        }

                                        moveCustomer.target = moveCustomer.customerGoingTarget[index];
                                    }

                                    // Coin check, run once the tip and served state are written.
                                    CheckAllCoinsCollected();

                                    //for 3star no of times customer waited
                                    Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime);
                                    Global.tipAmount = tip;


                                }

                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[orderCustomerID].ItemName;
                                // Label for the 701 item.
                                Global.itemServed = "kitsuneMask";
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int i1 = 0; i1 < item.childCount; i1++)
                                {
                                    Destroy(item.GetChild(i1).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                if (itemSelected != null)
                                {
                                    itemSelected = null;
                                }

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    // As in 700, the scan ends here only when selectedObject was
                                    // non-null.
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

                        case 702:
                            // The 702 case takes the same steps as 700, but without a delivery
                            // sound.
                            if (item.GetComponent<ProductDetails>().ID == 702)
                            {

                                int orderCustomerID = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                billAmount = item.GetComponent<ProductDetails>().price;
                                xp = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[orderCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].BillAmount += billAmount;

                                CustomerHandler.instance.customerDetails[orderCustomerID].XP += xp;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].XP += xp;


                                // Order count before this delivery.
                                int itemOrdered = CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;

                                if (itemOrdered > 0)
                                {
                                    for (int j = 0; j < itemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].ItemID[j] == orderID)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    itemOrdered--;

                                    if (itemOrdered != 0)
                                    {
                                        // Example: with 2 ordered and one served, 1 remains, and
                                        // increaseWaitingTime[1] is added and capped.
                                        CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime += increaseWaitingTime[itemOrdered];
                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered = itemOrdered;
                                }

                                if (itemOrdered == 0)
                                {
                                    //for 3star
                                    if (Global.noOfCustomerServerdInRamenStreetIn8Secs == 0)
                                    {
                                        Invoke(nameof(CheckNoOfCustomerServedIn8Seconds), 8f);
                                    }

                                    Global.noOfCustomerServerdInRamenStreetIn8Secs++;
                                    Global.totalNoOfCustomersServed++;
                                    // 702 also counts toward NoOfCustomersServedInAsiaStreat.
                                    Global.NoOfCustomersServedInAsiaStreat++;

                                    //for3star

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // Example: with a total of 50, a live 26 gives a tip (25 <
                                    // 26); a live 25 does not.
                                    if (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime / 2f < CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime)
                                    {
                                        int varTip = 0;

                                        varTip = globalTip;
                                        tip = varTip;

                                        Global.noOfCustomersGaveTipInALevel++;
                                        if (Global.noOfCustomersGaveTipInALevel >= (CustomerHandler.instance.customerDetails.Count))
                                        {
                                            Global.isCollectTipFromEveryCustomerInRamenStreet = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }


                                    CustomerHandler.instance.customerDetails[orderCustomerID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[orderCustomerID].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].TipAmount = tip;

                                    //for 3star

                                    Global.tipEarnedInCurrentLevel += tip;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tip;

                                    if (tip > 0)
                                    {
                                        Global.noOfCustomerWhoPayedTipInALevel++;
                                    }
                                    Global.totalTipRecievedInALevel += tip;

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);

                                    MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                                    //play thankyou voice 
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            //happy
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            //angry
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                        }
                                    }
                                    wrongDelivery = false;

                                    // A customer with a special item stays; the else branch sends
                                    // the others away.
                                    if (moveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        var item1 = moveCustomer.customerOrderedSpecialItem[0];

                                        if (item1.IsTimeOver && item1.IsServed)
                                        {

                                        }
                                        else
                                        {
                                            if (item1.IsOrdered)
                                            {

                                            }
                                            else
                                            {
                                                int id = item1.ItemId;

                                                int id1 = id;
                                                switch (id1)
                                                {
                                                    case 699:
                                                        moveCustomer.InstantiateMochi();//mochi
                                                        break;
                                                }
                                            }
                                        }
                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                    }
                                    else
                                    {
                                        int index = UnityEngine.Random.Range(0, 2);
                                        moveCustomer.isGoing = true;

                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                        for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; i1++)
                                        {
                                            GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                        }

                                        moveCustomer.target = moveCustomer.customerGoingTarget[index];
                                    }

                                    CheckAllCoinsCollected();

                                    //for 3star no of times customer waited
                                    Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime);
                                    Global.tipAmount = tip;


                                }

                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[orderCustomerID].ItemName;
                                // Label for the 702 item.
                                Global.itemServed = "Kawaii Plushies";
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int i1 = 0; i1 < item.childCount; i1++)
                                {
                                    Destroy(item.GetChild(i1).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                if (itemSelected != null)
                                {
                                    itemSelected = null;
                                }

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    // The scan ends here only when selectedObject was set;
                                    // otherwise lower bubbles are still compared with this item.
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

                        case 703:
                            // The 703 case takes the same steps as 702, including the
                            // NoOfCustomersServedInAsiaStreat count.
                            if (item.GetComponent<ProductDetails>().ID == 703)
                            {

                                int orderCustomerID = customer.GetComponent<CustomerID>().ID;
                                DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                billAmount = item.GetComponent<ProductDetails>().price;
                                xp = item.GetComponent<ProductDetails>().XP;

                                CustomerHandler.instance.customerDetails[orderCustomerID].BillAmount += billAmount;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].BillAmount += billAmount;

                                CustomerHandler.instance.customerDetails[orderCustomerID].XP += xp;
                                CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].XP += xp;


                                // Order count before this delivery.
                                int itemOrdered = CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;

                                if (itemOrdered > 0)
                                {
                                    for (int j = 0; j < itemOrdered; j++)
                                    {
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].ItemID[j] == orderID)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].ItemID.RemoveAt(j);
                                            break;
                                        }
                                    }

                                    itemOrdered--;

                                    if (itemOrdered != 0)
                                    {
                                        // Example: with 3 ordered and two already served, this
                                        // serve leaves 0, so this block is skipped and the order
                                        // completes below.
                                        CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime += increaseWaitingTime[itemOrdered];
                                        customer.GetComponent<MoveCustomer>().increaseBy = increaseWaitingTime[itemOrdered] * customer.GetComponent<MoveCustomer>().decreamentAmount;
                                        if (CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime > CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime)
                                        {
                                            CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime;
                                        }
                                    }

                                    CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered = itemOrdered;
                                }

                                if (itemOrdered == 0)
                                {
                                    //for 3star
                                    if (Global.noOfCustomerServerdInRamenStreetIn8Secs == 0)
                                    {
                                        Invoke(nameof(CheckNoOfCustomerServedIn8Seconds), 8f);
                                    }

                                    Global.noOfCustomerServerdInRamenStreetIn8Secs++;
                                    Global.totalNoOfCustomersServed++;
                                    Global.NoOfCustomersServedInAsiaStreat++;

                                    //for3star

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serveACustomers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve700Customers);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.serve1500Customers);

                                    // Example: with a total of 20, a live 11 gives globalTip; a
                                    // live 10 gives none.
                                    if (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime / 2f < CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime)
                                    {
                                        int varTip = 0;
                                        varTip = globalTip;
                                        tip = varTip;

                                        Global.noOfCustomersGaveTipInALevel++;
                                        if (Global.noOfCustomersGaveTipInALevel >= (CustomerHandler.instance.customerDetails.Count))
                                        {
                                            Global.isCollectTipFromEveryCustomerInRamenStreet = true;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                    }


                                    CustomerHandler.instance.customerDetails[orderCustomerID].IsServed = true;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].IsServed = true;

                                    CustomerHandler.instance.customerDetails[orderCustomerID].TipAmount = tip;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].TipAmount = tip;

                                    //for 3star

                                    Global.tipEarnedInCurrentLevel += tip;
                                    Global.noOfCustomersServedInCurrentLevel++;
                                    Global.totalTipsEarned += tip;

                                    if (tip > 0)
                                    {
                                        Global.noOfCustomerWhoPayedTipInALevel++;
                                    }
                                    Global.totalTipRecievedInALevel += tip;

                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn3000CoinsInTips);
                                    GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
                                    DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.TipsCollect, e_QUEST_SUB_TYPE.None, tip, -1);

                                    MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                                    //play thankyou voice 
                                    if (GameManager.instance.RandomBoolean())
                                    {
                                        if (moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || moveCustomer.customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression"))
                                        {
                                            //happy
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[4]);
                                        }
                                        else
                                        {
                                            //angry
                                            SoundManager.instance.PlayCustomerVoice(moveCustomer.customerVoices[5]);
                                        }
                                    }
                                    wrongDelivery = false;

                                    // Special-item customers stay, as in the other paths.
                                    if (moveCustomer.customerOrderedSpecialItem != null)
                                    {
                                        var item1 = moveCustomer.customerOrderedSpecialItem[0];

                                        if (item1.IsTimeOver && item1.IsServed)
                                        {

                                        }
                                        else
                                        {
                                            if (item1.IsOrdered)
                                            {

                                            }
                                            else
                                            {
                                                int id = item1.ItemId;

                                                int id1 = id;
                                                switch (id1)
                                                {
                                                    case 699:
                                                        moveCustomer.InstantiateMochi();//mochi
                                                        break;
                                                }
                                            }
                                        }
                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                    }
                                    else
                                    {
                                        int index = UnityEngine.Random.Range(0, 2);
                                        moveCustomer.isGoing = true;

                                        //3star
                                        if (customer.GetComponent<CustomerCharacterstics>().isWearingGlasses)
                                        {
                                            Global.noOfCustomerServedWearingGlasses++;
                                        }
                                        for (int i1 = 0; i1 < GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites.Length; i1++)
                                        {
                                            GameManager.instance.customerSpriteHandler[moveCustomer.customerNumber].sprites[i1].sortingLayerName = Global.defaultCharacterLayer[moveCustomer.customerNumber];
                                        }

                                        moveCustomer.target = moveCustomer.customerGoingTarget[index];
                                    }

                                    CheckAllCoinsCollected();

                                    //for 3star no of times customer waited
                                    Global.delayInDelivery = (CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].WaitingTime - CustomerHandler.instance.customerDetails[orderCustomerID].WaitingTime);
                                    Global.tipAmount = tip;


                                }

                                Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                                Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                                Global.orderedItemsList = CustomerHandler.instance.customerDetails[orderCustomerID].ItemName;
                                // Label for the 703 item.
                                Global.itemServed = "Japanese Fan";
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();
                                for (int i1 = 0; i1 < item.childCount; i1++)
                                {
                                    Destroy(item.GetChild(i1).gameObject);
                                }

                                Destroy(customer.GetChild(i).transform.gameObject);

                                isItemSelected = false;

                                if (itemSelected != null)
                                {
                                    itemSelected = null;
                                }

                                if (selectedObject != null)
                                {
                                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                                    Destroy(selectedObject);
                                    // As in 700 to 702, i = 0 ends the scan only when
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


                    }


                    int orderID2 = orderID;
                    // Runs after the first switch for every ProductDetails item. Only order ID 699
                    // is handled, so a bubble matched above never matches here as well.
                    switch (orderID2)
                    {
                        case 699:
                            // Item and order are both 699. The rest of this case runs even if the
                            // special-item condition below fails: the quest and analytics events
                            // fire, the item is reset and matched is set.
                            if (item.GetComponent<ProductDetails>().ID == 699)
                            {
                                // Counts a special item for the daily quest before the customer's
                                // special-item state is checked.
                                DailyQuestManager.OnEventForQuest<e_QUEST_TYPE, e_QUEST_SUB_TYPE>(e_QUEST_TYPE.SpecialItems, e_QUEST_SUB_TYPE.None, -1, -1);

                                // Sends the special_item_sold analytics event, also before that
                                // check.
                                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_sold);

                                MoveCustomer moveCustomer = customer.GetComponent<MoveCustomer>();
                                // Booking needs a special-item list whose first entry is ordered
                                // and not timed out.
                                if (moveCustomer.customerOrderedSpecialItem != null
                                   && moveCustomer.customerOrderedSpecialItem[0].IsOrdered && !moveCustomer.customerOrderedSpecialItem[0].IsTimeOver)
                                {
                                    // Marks the special item served. The customer flags use
                                    // moveCustomer.customerID, while bill and XP below use the
                                    // CustomerID component's ID.
                                    moveCustomer.customerOrderedSpecialItem[0].IsServed = true;
                                    CustomerHandler.instance.customerDetails[moveCustomer.customerID].IsServedSpecialItem = true;
                                    CustomerHandler.instance.customerDetailsForTotal[moveCustomer.customerID].IsServedSpecialItem = true;

                                    int orderCustomerID = customer.GetComponent<CustomerID>().ID;

                                    DailyQuestManager.iCurrentCustomerServed = customer.GetComponent<CustomerID>().iCustomerDailyQuestID;
                                    // The 699 item's price and XP join the bill in both records.
                                    // The regular order count and waiting time are not touched.
                                    billAmount = item.GetComponent<ProductDetails>().price;
                                    xp = item.GetComponent<ProductDetails>().XP;

                                    CustomerHandler.instance.customerDetails[orderCustomerID].BillAmount += billAmount;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].BillAmount += billAmount;
                                    CustomerHandler.instance.customerDetails[orderCustomerID].XP += xp;
                                    CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].XP += xp;
                                    wrongDelivery = false;
                                    SoundManager.instance.PlaySFX(SoundState.SFX_SELECT_APPETIZER);

                                    // DestroySpecialItem is called instead of destroying
                                    // customer.GetChild(i). The customer is neither completed nor
                                    // sent away in this path.
                                    moveCustomer.DestroySpecialItem();
                                    // NumberOfItemOrdered is unchanged here, so totalItemsServed
                                    // reports only the regular items served so far.
                                    Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered;
                                    Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[orderCustomerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[orderCustomerID].NumberOfItemOrdered;
                                    Global.orderedItemsList = CustomerHandler.instance.customerDetails[orderCustomerID].ItemName;
                                    // Label for the 699 item, written only when the booking above
                                    // succeeded.
                                    Global.itemServed = "Mochi";

                                }

                                // Whatever the booking outcome, the item stays active and its
                                // children are destroyed.
                                item.gameObject.SetActive(true);
                                ResetCustomerOrderScale();

                                for (int i1 = 0; i1 < item.childCount; i1++)
                                {
                                    Destroy(item.GetChild(i1).gameObject);
                                }

                                isItemSelected = false;

                                // The selected object is hidden, its SpecialItem2 parent is reset,
                                // and its sprite renderer is re-enabled before the reference is
                                // dropped. itemSelected must have a parent carrying SpecialItem2.
                                if (itemSelected != null)
                                {
                                    itemSelected.SetActive(false);
                                    itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
                                    itemSelected.GetComponent<SpriteRenderer>().enabled = true;
                                    itemSelected = null;
                                }

                                // Same selection cleanup as the other paths. There is no i = 0
                                // here, so the scan continues to lower bubbles.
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
                            }
                            break;

                        // Any other order ID leaves this bubble unmatched.
                        default:
                            break;
                    }
                }
            }
        }

        // Runs after the scan whenever a path set matched, or if matched was already true on
        // entry.
        if (matched)
        {
            for (int i = 0; i < scaleCustomers.Length; i++)
            {
                // Each scaled customer gets its stored original X and Y back, with Z forced to 1.
                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                // customerScaledObj ends null when scaleCustomers has any entries. An empty array
                // leaves it unchanged.
                customerScaledObj = null;
            }
            // One more order-scale reset after the customers are restored.
            ResetCustomerOrderScale();
        }

    }
}
