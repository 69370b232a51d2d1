/*
 * Runs one customer through a visit: it walks in to a seat, waits while a patience bar drains, may
 * get a timed special item, pays with a coin and walks out. MoveCustomerUpdate is hooked to
 * MenuSystem.OnUpdate while the component is enabled. The isComing and isGoing flags choose
 * between moving toward target and the seated timer logic. Arrival refills both bars and sets the
 * drain per tick. Each 0.3 second tick then shrinks the bar, sets the mood and may spawn a special
 * item through one of the Instantiate methods. Leaving starts when the wait runs out or when
 * DestroySpecialItem finds the order served, and it ends by freeing the place and disabling the
 * component; records in CustomerHandler, CustomerSpawnHandler, OnBoarding and Global are shared
 * through the customerID, customerNumber and placeID indexes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class MoveCustomer : MonoBehaviour
{

    /// <summary>
    /// Final local scale that ScaleItemBG grows the order background to. BouncyEffect also squeezes
    /// it from this size and returns it to this size.
    /// </summary>
    public Vector3 itemBGScale;
    public Animator customerAnimator;
    /// <summary>
    /// Assigned in the Inspector; Start only looks at the seasonal controller when this reference
    /// is not null.
    /// </summary>
    public RuntimeAnimatorController seasonalEventCustomerAnimatorController;
    public RuntimeAnimatorController CustomerAnimatorController;
    /// <summary>
    /// Backdrop for the special item. Each Instantiate method shows it, and DestroySpecialItem
    /// hides it again.
    /// </summary>
    public GameObject specialItemBg;

    /// <summary>
    /// Static backing field, so every customer instance reads and writes this one value. The getter
    /// returns the mood most recently set by any customer, not necessarily by this one.
    /// </summary>
    public static CustomerMoods customerMoodStatus;
    /// <summary>
    /// The setter calls ChangeCustomerMood on every assignment, even when the value has not
    /// changed. MoveCustomerUpdate assigns a mood every frame while a customer walks out, so the
    /// state checks inside ChangeCustomerMood are what keep the walk triggers from being re-fired
    /// each frame.
    /// </summary>
    public CustomerMoods customerMood
    {
        get
        {
            return customerMoodStatus;
        }

        set
        {
            customerMoodStatus = value;
            ChangeCustomerMood(customerMoodStatus);
        }
    }

    /// <summary>
    /// Index into CustomerHandler.customerDetails and customerDetailsForTotal, and the value
    /// matched against each customer's CustomerID.ID when the wait runs out. It is reset to -1 once
    /// the customer has left.
    /// </summary>
    public int customerID;
    /// <summary>
    /// Index into the CustomerSpawnHandler coin, tip and place arrays for the seat this customer
    /// uses. It is reset to -1 after exit.
    /// </summary>
    public int placeID;
    /// <summary>
    /// Index into CustomerHandler.Customers, GameManager.customerSpriteHandler and
    /// Global.defaultCharacterLayer. It is compared with the special item's CustomerNumber to
    /// decide whether the special item belongs to this customer.
    /// </summary>
    public int customerNumber;

    /// <summary>
    /// Base world scale for spawned special items. Several Instantiate methods subtract 0.05 or 0.1
    /// from the x and y axes.
    /// </summary>
    public float specialItemScale;

    [HideInInspector]
    public int noOfItemsOrdered;

    /// <summary>
    /// Point the customer walks toward. MoveCustomerUpdate does nothing at all while this is null.
    /// Arrival is detected by exact position equality, which Vector3.MoveTowards reaches exactly on
    /// the final step.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Exit points; the exit index is drawn from Random.Range(0, 2), so at least two entries are
    /// required.
    /// </summary>
    public Transform[] customerGoingTarget;

    /// <summary>
    /// Re-cached in Start as the first child of the "WaitingBar" object. Its local y scale is the
    /// remaining patience as a fraction from 0 to 1, and its parent is the object that is shown and
    /// hidden.
    /// </summary>
    public Transform waitingBar;
    /// <summary>
    /// First child of "SpecialItemWaitingBar". FillObject drains its y scale, and arrival refills
    /// it to 1.
    /// </summary>
    public Transform specialItemWaitingBar;

    /// <summary>
    /// True while walking in; cleared on arrival at target.
    /// </summary>
    public bool isComing;
    /// <summary>
    /// True while walking out; cleared together with every index when the exit point is reached.
    /// </summary>
    public bool isGoing;
    /// <summary>
    /// Set only when the order's bill is zero. The seat's IsBusy flag is released at the exit point
    /// only in that case.
    /// </summary>
    private bool doFree;

    public AudioClip[] customerVoices;

    /// <summary>
    /// Element 0 is this customer's order record. Awake nulls it, so it must be assigned from
    /// outside before the customer sits down, because the seated branch reads element 0 without a
    /// null check.
    /// </summary>
    public List<CustomerDetail> customerDetail;
    /// <summary>
    /// Null means this customer has no special item. DestroySpecialItem clears the list and sets it
    /// back to null, which stops all later special item handling for the visit.
    /// </summary>
    public List<SpecialItemDetail> customerOrderedSpecialItem;

    BoxCollider customerCollider;
    /// <summary>
    /// Length of one patience tick in seconds. It is also the number of seconds subtracted from
    /// WaitingTime on each tick.
    /// </summary>
    private float decreaseTimeBy = 0.3f;
    /// <summary>
    /// Fraction of the bar removed per tick, computed on arrival from the order's WaitingTime.
    /// </summary>
    public float decreamentAmount;
    /// <summary>
    /// One-shot bonus added to the bar on the next tick and then reset to zero, so each value set
    /// from outside is applied only once.
    /// </summary>
    public float increaseBy;
    /// <summary>
    /// Time of the last patience tick; a new tick is due once 0.3 seconds have passed since it.
    /// </summary>
    private float startTime;
    /// <summary>
    /// Time of the last special item countdown step, which is taken every 0.2 seconds.
    /// </summary>
    private float startTimeSpecialItem;
    /// <summary>
    /// Whether FillObject has already been started for the current special item. DestroySpecialItem
    /// resets it.
    /// </summary>
    private bool isStarted;
    /// <summary>
    /// Limits the breakfast-city woman count to one increment per visit. It is reset in OnEnable
    /// and on arrival.
    /// </summary>
    bool isWomenServedCheckOnce;

    /// <summary>
    /// Bar tints: index 0 for a high level, 1 for a middle level and 2 for a low level. At least
    /// three entries are required.
    /// </summary>
    public Color[] color;

    /// <summary>
    /// Optional. Its sorting order is -1 while the customer walks and 0 while seated.
    /// </summary>
    public SpriteRenderer friendsFace;
    private SpriteRenderer specialWaitingBarSpriteRenderer;

    public SpriteRenderer itemBG;

    /// <summary>
    /// The lists are nulled so the null checks in MoveCustomerUpdate skip order handling until a
    /// spawner assigns real records.
    /// </summary>
    private void Awake()
    {
        customerDetail = null;
        customerOrderedSpecialItem = null;
    }

    /// <summary>
    /// Runs again each time a pooled customer is reactivated. Setting the mood to NULL stores the
    /// value without triggering any animation, because ChangeCustomerMood ignores NULL.
    /// </summary>
    private void OnEnable()
    {
        isWomenServedCheckOnce = false;
        customerMood = CustomerMoods.NULL;
        // Paired with the unsubscribe in OnDisable, so a customer that is disabled and re-enabled
        // holds exactly one subscription.
        MenuSystem.OnUpdate += MoveCustomerUpdate;
    }

    private void OnDisable()
    {
        // The exit branch deactivates the GameObject, which removes the handler here and stops
        // further updates until the customer is reused.
        MenuSystem.OnUpdate -= MoveCustomerUpdate;
    }

    void Start()
    {
        // When a seasonal controller is assigned, the current time is read from the server session
        // if there is a connection and from the device clock otherwise. It is then compared with
        // the seasonal end date before the animator controller is set.
        if (seasonalEventCustomerAnimatorController != null)
        {
            if (MenuSystem.CheckInternetConnection())
            {
                //seasonal event customer animator
                if (SessionHandler.instance.currentTimeFromServer <= SeasonalEventManager.seasonalFinalEndDate)
                {
                    customerAnimator.runtimeAnimatorController = CustomerAnimatorController;
                }
                else
                {
                    customerAnimator.runtimeAnimatorController = CustomerAnimatorController;
                }
            }
            else //if no internet connection
            {
                if (System.DateTime.Now <= SeasonalEventManager.seasonalFinalEndDate)
                {
                    customerAnimator.runtimeAnimatorController = CustomerAnimatorController;
                }
                else
                {
                    customerAnimator.runtimeAnimatorController = CustomerAnimatorController;
                }
            }
        }

        // Both timers start now, so the first patience tick and the first special countdown step
        // come 0.3 and 0.2 seconds later.
        startTime = Time.time;
        startTimeSpecialItem = Time.time;
        // The child lookups go by exact name, and they throw if "ItemPlace", "WaitingBar" or
        // "SpecialItemWaitingBar" is missing or has no children. This overwrites any references
        // assigned in the Inspector.
        itemBG = transform.Find("ItemPlace").GetComponent<SpriteRenderer>();
        customerCollider = transform.GetComponent<BoxCollider>();
        // The bar that is scaled is the first child, while the named parent is the object
        // MoveCustomerUpdate and BouncyEffect toggle. Scaling the child only on y leaves its frame
        // untouched.
        waitingBar = transform.Find("WaitingBar").GetChild(0);
        specialItemWaitingBar = transform.Find("SpecialItemWaitingBar").GetChild(0);

        // Cached once so FillObject can recolour the special bar every frame without repeated
        // lookups.
        specialWaitingBarSpriteRenderer = specialItemWaitingBar.GetComponent<SpriteRenderer>();

        isStarted = false;
    }

    /// <summary>
    /// Maps the bar's y scale to a mood and a tint, but only while the customer is not leaving. The
    /// thresholds are checked from the bottom up. For example, 0.3 fails the 0.07 and 0.25 tests
    /// and passes the 0.5 test, so the mood becomes DISAPPOINTED with color[1].
    /// </summary>
    void HealthBarColor(Transform healthBar)
    {
        if (isGoing == false)
        {
            // Below 0.07 only the mood changes; the tint keeps whatever colour the bar had from
            // the previous band.
            if (healthBar.localScale.y < 0.07f)
            {
                customerMood = CustomerMoods.FURIOUS;
            }
            else if (healthBar.localScale.y < 0.25f)
            {
                customerMood = CustomerMoods.ANGRY;
                healthBar.GetComponent<SpriteRenderer>().color = color[2];
            }
            else if (healthBar.localScale.y < 0.5f)
            {
                customerMood = CustomerMoods.DISAPPOINTED;
                healthBar.GetComponent<SpriteRenderer>().color = color[1];
                // This flag is only ever set to true here, so it stays set for anything that reads
                // it later.
                Global.isCustomerWentSad = true;
            }
            else if (healthBar.localScale.y < 0.7f)
            {
                customerMood = CustomerMoods.NOEXPRESSION;
                healthBar.GetComponent<SpriteRenderer>().color = color[0];
            }
            else
            {
                customerMood = CustomerMoods.NORMAL;
                healthBar.GetComponent<SpriteRenderer>().color = color[0];
            }
        }

    }

    /// <summary>
    /// Per-frame driver for the whole visit, called through MenuSystem.OnUpdate. Walking handles
    /// movement and the leaving mood. The seated or leaving section does the payment, the special
    /// item countdown, the timeout and the patience ticks. The arrival check finally switches phase
    /// when target is reached.
    /// </summary>
    void MoveCustomerUpdate()
    {
        if (target != null)
        {
            // All movement and timers freeze while the boost popup is open, because nothing below
            // runs. Time.time keeps advancing meanwhile, so the first check after the popup closes
            // can fire a tick immediately.
            if (BoostUIHandler.instance != null)
            {
                if (!BoostUIHandler.instance.BoostPopUp.activeSelf)
                {
                    if (isComing || isGoing)
                    {
                        // While walking out, the mood comes from the frozen bar level, using the
                        // same thresholds as HealthBarColor. Once the wait has run out it is
                        // always ANGRY, so ChangeCustomerMood plays the angry walk.
                        if (isGoing)
                        {
                            if (!CustomerHandler.instance.customerDetails[customerNumber].IsWaitingTimeOver)
                            {
                                if (waitingBar.localScale.y < 0.07f)
                                {
                                    customerMood = CustomerMoods.FURIOUS;
                                }
                                else if (waitingBar.localScale.y < 0.25f)
                                {
                                    customerMood = CustomerMoods.ANGRY;
                                }
                                else if (waitingBar.localScale.y < 0.5f)
                                {
                                    customerMood = CustomerMoods.DISAPPOINTED;
                                }
                                else if (waitingBar.localScale.y < 0.7f)
                                {
                                    customerMood = CustomerMoods.NOEXPRESSION;
                                }
                                else
                                {
                                    customerMood = CustomerMoods.NORMAL;
                                }
                            }
                            else
                            {
                                customerMood = CustomerMoods.ANGRY;
                            }
                        }

                        if (friendsFace)
                        {
                            friendsFace.sortingOrder = -1;
                        }
                        // The collider is off while moving and on while seated, so the customer
                        // can only be hit by raycasts or physics queries while sitting.
                        customerCollider.enabled = false;
                        // Moves at a steady 4.5 units per second whatever the frame rate. For
                        // example, a seat 9 units away is reached in about 2 seconds.
                        transform.position = Vector3.MoveTowards(transform.position, target.position, 4.5f * Time.deltaTime);

                        // The itemBG.enabled check makes the hide run once rather than every
                        // frame. It also lets the seated branch show the order again on the next
                        // visit.
                        if (itemBG.enabled)
                        {
                            waitingBar.parent.gameObject.SetActive(false);
                            itemBG.enabled = false;
                        }
                    }
                    else
                    {
                        if (friendsFace)
                        {
                            friendsFace.sortingOrder = 0;
                        }
                        customerCollider.enabled = true;
                        // An order with items shows the background and starts the grow-and-bounce
                        // sequence, which ends by showing the bar and the order items. An order
                        // with zero items hides both.
                        if (customerDetail[0].NumberOfItemOrdered != 0)
                        {
                            // itemBG.enabled acts as the started flag, so ScaleItemBG is launched
                            // only once per seating.
                            if (!itemBG.enabled)
                            {
                                itemBG.enabled = true;

                                StartCoroutine(ScaleItemBG());
                            }
                        }
                        else
                        {
                            waitingBar.parent.gameObject.SetActive(false);
                            itemBG.enabled = false;
                        }
                    }

                    if (!isComing)
                    {
                        if (customerDetail != null)
                        {
                            if (isGoing)
                            {
                                // The payment block runs only while the seat's coin object is
                                // inactive, so a coin that is still showing is not touched again.
                                if (!CustomerSpawnHandler.instance.coinObj[placeID].activeSelf)
                                {
                                    // Children past customerDefaultChildCount are the order items
                                    // attached for this visit. The loop deletes from the last
                                    // index down. For example, with a default count of 5 and 7
                                    // children it destroys indexes 6 and 5 and keeps the base rig.
                                    if (transform.childCount > CustomerHandler.customerDefaultChildCount)
                                    {
                                        //the child count in the end is "CustomerHandler.customerDefaultChildCount"
                                        for (int j = transform.childCount - 1; j > CustomerHandler.customerDefaultChildCount - 1; j--)
                                        {
                                            Destroy(transform.GetChild(j).gameObject);
                                        }
                                    }

                                    // Removes any special item still attached and clears the
                                    // special list before the coin is worked out.
                                    DestroySpecialItem();

                                    if (customerDetail[0].BillAmount != 0)
                                    {
                                        if (!customerDetail[0].IsCoinCollected)
                                        {
                                            // The coin is the first child of the seat transform.
                                            // The drop sound plays only when the coin turns from
                                            // inactive to active, so repeated frames make no
                                            // repeated sound.
                                            GameObject coinObj = CustomerSpawnHandler.instance.placeDetails[placeID].PlaceTransform.GetChild(0).gameObject;

                                            if (!coinObj.activeSelf)
                                            {
                                                SoundManager.instance.PlaySFX(SoundState.SFX_COIN_DROP);
                                            }
                                            coinObj.SetActive(true);
                                            CoinValue coinValue = coinObj.GetComponent<CoinValue>();
                                            // The quest event fires only if the coin held no
                                            // amount beforehand. A coin that already carried a
                                            // positive amount gets its new amount without another
                                            // CoinsCollect report.
                                            bool isEventDone = true;
                                            if (coinValue.amount > 0)
                                            {
                                                isEventDone = false;
                                            }
                                            // The upgrade's extra tip is added only when this
                                            // customer actually tipped. For example, a bill of 20
                                            // with a tip of 5 and an extra tip of 2 gives 27,
                                            // while the same bill with no tip gives 20.
                                            if (customerDetail[0].TipAmount > 0)
                                            {
                                                coinValue.amount = customerDetail[0].BillAmount + customerDetail[0].TipAmount + UpgradeManager.extraTipAmount;
                                                if (isEventDone)
                                                {
                                                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.CoinsCollect, e_QUEST_SUB_TYPE.None, coinValue.amount, -1);
                                                }
                                            }
                                            else
                                            {
                                                coinValue.amount = customerDetail[0].BillAmount + customerDetail[0].TipAmount;
                                                if (isEventDone)
                                                {
                                                    DailyQuestManager.OnEventForQuest(e_QUEST_TYPE.CoinsCollect, e_QUEST_SUB_TYPE.None, coinValue.amount, -1);
                                                }
                                            }
                                            // The coin keeps its seat index and this order's XP,
                                            // to be used when the coin is collected.
                                            coinValue.placeID = placeID;
                                            coinValue.XP = customerDetail[0].XP;
                                            // The happy-customer count rises only when the tip
                                            // object goes from inactive to active, so a seat whose
                                            // tip is already showing is not counted twice.
                                            if (customerDetail[0].TipAmount > 0)
                                            {
                                                if (!CustomerSpawnHandler.instance.tipObj[placeID].activeSelf)
                                                {
                                                    Global.noOfHappyCustomer++;
                                                }
                                                CustomerSpawnHandler.instance.tipObj[placeID].SetActive(true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A zero bill means there is no coin to wait for, so the
                                        // seat is released directly at the exit point instead.
                                        doFree = true;
                                    }
                                }
                            }

                            if (customerOrderedSpecialItem != null)
                            {
                                // IsOrdered becomes true only once an Instantiate method has
                                // placed the item, so the countdown starts only after the item is
                                // visible.
                                if (customerOrderedSpecialItem[0].IsOrdered)
                                {
                                    float waitingTime = customerOrderedSpecialItem[0].WaitingTime;
                                    if (!isStarted)
                                    {
                                        isStarted = true;

                                        // Drains the special bar from full to empty over 8
                                        // seconds, which is a rate of 0.125 per second. The
                                        // coroutine reports the timeout itself through
                                        // DestroySpecialItem if the item is still unserved at
                                        // zero.
                                        StartCoroutine(FillObject(8, 1, 0));
                                    }
                                    else if (customerOrderedSpecialItem[0].IsServed)
                                    {
                                        StopCoroutine("FillObject");
                                    }
                                    // Every 0.2 seconds, the numeric WaitingTime drops by 0.2
                                    // while it is positive. This runs alongside the visual drain
                                    // in FillObject.
                                    if (startTimeSpecialItem + 0.2f <= Time.time)
                                    {
                                        if (waitingTime > 0)
                                        {
                                            startTimeSpecialItem = Time.time;
                                            customerOrderedSpecialItem[0].WaitingTime -= 0.2f;
                                        }
                                    }
                                }
                            }

                            // This value is read once per frame before the tick below reduces it,
                            // so the timeout test and the tick test both see the value from the
                            // start of the frame.
                            float waitingTimeForCustomer = customerDetail[0].WaitingTime;
                            if (customerDetail != null)
                            {
                                //if customer time is over
                                if (waitingTimeForCustomer < 0 || waitingBar.localScale.y <= 0)
                                {
                                    if (!customerDetail[0].IsWaitingTimeOver)
                                    {
                                        customerDetail[0].IsWaitingTimeOver = true;
                                        CustomerHandler.instance.customerDetails[customerID].IsWaitingTimeOver = true;
                                        Global.totalNoCustomersLost++;
                                        Global.isCustomerLost = true;
                                        // Losing one customer breaks every consecutive no-loss
                                        // streak, including those kept for other cities.
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutively = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyTacoStreet = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerTapas = 0;
                                        Global.noOfCustomersLostInALevel++;
                                        // A lost woman customer also breaks the breakfast-city run
                                        // of women served.
                                        if (GetComponent<CustomerCharacterstics>().isWoman)
                                        {
                                            Global.noOfWomenServedInALevelBreakFast = 0;
                                        }

                                        // Finds this customer's entry in CustomerHandler.Customers
                                        // by matching CustomerID.ID to customerID. That entry's
                                        // extra children are deleted, its record Id is set to -1,
                                        // and this customer is turned around toward an exit.
                                        for (int j = 0; j < CustomerHandler.instance.Customers.Length; j++)
                                        {
                                            if (CustomerHandler.instance.Customers[j].GetComponent<CustomerID>().ID == customerID)
                                            {
                                                // Random.Range with integer bounds excludes the
                                                // upper bound, so the exit index is 0 or 1.
                                                int randomPosition = UnityEngine.Random.Range(0, 2);
                                                isGoing = true;

                                                // The delivery stats are recorded only if items were
                                                // still outstanding. For example, a total wait of 30
                                                // and a remaining wait of -0.2 give a delay of 30.2,
                                                // and 3 items ordered with 1 left give 2 items
                                                // served.
                                                if (CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered > 0)
                                                {
                                                    Global.delayInDelivery = CustomerHandler.instance.customerDetailsForTotal[customerID].WaitingTime - CustomerHandler.instance.customerDetails[customerID].WaitingTime;
                                                    Global.totalItemsOrdered = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered;
                                                    Global.totalItemsServed = CustomerHandler.instance.customerDetailsForTotal[customerID].NumberOfItemOrdered - CustomerHandler.instance.customerDetails[customerID].NumberOfItemOrdered;
                                                }
                                                for (int i = 0; i < GameManager.instance.customerSpriteHandler[customerNumber].sprites.Length; i++)
                                                {
                                                    // Puts the customer's sprites back on the default
                                                    // layer for this slot, undoing the front layer set
                                                    // on arrival.
                                                    GameManager.instance.customerSpriteHandler[customerNumber].sprites[i].sortingLayerName = Global.defaultCharacterLayer[customerNumber];
                                                }
                                                target = customerGoingTarget[randomPosition];
                                                if (CustomerHandler.instance.Customers[j].childCount > CustomerHandler.customerDefaultChildCount)
                                                {
                                                    //the child count in the end is "CustomerHandler.customerDefaultChildCount"
                                                    for (int k = CustomerHandler.instance.Customers[j].childCount - 1; k > CustomerHandler.customerDefaultChildCount - 1; k--)
                                                    {
                                                        Destroy(CustomerHandler.instance.Customers[j].GetChild(k).gameObject);
                                                    }
                                                }
                                                CustomerHandler.instance.customerDetails[customerID].Id = -1;
                                            }
                                        }
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.loseTotal50Customers);
                                        // Returning here skips the rest of the frame, including
                                        // the arrival check. The customer starts walking out on
                                        // the next frame.
                                        return;
                                    }
                                }
                            }

                            // Only customers leaving in cityID 7 take part. A woman adds one to
                            // the run and triggers a mission check once per visit, while any man
                            // resets the run to zero.
                            if (!isWomenServedCheckOnce)
                            {
                                if (isGoing)
                                {
                                    if (Global.cityID == 7)
                                    {
                                        if (GetComponent<CustomerCharacterstics>().isWoman)
                                        {
                                            isWomenServedCheckOnce = true;
                                            Global.noOfWomenServedInALevelBreakFast++;
                                            MissionSystemManager.instance.CheckMissions();
                                        }
                                        else
                                        {
                                            Global.noOfWomenServedInALevelBreakFast = 0;
                                        }
                                    }
                                }
                            }

                            // While onboarding has disabled the timer, the bar and WaitingTime
                            // stay frozen. The customer can then wait indefinitely without losing
                            // patience.
                            if (!OnBoarding.instance.disableTimer)
                            {
                                // One tick every 0.3 seconds, and only while time remains; a
                                // customer at zero or below is left to the timeout block above.
                                if (startTime + decreaseTimeBy <= Time.time && waitingTimeForCustomer > 0)
                                {
                                    startTime = Time.time;

                                    if (customerOrderedSpecialItem != null)
                                    {
                                        if (!customerOrderedSpecialItem[0].IsOrdered)
                                        {
                                            // The special item appears once more than 3 seconds of
                                            // the order's total wait have passed. For example,
                                            // with a total of 30, a tick that reads 26.7 passes
                                            // the test against 27 and spawns it. IsOrdered then
                                            // stops any second spawn.
                                            if (waitingTimeForCustomer < CustomerHandler.instance.customerDetailsForTotal[customerDetail[0].Id].WaitingTime - 3)
                                            {
                                                // Each special item id calls its own Instantiate
                                                // method. An id that matches no case spawns nothing,
                                                // and the test then runs again on every tick.
                                                switch (customerOrderedSpecialItem[0].ItemId)
                                                {
                                                    case 10:
                                                        InstantiateBruschetta();
                                                        break;
                                                    case 11:
                                                        InstantiateCheeseCake();
                                                        break;
                                                    case 25:
                                                        InstantiateChocolateTruffle();
                                                        break;
                                                    case 65:
                                                        Instantiatechurros();
                                                        break;
                                                    case 132:
                                                        InstantiateDonut();
                                                        break;
                                                    case 188:
                                                        InstantiateCookies();
                                                        break;
                                                    case 215:
                                                        InstantiatePudding();
                                                        break;
                                                    case 240:
                                                        InstantiateKeyLimePie();
                                                        break;
                                                    case 271:
                                                        InstantiateDanishPastry();
                                                        break;
                                                    case 371:
                                                        InstantiateCupCake();
                                                        break;
                                                    case 475:
                                                        InstantiateCakepop();
                                                        break;
                                                    case 530:
                                                        InstantiateFortuneCookies();
                                                        break;
                                                    case 549:
                                                        InstantiateCherryTart();
                                                        break;
                                                    case 592:
                                                        InstantiateBlackForest();
                                                        break;
                                                    case 647:
                                                        InstantiateTresLechesCake();
                                                        break;
                                                    case 674:
                                                        InstantiateTessaractChurros();
                                                        break;
                                                    case 699:
                                                        InstantiateMochi();
                                                        break;
                                                    case 728:
                                                        InstantiateFlan();
                                                        break;
                                                }
                                            }
                                        }
                                    }

                                    // New bar level = current level minus the per-tick drain plus
                                    // any bonus, clamped to the range 0..1. For example, 0.5 with
                                    // a drain of 0.01 and a bonus of 0.2 gives 0.69.
                                    waitingBar.localScale = new Vector3(waitingBar.localScale.x, Mathf.Clamp(waitingBar.localScale.y - decreamentAmount + increaseBy, 0, 1), waitingBar.localScale.z);
                                    if (increaseBy != 0)
                                    {
                                        if (waitingBar.localScale.y > 1)
                                        {
                                            waitingBar.localScale = new Vector3(waitingBar.localScale.x, 1, waitingBar.localScale.z);
                                        }
                                    }

                                    // The mood and tint are refreshed only while the bar is
                                    // visible, so the hidden bar during the order pop-in leaves
                                    // the mood unchanged.
                                    if (waitingBar.gameObject.activeInHierarchy)
                                    {
                                        HealthBarColor(waitingBar);
                                    }

                                    // The bonus is consumed here, so each increaseBy value set
                                    // from outside affects exactly one tick.
                                    increaseBy = 0;
                                    // Reduces the numeric wait by the tick length, matching the
                                    // seconds that really passed between ticks.
                                    customerDetail[0].WaitingTime -= decreaseTimeBy;
                                }
                                else if (waitingTimeForCustomer < 0)
                                {
                                    if (!customerDetail[0].IsWaitingTimeOver)
                                    {
                                        customerDetail[0].IsWaitingTimeOver = true;
                                        CustomerHandler.instance.customerDetails[customerDetail[0].Id].IsWaitingTimeOver = true;
                                        Global.totalNoCustomersLost++;
                                        Global.isCustomerLost = true;
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutively = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyTacoStreet = 0;
                                        Global.noOfLevelsClearedWithoutLosingCustomerTapas = 0;
                                        Global.noOfCustomersLostInALevel++;
                                        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.loseTotal50Customers);
                                    }
                                }

                            }
                        }
                    }

                    // Exact equality works because MoveTowards snaps onto target on its last step.
                    // This check runs in both the walking and the seated phases.
                    if (transform.position == target.position)
                    {
                        if (isComing)
                        {
                            // Arrival is only handled once the order record exists. Without it,
                            // isComing stays true and the check repeats every frame.
                            if (customerDetail != null)
                            {
                                isComing = false;
                                // Resetting the flag here lets the woman count on leaving run once
                                // for this visit.
                                isWomenServedCheckOnce = false;
                                for (int i = 0; i < GameManager.instance.customerSpriteHandler[customerNumber].sprites.Length; i++)
                                {
                                    // Brings the seated customer's sprites to the front layer;
                                    // leaving puts them back on the default layer.
                                    GameManager.instance.customerSpriteHandler[customerNumber].sprites[i].sortingLayerName = Global.characterFrontLayer;
                                }

                                if (customerOrderedSpecialItem != null)
                                {
                                    // The special item countdown starts at 8 seconds, which is the
                                    // same duration FillObject uses for its drain.
                                    customerOrderedSpecialItem[0].SpawnTime = Time.time + 3;
                                    customerOrderedSpecialItem[0].WaitingTime = 8;
                                }

                                if (Global.cityID == 0)
                                {
                                    // In cityID 0 and 6, the patience timer is switched back on
                                    // only when every onboarding step listed for that city has
                                    // been done. Until then, tutorial customers do not lose
                                    // patience.
                                    if (Global.isPastaOnBoardingDone && Global.isWhitePastaOnBoardingDone && Global.isBasilUnlockedOnBoardingDone && Global.isCoffeeOnBoardingDone && Global.isGarlicBreadOnBoardingDone && Global.isBurnedPastaOnBoardingDone && Global.isCheeseUnlockedOnBoardingDone && Global.isOlivesUnlockedOnBoardingDone && Global.isLemonTeaOnBoardingDone && Global.isCheeseCakeOnBoardingDone && Global.isRanOutOfCheeseOnBoardingDone && Global.isPeachTeaOnBoardingDone && Global.isBruschettaOnBoardingDone)
                                    {
                                        OnBoarding.instance.disableTimer = false;
                                    }
                                }
                                else if (Global.cityID == 6)
                                {
                                    if (Global.isMashPotatoOnBoardingDone && Global.isGrilledCornOnBoardingDone && Global.isMacNCheeseOnBoardingDone && Global.isCornDogOnBoardingDone)
                                    {
                                        OnBoarding.instance.disableTimer = false;
                                    }
                                }

                                // The drain is set so that a full bar empties exactly when
                                // WaitingTime reaches zero. For example, 30 seconds gives (1/30) ×
                                // 0.3 = 0.01 per tick, and 100 ticks of 0.3 seconds take 30
                                // seconds. If the timer is disabled here, the previous value stays
                                // in place.
                                if (!OnBoarding.instance.disableTimer)
                                {
                                    //To ensure customer has leaving time just after being served
                                    decreamentAmount = (1.0f / customerDetail[0].WaitingTime) * decreaseTimeBy;
                                }
                                // Both bars start full for the new visit, whatever level they were
                                // left at.
                                waitingBar.localScale = new Vector3(waitingBar.localScale.x, 1, waitingBar.localScale.z);
                                specialItemWaitingBar.localScale = new Vector3(specialItemWaitingBar.localScale.x, 1, specialItemWaitingBar.localScale.z);
                                // The mood is set after isComing has been cleared, so
                                // ChangeCustomerMood fires the seated "Normal" trigger rather than
                                // "Walk".
                                customerMood = CustomerMoods.NORMAL;
                                HealthBarColor(waitingBar);
                            }
                        }

                        if (isGoing)
                        {
                            if (!isComing)
                            {
                                // Deactivating the object runs OnDisable and unhooks the update,
                                // but the rest of this call still finishes the cleanup below.
                                transform.gameObject.SetActive(false);
                                if (Global.cityID == 5)
                                {
                                    // In cityID 5, a shared counter holds the next customer id
                                    // expected to leave served. A served customer leaving in that
                                    // order advances it, and anything else resets it to 0. For
                                    // example, ids 0, 1 and 2 leaving served and in order take it
                                    // to 3, and if that equals the total customer count the
                                    // in-order flag is set.
                                    if (CustomerHandler.instance.customerDetails[customerID].IsServed && Global.customersComingOrederInAsianStreat == customerID)
                                    {
                                        Global.customersComingOrederInAsianStreat = customerID + 1;
                                    }
                                    else
                                    {
                                        Global.customersComingOrederInAsianStreat = 0;
                                    }

                                    if (Global.customersComingOrederInAsianStreat == CustomerHandler.instance.customerDetailsForTotal.Count)
                                    {
                                        if (!Global.IsAllCustermerServedInComingOrder)
                                            Global.IsAllCustermerServedInComingOrder = true;
                                    }
                                }

                                // The seat is released here only for zero-bill exits.
                                if (doFree)
                                {
                                    doFree = false;
                                    CustomerSpawnHandler.instance.placeDetails[placeID].IsBusy = false;
                                }
                                // Clearing the indexes and target leaves the pooled component idle
                                // until a spawner assigns a new visit. The null target alone stops
                                // MoveCustomerUpdate from doing anything.
                                placeID = -1;
                                customerID = -1;
                                target = null;
                                isComing = false;
                                isGoing = false;
                                enabled = false;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Waits one second and then shows the onboarding message for the given index. The done flags
    /// in some cases are read after the delay, so the state at display time decides.
    /// </summary>
    IEnumerator ShowOnBoardingMsg(int onBoardingIndex)
    {
        yield return new WaitForSeconds(1f);

        switch (onBoardingIndex)
        {
            case 0:
                if (!Global.isPastaOnBoardingDone)
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.firstCustomerCameMsg);

                    // Besides the first pasta message, this moves the device from one push topic
                    // to another through TopicsManager.
                    TopicsAndProperties.TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "ftue_non_starter_players" });
                    TopicsAndProperties.TopicsManager.GetInstance().SubscribeToTopic("ftue_incomplete_players");
                }
                break;

            case 1:
                // Marks the first coffee order and starts the coffee beverage flow at the same
                // moment the message appears.
                OnBoarding.instance.orderedCoffeeFirstTime = true;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.customerWantsCoffeeMsg);
                BeverageManager.instance.StartNow(BeverageType.COFFEE);
                break;

            case 2:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.makeGarlicBreadMsg);
                break;

            case 12:
                // The message depends on which onboarding step was shown just before, so the same
                // index gives two different prompts.
                if (OnBoarding.instance.previousBoardingID != InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg)
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzatapOnTheBaseMsg);
                }
                else
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceAnotherCustomerMsg);
                }
                break;

            case 13:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaBaseSelectMsg);
                break;

            case 66:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnSquareBaseCake);
                break;

            case 67:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.CanAddGlazeOnCake);
                break;

            case 216:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.timeToBBQ);
                break;

            case 217:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.customerOrderMashPotato);
                break;

            case 232:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.macNCheeseOvenReady);
                break;

            case 231:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.cornDogFryerAvailable);
                break;

            case 272:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.FirstCustomerInWaffleStreet);
                break;

            case 312:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnIceCreamAgain);
                break;

            case 360:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnIceCream_Level15);
                break;

            case 372:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.WelcomeToTheFloatingIslands);
                break;

            case 480:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.LetsmakeBubbleTea);
                break;

            case 531:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.FirstCustomerFishAndChips);
                break;

            case 567:
                if (!Global.TeachBratwurstDone)
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.HelloWillTeachHowToMakeBratwurst);
                }
                break;

            case 550:
                if (!Global.TeachRostiDone)
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.YouHaveUnlockedRosti);
                }
                break;

            case 650:
                if (!Global.IsSpaceStreetGamePlayBoardingDone)
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapOnStarSteak);
                }
                break;

            case 676:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ramenStreetFirstCusmtomer);
                break;

            case 675:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ramenIntro);
                break;

            case 691:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.gyozaPanIntro);
                break;

            case 690:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.takoyakiIntro);
                break;

            case 705:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.LetsStartCookingTaco);
                break;

            case 724:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.LetsMakeSomeChips);
                break;

            case 708:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.LetsCookSomeMexicanRice);
                break;

            case 714:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.customerOrderedBowlTaco);
                break;

            case 727:
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.customerEmpanadaIntro);
                break;

        }
    }

    /// <summary>
    /// Removes this customer's special item object, if it has one, and clears the special item
    /// state. If the order is already served, it also sends the customer toward an exit. It is
    /// called on leaving and on a special item timeout. The switch matches each city to the single
    /// special item id it checks, with cityID 0 checking two.
    /// </summary>
    public void DestroySpecialItem()
    {
        if (customerOrderedSpecialItem != null)
        {
            // The object is deleted only when the id matches the current city's special item and
            // the item belongs to this customer, identified by customerNumber. The child is found
            // by the name its Instantiate method gave it.
            switch (Global.cityID)
            {
                case 0:
                    // Item 10 is the one special item named "SpecialItem1"; every other special
                    // item is named "SpecialItem2".
                    if (customerOrderedSpecialItem[0].ItemId == 10)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem1"))
                            {
                                GameObject pizza = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem1").gameObject;
                                Destroy(pizza);
                            }
                        }
                    }

                    if (customerOrderedSpecialItem[0].ItemId == 11)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 1:
                    if (customerOrderedSpecialItem[0].ItemId == 25)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject chocolate = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(chocolate);
                            }
                        }
                    }
                    break;
                case 2:
                    if (customerOrderedSpecialItem[0].ItemId == 65)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 3:
                    if (customerOrderedSpecialItem[0].ItemId == 132)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 4:
                    if (customerOrderedSpecialItem[0].ItemId == 188)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 5:
                    if (customerOrderedSpecialItem[0].ItemId == 215)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 6:
                    if (customerOrderedSpecialItem[0].ItemId == 240)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 7:
                    if (customerOrderedSpecialItem[0].ItemId == 271)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 8:
                    if (customerOrderedSpecialItem[0].ItemId == 371)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 9:
                    if (customerOrderedSpecialItem[0].ItemId == 475)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 10:
                    if (customerOrderedSpecialItem[0].ItemId == 530)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 11:
                    if (customerOrderedSpecialItem[0].ItemId == 549)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 12:
                    if (customerOrderedSpecialItem[0].ItemId == 592)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 13:
                    if (customerOrderedSpecialItem[0].ItemId == 647)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 14:
                    if (customerOrderedSpecialItem[0].ItemId == 674)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
                case 15:
                    if (customerOrderedSpecialItem[0].ItemId == 699)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;

                case 16:
                    if (customerOrderedSpecialItem[0].ItemId == 728)
                    {
                        if (customerNumber == customerOrderedSpecialItem[0].CustomerNumber)
                        {
                            if (CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2"))
                            {
                                GameObject cookie = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("SpecialItem2").gameObject;
                                Destroy(cookie);
                            }
                        }
                    }
                    break;
            }

            // A served order starts the walk out here: sprites go back to the default layer and
            // the exit point is 0 or 1 at random.
            if (customerDetail != null)
            {
                if (customerDetail[0].IsServed)
                {
                    for (int i = 0; i < GameManager.instance.customerSpriteHandler[customerNumber].sprites.Length; i++)
                    {
                        GameManager.instance.customerSpriteHandler[customerNumber].sprites[i].sortingLayerName = Global.defaultCharacterLayer[customerNumber];
                    }

                    int randomPosition = UnityEngine.Random.Range(0, 2);
                    isGoing = true;
                    target = customerGoingTarget[randomPosition];
                }
            }

            // After this the list is null, so every later special item check in MoveCustomerUpdate
            // and FillObject is skipped for the rest of the visit.
            customerOrderedSpecialItem.Clear();
            customerOrderedSpecialItem = null;
            // Resetting isStarted lets FillObject start again if a new special list is assigned
            // later.
            isStarted = false;
            StopCoroutine("FillObject");
            // Hides the special bar and its background regardless of whether a matching object was
            // found above.
            specialItemWaitingBar.parent.gameObject.SetActive(false);
            specialItemBg.SetActive(false);
        }
    }

    /// <summary>
    /// Each Instantiate method follows the same steps. It places a copy of a CustomerHandler.item
    /// prefab at the customer's "Special Item Pos" and scales it. It names it so DestroySpecialItem
    /// can find it, parents it to the customer, and marks the item ordered, which starts the
    /// countdown on the next frame.
    /// </summary>
    public void InstantiateBruschetta()
    {
        GameObject pizza = null;

        // The customer is taken from the special item's own CustomerNumber, not from this
        // component's customerNumber.
        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        pizza = Instantiate(CustomerHandler.instance.item[10]);
        pizza.transform.position = new Vector3(pos.x, pos.y, pos.z);
        // Scale is set before parenting. Because the transform.parent setter keeps the world
        // position, rotation and scale, this value ends up as the item's world scale under the
        // customer.
        pizza.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        // This name must match the lookup in DestroySpecialItem, or the item would stay attached
        // after the visit.
        pizza.name = "SpecialItem1";
        pizza.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        pizza.SetActive(true);
        // Setting IsOrdered stops the tick from spawning the item again and lets
        // MoveCustomerUpdate start FillObject.
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateCheeseCake()
    {
        GameObject cheesecake = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cheesecake = Instantiate(CustomerHandler.instance.item[11]);
        cheesecake.transform.position = new Vector3(pos.x, pos.y, pos.z);
        // Only x and y are reduced. For example, a specialItemScale of 0.5 gives (0.4, 0.4, 0.5).
        cheesecake.transform.localScale = new Vector3(specialItemScale - .1f, specialItemScale - .1f, specialItemScale);
        cheesecake.name = "SpecialItem2";
        // The delivery sprite is chosen by the upgrade level of product slot 5 in the current
        // city, so the sprite array must have an entry for every upgrade level.
        cheesecake.transform.GetComponent<SpriteRenderer>().sprite = KitchenManager.instance.cheeseCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel];
        cheesecake.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cheesecake.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateChocolateTruffle()
    {
        GameObject truffle = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        truffle = Instantiate(CustomerHandler.instance.item[13]);
        truffle.transform.position = new Vector3(pos.x, pos.y, pos.z);
        truffle.transform.localScale = new Vector3(specialItemScale - .1f, specialItemScale - .1f, specialItemScale);
        truffle.name = "SpecialItem2";
        // The sprite comes from PizzaKitchenManager's cheeseCakeDeliverySprite array at the level
        // of product slot 2.
        truffle.transform.GetComponent<SpriteRenderer>().sprite = PizzaKitchenManager.instance.cheeseCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        truffle.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        truffle.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void Instantiatechurros()
    {
        GameObject churros = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        churros = Instantiate(CustomerHandler.instance.item[26]);
        churros.transform.position = new Vector3(pos.x, pos.y, pos.z);
        churros.transform.localScale = new Vector3(specialItemScale - .05f, specialItemScale - .05f, specialItemScale);
        churros.name = "SpecialItem2";
        // Before the upgrade-level delivery sprite is applied to the main renderer, the first
        // child gets the kitchen's churros shadow sprite, but only if it has a SpriteRenderer.
        if (churros.transform.GetChild(0) != null)
        {
            if (churros.transform.GetChild(0).GetComponent<SpriteRenderer>() != null)
            {
                churros.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.churrosShadowSprites;
            }
        }
        churros.transform.GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.churrosDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        churros.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        churros.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Uses the same prefab slot as Instantiatechurros, but at full specialItemScale and with the
    /// SpaceStreetKitchenManager sprites.
    /// </summary>
    public void InstantiateTessaractChurros()
    {
        GameObject churros = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        churros = Instantiate(CustomerHandler.instance.item[26]);
        churros.transform.position = new Vector3(pos.x, pos.y, pos.z);
        churros.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        churros.name = "SpecialItem2";
        if (churros.transform.GetChild(0) != null)
        {
            if (churros.transform.GetChild(0).GetComponent<SpriteRenderer>() != null)
            {
                churros.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.churrosShadowSprites;
            }
        }
        churros.transform.GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.tessaractChurrosDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        churros.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        churros.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateFlan()
    {
        GameObject flan = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        flan = Instantiate(CustomerHandler.instance.item[24]);
        flan.transform.position = new Vector3(pos.x, pos.y, pos.z);
        flan.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        flan.name = "SpecialItem2";
        // The flan's visible sprite sits on the first child, not on the root, and is picked from
        // the kitchen's sprite details by the level of product slot 0.
        flan.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = TacoKitchenManager.instance.customer_FlanCake_SpriteDetails[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].sprite;
        flan.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        flan.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiatePudding()
    {
        GameObject pudding = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        pudding = Instantiate(CustomerHandler.instance.item[26]);
        pudding.transform.position = new Vector3(pos.x, pos.y, pos.z);
        pudding.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        pudding.name = "SpecialItem2";
        pudding.transform.GetComponent<SpriteRenderer>().sprite = AsianKitchenManager.instance.puddingDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        // The shadow child takes its sprite from Game.spriteDict for the current city, under the
        // key AsianKitchenManager.shadowName.
        pudding.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Game.spriteDict[Global.cityID][AsianKitchenManager.shadowName];
        pudding.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        pudding.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateKeyLimePie()
    {
        GameObject keyLimePie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        keyLimePie = Instantiate(CustomerHandler.instance.item[24]);
        keyLimePie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        keyLimePie.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        keyLimePie.name = "SpecialItem2";
        keyLimePie.transform.GetComponent<SpriteRenderer>().sprite = BBQKitchenManager.instance.keyLimePieDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
        keyLimePie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        keyLimePie.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateMochi()
    {
        GameObject mochi = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        mochi = Instantiate(CustomerHandler.instance.item[24]);
        mochi.transform.position = new Vector3(pos.x, pos.y, pos.z);
        mochi.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        mochi.name = "SpecialItem2";
        // Both of the first two children get sprite 0 of the upgrade entry for product slot 0; the
        // root renderer is left as the prefab has it.
        mochi.transform.transform.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = SpecialItem2.instance.specialItem2UpgradeSprites.specialItem2Upgrade[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].sprites[0];
        mochi.transform.transform.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = SpecialItem2.instance.specialItem2UpgradeSprites.specialItem2Upgrade[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel].sprites[0];
        mochi.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        mochi.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateDonut()
    {
        GameObject donut = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        donut = Instantiate(CustomerHandler.instance.item[66]);
        donut.transform.position = new Vector3(pos.x, pos.y, pos.z);
        donut.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        donut.name = "SpecialItem2";
        donut.transform.GetComponent<SpriteRenderer>().sprite = BakeryKitchenManager.instance.donutDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        // The main renderer gets the upgrade-level donut sprite, and the first child gets the
        // shared shadow sprite.
        donut.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = BakeryKitchenManager.instance.donutShadowSprite;
        donut.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        donut.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateCookies()
    {
        GameObject cookie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cookie = Instantiate(CustomerHandler.instance.item[55]);
        cookie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        cookie.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        cookie.name = "SpecialItem2";
        cookie.transform.GetComponent<SpriteRenderer>().sprite = SandwichKitchenManager.instance.cookiesDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        cookie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cookie.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateDanishPastry()
    {
        GameObject danish = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        danish = Instantiate(CustomerHandler.instance.item[26]);
        danish.transform.position = new Vector3(pos.x, pos.y, pos.z);
        danish.transform.localScale = new Vector3(specialItemScale - .05f, specialItemScale - .05f, specialItemScale);
        danish.name = "SpecialItem2";
        danish.transform.GetComponent<SpriteRenderer>().sprite = BreakfastKitchenManager.instance.danishPastryDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel];
        danish.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        danish.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateCupCake()
    {
        GameObject cookie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cookie = Instantiate(CustomerHandler.instance.item[99]);
        cookie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        cookie.transform.localScale = new Vector3(specialItemScale - .05f, specialItemScale - .05f, specialItemScale);
        cookie.name = "SpecialItem2";
        // The first child gets the cupcake shadow, while the root gets the sprite for the level of
        // product slot 3.
        cookie.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = WaffleKitchenManager.instance.wafflecupcakeShadow;
        cookie.transform.GetComponent<SpriteRenderer>().sprite = WaffleKitchenManager.instance.cupCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel];
        cookie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cookie.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateCakepop()
    {
        GameObject cookie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cookie = Instantiate(CustomerHandler.instance.item[103]);
        cookie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        cookie.transform.localScale = new Vector3(specialItemScale - .05f, specialItemScale - .05f, specialItemScale);
        cookie.name = "SpecialItem2";
        cookie.transform.GetComponent<SpriteRenderer>().sprite = IcecreamKitchenManager.instance.cakepopDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel];
        cookie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cookie.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateFortuneCookies()
    {
        GameObject cookie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cookie = Instantiate(CustomerHandler.instance.item[54]);
        cookie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        cookie.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        cookie.name = "SpecialItem2";
        cookie.transform.GetComponent<SpriteRenderer>().sprite = BubbleTeaKitchenManager.instance.fortuneCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel];
        cookie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cookie.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateCherryTart()
    {
        GameObject cookie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cookie = Instantiate(CustomerHandler.instance.item[18]);
        cookie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        cookie.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        cookie.name = "SpecialItem2";
        // The spawned copy's ProductDetails.ID is set to 549, the same id the tick switch used to
        // choose this method.
        cookie.GetComponent<ProductDetails>().ID = 549;
        cookie.transform.GetComponent<SpriteRenderer>().sprite = FishAndChipsKitchenManager.instance.cherryTratDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        cookie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cookie.SetActive(true);

        // The shadow sprite is assigned after the item is parented and activated; the first child
        // receives it.
        if (cookie.transform.GetChild(0))
        {
            GameObject cookieChild = cookie.transform.GetChild(0).gameObject;
            cookie.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = FishAndChipsKitchenManager.instance.cherryTartShadow;
        }
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateBlackForest()
    {
        GameObject cookie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cookie = Instantiate(CustomerHandler.instance.item[42]);
        cookie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        cookie.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        cookie.name = "SpecialItem2";
        // The ProductDetails.ID of 592 matches the case that spawns this item.
        cookie.GetComponent<ProductDetails>().ID = 592;
        cookie.transform.GetComponent<SpriteRenderer>().sprite = AlpineKitchenManager.instance.blackForestDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel];
        cookie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cookie.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    public void InstantiateTresLechesCake()
    {
        GameObject cookie = null;

        Vector3 pos = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber].Find("Special Item Pos").position;
        cookie = Instantiate(CustomerHandler.instance.item[54]);
        cookie.transform.position = new Vector3(pos.x, pos.y, pos.z);
        cookie.transform.localScale = new Vector3(specialItemScale, specialItemScale, specialItemScale);
        cookie.name = "SpecialItem2";
        // The ProductDetails.ID of 647 matches the case that spawns this item; the sprite follows
        // the level of product slot 4.
        cookie.GetComponent<ProductDetails>().ID = 647;
        cookie.transform.GetComponent<SpriteRenderer>().sprite = TapasKitchenManager.instance.tresLechesCakeDeliverySprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel];
        cookie.transform.parent = CustomerHandler.instance.Customers[customerOrderedSpecialItem[0].CustomerNumber];
        cookie.SetActive(true);
        customerOrderedSpecialItem[0].IsOrdered = true;
        specialItemBg.SetActive(true);
        specialItemWaitingBar.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Turns a mood into an animator trigger on layer 0. A customer who is moving gets a walking
    /// variant, and a seated customer gets the expression state. A walking trigger is set only when
    /// that state is not already playing, so the repeated sets from MoveCustomerUpdate do not
    /// restart it.
    /// </summary>
    public void ChangeCustomerMood(CustomerMoods mood)
    {
        switch (mood)
        {

            case CustomerMoods.NORMAL:
                // NORMAL is the only mood that uses the walk for both arriving and leaving. The
                // other moods use their walking variants only when isGoing is set.
                if (isComing || isGoing)
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Walk"))
                    {
                        customerAnimator.SetTrigger("Walk");
                    }
                }
                else
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Normal") || !customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
                    {
                        customerAnimator.SetTrigger("Normal");
                    }
                }

                break;

            case CustomerMoods.NOEXPRESSION:
                if (isGoing)
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpressionWalk"))
                    {
                        customerAnimator.SetTrigger("NoExpressionWalk");
                    }
                }
                else
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("NoExpression") || !customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle1"))
                    {
                        customerAnimator.SetTrigger("NoExpression");
                    }
                }

                break;

            case CustomerMoods.DISAPPOINTED:
                if (isGoing)
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("DisappointedWalk"))
                    {
                        customerAnimator.SetTrigger("DisappointedWalk");
                    }
                }
                else
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Disappointed") || !customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle2"))
                    {
                        customerAnimator.SetTrigger("Disappointed");
                    }
                }

                break;

            case CustomerMoods.ANGRY:
                if (isGoing)
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("AngryWalk"))
                    {
                        customerAnimator.SetTrigger("AngryWalk");
                    }
                }
                else
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Angry") || !customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle3"))
                    {
                        customerAnimator.SetTrigger("Angry");
                    }
                }

                break;
            // FURIOUS while leaving plays the same AngryWalk as ANGRY; the "Furious" trigger is
            // only used while seated.
            case CustomerMoods.FURIOUS:
                if (isGoing)
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("AngryWalk"))
                    {
                        customerAnimator.SetTrigger("AngryWalk");
                    }
                }
                else
                {
                    if (!customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Furious") || !customerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Idle4"))
                    {
                        customerAnimator.SetTrigger("Furious");
                    }
                }

                break;

            // NULL and any other value trigger nothing, which is why OnEnable can reset the mood
            // without starting an animation.
            default:
                break;
        }
    }

    /// <summary>
    /// Lowers the special bar's y scale toward target at the speed needed to cover the distance
    /// from start to target in the given time. When the bar reaches the target and the item is
    /// still unserved, it records the timeout and calls DestroySpecialItem.
    /// </summary>
    public IEnumerator FillObject(float time, float start, float target)
    {
        // The speed is the distance divided by the time. The call FillObject(8, 1, 0) gives 1 / 8
        // = 0.125 scale units per second.
        float distance = Mathf.Abs(start - target);
        float speed = distance / time;

        // The loop reads the bar's current level rather than start. The arrival code is what sets
        // the bar to 1 before this coroutine begins.
        while (specialItemWaitingBar.localScale.y > target)
        {
            specialItemWaitingBar.localScale = new Vector2(specialItemWaitingBar.localScale.x, specialItemWaitingBar.localScale.y - speed * Time.deltaTime);
            float yScale = specialItemWaitingBar.localScale.y;
            // Tint bands for the special bar: 0.3 or less uses color[2], up to 0.6 uses color[1],
            // and anything above uses color[0]. For example, at 0.45 the bar turns color[1].
            if (yScale <= .3f)
            {
                specialWaitingBarSpriteRenderer.color = color[2];
            }
            else if (yScale <= .6f)
            {
                specialWaitingBarSpriteRenderer.color = color[1];

            }
            else
            {
                specialWaitingBarSpriteRenderer.color = color[0];
            }
            // WaitForSeconds(0) resumes on a following frame, so the bar steps once per frame
            // scaled by Time.deltaTime.
            yield return new WaitForSeconds(0);
        }

        // If DestroySpecialItem has already nulled or emptied the list, the coroutine just ends
        // without recording a timeout.
        if (customerOrderedSpecialItem != null)
        {
            if (customerOrderedSpecialItem.Count > 0)
            {
                if (specialItemWaitingBar.localScale.y <= target)
                {
                    if (!customerOrderedSpecialItem[0].IsServed)
                    {
                        // The special item timeout is written to the item, to this customer's
                        // record and to both CustomerHandler records for customerID, so each of
                        // them can read it.
                        customerOrderedSpecialItem[0].IsTimeOver = true;
                        customerDetail[0].IsWaitingTimeOverForSpecialItem = true;
                        CustomerHandler.instance.customerDetails[customerID].IsWaitingTimeOverForSpecialItem = true;
                        CustomerHandler.instance.customerDetailsForTotal[customerID].IsWaitingTimeOverForSpecialItem = true;
                        DestroySpecialItem();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Grows the order background from zero to itemBGScale in steps of at most 0.3 in length, one
    /// step every 0.01 seconds, then hands over to BouncyEffect. For example, a target of (1, 1, 1)
    /// is about 1.73 long and takes 6 steps.
    /// </summary>
    IEnumerator ScaleItemBG()
    {
        float speed = 0.3f;
        itemBG.transform.localScale = new Vector3(0, 0, 0);
        bool run = true;

        while (run)
        {
            yield return new WaitForSeconds(0.01f);

            itemBG.transform.localScale = Vector3.MoveTowards(itemBG.transform.localScale, itemBGScale, speed);
            // An exact comparison is safe here because MoveTowards returns the target itself once
            // it is within one step.
            if (itemBG.transform.localScale.Equals(itemBGScale))
            {
                run = false;
            }
        }

        // Chained rather than run in parallel, so the bounce always starts from the full size
        // reached here.
        StartCoroutine(BouncyEffect());
    }

    /// <summary>
    /// Squeezes the background 0.2 smaller on x and y and back again at up to 0.2 per frame. After
    /// one shrink and one grow (count reaches 2), it waits 0.025 seconds, shows the waiting bar and
    /// reveals the order items.
    /// </summary>
    IEnumerator BouncyEffect()
    {
        bool run = true;
        bool scaleDown = true;
        float reduceFactor = 0.2f;
        // The two targets come from the scale at the moment the coroutine starts. For example, (1,
        // 1, 1) gives a low point of (0.8, 0.8, 1); that distance of about 0.28 takes two frames
        // each way.
        Vector3 scaleDownTarget = new Vector3(itemBG.transform.localScale.x - reduceFactor, itemBG.transform.localScale.y - reduceFactor, itemBG.transform.localScale.z);
        bool scaleUp = false;
        Vector3 scaleUpTarget = itemBG.transform.localScale;
        float speed = 0.2f;
        int count = 0;

        while (run)
        {
            yield return new WaitForEndOfFrame();
            if (scaleDown)
            {
                itemBG.transform.localScale = Vector3.MoveTowards(itemBG.transform.localScale, scaleDownTarget, speed);
                if (itemBG.transform.localScale.Equals(scaleDownTarget))
                {
                    scaleDown = false;
                    scaleUp = true;
                    count++;
                }
            }
            else if (scaleUp)
            {
                itemBG.transform.localScale = Vector3.MoveTowards(itemBG.transform.localScale, scaleUpTarget, speed);
                if (itemBG.transform.localScale.Equals(scaleUpTarget))
                {
                    scaleDown = true;
                    scaleUp = false;
                    count++;
                }
            }
            // Both phase flags are cleared before the short wait, so the loop body does nothing
            // more once the bounce has finished.
            if (count >= 2)
            {
                run = false;
                scaleDown = false;
                scaleUp = false;
                yield return new WaitForSeconds(0.025f);

                // The patience bar only appears here, after the order has popped in. Until then
                // the tick's mood refresh is skipped because the bar is hidden.
                waitingBar.parent.gameObject.SetActive(true);
                EnableItemOrdered();
            }
        }
    }

    /// <summary>
    /// Reveals the order items attached as extra children and lets the current city's kitchen reset
    /// their scale. It then starts a tutorial, pausing the patience timer, when the first ordered
    /// item is one whose onboarding has not been done yet.
    /// </summary>
    public void EnableItemOrdered()
    {
        // Nothing happens, not even the sound, unless order children exist beyond the base child
        // count.
        if (transform.childCount > CustomerHandler.customerDefaultChildCount)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_ORDER_POP);
            // cityID 13 and any value not listed play the sound but reset no order scale.
            // TacoKitchenManager's reset takes no customer index.
            switch (Global.cityID)
            {
                case 0:
                    KitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 1:
                    PizzaKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 2:
                    LorraraKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 3:
                    BakeryKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 4:
                    SandwichKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 5:
                    AsianKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 6:
                    BBQKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 7:
                    BreakfastKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 8:
                    WaffleKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 9:
                    IcecreamKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 10:
                    BubbleTeaKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 11:
                    FishAndChipsKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 12:
                    AlpineKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 14:
                    SpaceStreetKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 15:
                    RamenStreetKitchenManager.instance.ResetCustomerOrderScale(customerNumber);
                    break;
                case 16:
                    TacoKitchenManager.instance.ResetCustomerOrderScale();
                    break;
            }

            // The loop walks from the last child down to customerDefaultChildCount, activating
            // each order item. For example, 8 children with a default count of 5 activate indexes
            // 7, 6 and 5.
            int customerCounter = transform.childCount - 1;
            int counterChildsPlayed = 0;

            while (customerCounter > CustomerHandler.customerDefaultChildCount - 1)
            {
                transform.GetChild(customerCounter).gameObject.SetActive(true);

                // Each check reads customerDetail[0].ItemID[0], the first ordered item, on every
                // pass, not the child just activated.
                if (customerDetail[0].ItemID[0] == 0)
                {
                    if (!Global.isPastaOnBoardingDone)
                    {
                        // A tutorial freezes the patience timer and marks onboarding as playing.
                        // It records the order's spawn time, queues the message for one second
                        // later, disables the dustbin's collider and sets the mood back to NORMAL.
                        OnBoarding.instance.disableTimer = true;
                        OnBoarding.instance.onBoardingPlaying = true;
                        OnBoarding.instance.orderedPastaFirstTime = true;
                        StartCoroutine(ShowOnBoardingMsg(0));
                        OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                        // Only cityID 0 and 1 have a dustbin to disable for these early tutorials;
                        // other cities skip that step.
                        switch (Global.cityID)
                        {
                            case 0:
                                KitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                                break;
                            case 1:
                                PizzaKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                                break;
                        }
                        customerMood = CustomerMoods.NORMAL;
                    }
                }

                if (customerDetail[0].ItemID[0] == 4)
                {
                    if (!Global.isCoffeeOnBoardingDone)
                    {
                        OnBoarding.instance.disableTimer = true;
                        OnBoarding.instance.onBoardingPlaying = true;
                        StartCoroutine(ShowOnBoardingMsg(1));
                        OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                        switch (Global.cityID)
                        {
                            case 0:
                                KitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                                break;
                            case 1:
                                PizzaKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                                break;
                        }
                        customerMood = CustomerMoods.NORMAL;
                    }
                }

                if (customerDetail[0].ItemID[0] == 7)
                {
                    if (!Global.isGarlicBreadOnBoardingDone)
                    {
                        OnBoarding.instance.disableTimer = true;
                        OnBoarding.instance.onBoardingPlaying = true;
                        OnBoarding.instance.orderedGarlicBreadFirstTime = true;
                        StartCoroutine(ShowOnBoardingMsg(2));
                        OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                        switch (Global.cityID)
                        {
                            case 0:
                                KitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                                break;
                            case 1:
                                PizzaKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                                break;
                        }
                        customerMood = CustomerMoods.NORMAL;
                    }
                }

                // From here on the item id and its done flag are tested together. The message
                // index passed to ShowOnBoardingMsg is the item id itself.
                if (customerDetail[0].ItemID[0] == 66 && !Global.isBakerFirstOrderOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedSquareCake = true;
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    StartCoroutine(ShowOnBoardingMsg(66));
                    BakeryKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 67 && !Global.isBakerGlazeButterCakeOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedGlazedSquareCake = true;
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    StartCoroutine(ShowOnBoardingMsg(67));
                    BakeryKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 12 && !Global.isPizzaFirstOrderOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.pizzaOrderedFirstTime = true;
                    Global.pizzaFirstOrder = true;
                    StartCoroutine(ShowOnBoardingMsg(12));
                    PizzaKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 13 && !Global.isPizzaBakeWithOliveOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.pizzaBakeWithOliveTutorial = true;
                    StartCoroutine(ShowOnBoardingMsg(13));
                    PizzaKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 217 && !Global.isMashPotatoOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedMashPotatoFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(217));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    BBQKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                // Item 216 is gated by the mashed potato flag, the same flag as item 217, so both
                // tutorials stop once that flag is set.
                if (customerDetail[0].ItemID[0] == 216 && !Global.isMashPotatoOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedPorkChopsFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(216));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    BBQKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 232 && !Global.isMacNCheeseOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedMacCheeseFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(232));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    BBQKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 231 && !Global.isCornDogOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedCornDogFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(231));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    BBQKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 272)
                {
                    if (!Global.isLevel_1_OnboardingInWaffleStreetDone)
                    {
                        OnBoarding.instance.disableTimer = true;
                        OnBoarding.instance.onBoardingPlaying = true;
                        StartCoroutine(ShowOnBoardingMsg(272));
                        OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                        WaffleKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                        customerMood = CustomerMoods.NORMAL;
                    }
                }

                if (customerDetail[0].ItemID[0] == 312)
                {
                    if (!Global.isLevel_25_OnboardingInWaffleStreetDone)
                    {
                        OnBoarding.instance.disableTimer = true;
                        OnBoarding.instance.onBoardingPlaying = true;
                        StartCoroutine(ShowOnBoardingMsg(312));
                        OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                        WaffleKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                        customerMood = CustomerMoods.NORMAL;
                    }
                }

                if (customerDetail[0].ItemID[0] == 360)
                {
                    if (!Global.isLevel_15_OnboardingInWaffleStreetDone)
                    {
                        OnBoarding.instance.disableTimer = true;
                        OnBoarding.instance.onBoardingPlaying = true;
                        StartCoroutine(ShowOnBoardingMsg(360));
                        OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                        WaffleKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                        customerMood = CustomerMoods.NORMAL;
                    }
                }

                if (customerDetail[0].ItemID[0] == 372 && !Global.IsLevel1_IceCreamStreetOnboardinDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(372));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    IcecreamKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 480 && !Global.Islevel_1_BubbleteaOnboardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(480));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    BubbleTeaKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                // Some tutorials also require a particular Global.levelNumber, so the same item
                // ordered on a later level starts no tutorial.
                if (customerDetail[0].ItemID[0] == 531 && !Global.Islevel_1_FishAndOnboardingDone && Global.levelNumber == 1)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(531));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    FishAndChipsKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 567 && !Global.TeachBratwurstDone && Global.levelNumber == 1)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(567));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    AlpineKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 550 && !Global.TeachRostiDone && Global.levelNumber == 12)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(550));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    AlpineKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 650 && !Global.IsSpaceStreetGamePlayBoardingDone && Global.levelNumber == 1)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(650));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    SpaceStreetKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                // The Ramen Street tutorials set OnBoarding flags that are also used by the BBQ
                // tutorials, namely the mashed potato, pork chops, mac and cheese and corn dog
                // first-time flags.
                if (customerDetail[0].ItemID[0] == 676 && !Global.isRamenStreetLevel1OnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedMashPotatoFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(676));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    RamenStreetKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 675 && !Global.isRamenStreetLevel1OnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedPorkChopsFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(675));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    RamenStreetKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 691 && !Global.isRamenStreetLevel11OnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedMacCheeseFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(691));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    RamenStreetKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 690 && !Global.isRamenStreetLevel27OnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.orderedCornDogFirstTime = true;
                    StartCoroutine(ShowOnBoardingMsg(690));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    RamenStreetKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 705 && !Global.isTacoStreetLevel1TacoOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(705));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    TacoKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                // This tutorial also sets Global.tacoSecondCustomerCame before it pauses the
                // timer.
                if (customerDetail[0].ItemID[0] == 724 && !Global.isTacoStreetLevel1ChipsOnBoardingDone)
                {
                    Global.tacoSecondCustomerCame = true;
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(724));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    TacoKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 708 && !Global.isTacoStreetLevel14MexicanRiceOnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(708));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    TacoKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 714 && !Global.tacoLevel7OnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(714));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    TacoKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                if (customerDetail[0].ItemID[0] == 727 && !Global.tacoLevel18OnBoardingDone)
                {
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.onBoardingPlaying = true;
                    StartCoroutine(ShowOnBoardingMsg(727));
                    OnBoarding.instance.timeBeforeOnBoarding = customerDetail[0].SpawnTime;
                    TacoKitchenManager.instance.dustbin.GetComponent<BoxCollider>().enabled = false;
                    customerMood = CustomerMoods.NORMAL;
                }

                // Moving to the next lower child index; counterChildsPlayed counts the items
                // revealed during this call.
                customerCounter--;
                counterChildsPlayed++;
            }
        }
    }
}
