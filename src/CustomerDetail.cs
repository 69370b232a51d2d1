/*
 * Stores one customer's order and progress as private fields, each exposed through a plain get/set
 * property with no validation. The constructor copies every argument in, turns the ordered item
 * ids into a list, and builds a comma-separated name string from them. Other code reads and flips
 * the flags (spawned, ordered, served, waiting time over, coin collected, special item states)
 * through the properties. Nothing here enforces an order between those states.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomerDetail
{
    private int id;
    private int numberOfItemOrdered;
    private float waitingTime;
    private float spawnTime;
    /// <summary>
    /// Owned copy of the ordered ids, filled by the constructor, so later edits to the caller's
    /// array do not reach it.
    /// </summary>
    private List<int> itemID;
    private bool isSpawned;
    private bool isOrdered;
    private bool isServed;
    private bool isWaitingTimeOver;
    private int billAmount;
    private int tipAmount;
    private bool isCoinCollected;
    private int xp;
    private float tipTimeIncreased;
    private bool isOrderedSpecialItem;
    private bool isServedSpecialItem;
    private int specialItemID;
    /// <summary>
    /// Comma-joined item names derived from itemID once, in the constructor.
    /// </summary>
    private string itemName;
    private bool isWaitingTimeOverForSpecialItem; 
    /// <summary>
    /// A null itemID array throws at itemID.Length before the bill, tip and special item fields are
    /// set. numberOfItemOrdered is stored as passed and is not checked against itemID.Length.
    /// </summary>
    public CustomerDetail(int id, int numberOfItemOrdered, float waitingTime, float spawnTime,
        int[] itemID, bool isSpawned, bool isOrdered, bool isServed, bool isWaitingTimeOver
        , int billAmount, int tipAmount, bool isCoinCollected, int xp, int tipTimeIncreased, 
        bool isOrderedSpecialItem, bool isServedSpecialItem
        ,int specialItemID,bool isWaitingTimeOverForSpecialItem)
    {
        this.id = id;
        this.numberOfItemOrdered = numberOfItemOrdered;
        this.waitingTime = waitingTime;
        this.spawnTime = spawnTime;
        this.isSpawned = isSpawned;
        this.isOrdered = isOrdered;
        this.isServed = isServed;
        this.isWaitingTimeOver = isWaitingTimeOver;
        this.itemID = new List<int>();
        // One name slot per id, in the same order, so the joined string keeps the order of itemID.
        string[] tempName = new string[itemID.Length];
        for (int i = 0; i < itemID.Length; i++)
        {
            this.itemID.Add(itemID[i]);
            

            // Ids 0 to 11 map to fixed asset-style names; any other id hits default and leaves its
            // slot null.
            switch (itemID[i])
            {  
                case 0:
                    tempName[i] = "pasta_redsauce";
                    break;
                case 1:
                    tempName[i] = "pasta_redsauce_cheese";
                    break;
                case 2:
                    tempName[i] = "pasta_redsauce_olive";
                    break;
                case 3:
                    tempName[i] = "pasta_redsauce_olive_cheese";
                    break;
                case 4:
                    tempName[i] = "expesso_coffee";
                    break;
                case 5:
                    tempName[i] = "pasta_whitesauce";
                    break;
                case 6:
                    tempName[i] = "pasta_whitesauce_basil";
                    break;
                case 7:
                    tempName[i] = "garlic_bread";
                    break;
                case 8:
                    tempName[i] = "lemon_iced_tea";
                    break;
                case 9:
                    tempName[i] = "peach_iced_tea";
                    break;
                case 10:
                    tempName[i] = "bruschetta";
                    break;
                case 11:
                    tempName[i] = "cheese_cake";
                    break;
                  default:
                    break;

            }
        }
        // string.Join treats null slots as empty. For example, ids {0, 7} give
        // "pasta_redsauce,garlic_bread", ids {7, 20} give "garlic_bread," with a trailing comma,
        // and an empty array gives an empty string.
        this.itemName = string.Join(",", tempName);
        this.billAmount = billAmount;
        this.tipAmount = tipAmount;
        this.isCoinCollected = isCoinCollected;
        this.xp = xp;
        // The int argument widens implicitly to the float field.
        this.tipTimeIncreased = tipTimeIncreased;

        this.isServedSpecialItem = isServedSpecialItem;
        this.isOrderedSpecialItem = isOrderedSpecialItem;
        // The special item id gets no name mapping; only the regular ids feed itemName.
        this.specialItemID = specialItemID;
        this.isWaitingTimeOverForSpecialItem = isWaitingTimeOverForSpecialItem;


    }
    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }
    public int NumberOfItemOrdered
    {
        get
        {
            return numberOfItemOrdered;
        }
        set
        {
            numberOfItemOrdered = value;
        }
    }
    public float WaitingTime
    {
        get
        {
            return waitingTime;
        }
        set
        {
            waitingTime = value;
        }
    }
    public float SpawnTime
    {
        get
        {
            return spawnTime;
        }
        set
        {
            spawnTime = value;
        }
    }
    /// <summary>
    /// Assigning a new list replaces the field but does not rebuild ItemName. The getter hands out
    /// the live list, so callers can add or remove ids in place, and those changes are not
    /// reflected in the name string either.
    /// </summary>
    public List<int> ItemID
    {
        get
        {
            return itemID;
        }
        set
        {
            itemID = value;
        }
    }
    public bool IsSpawned
    {
        get
        {
            return isSpawned;
        }
        set
        {
            isSpawned = value;
        }
    }
    public bool IsOrdered
    {
        get
        {
            return isOrdered;
        }
        set
        {
            isOrdered = value;
        }
    }
    public bool IsServed
    {
        get
        {
            return isServed;
        }
        set
        {
            isServed = value;
        }
    }
    public bool IsWaitingTimeOver
    {
        get
        {
            return isWaitingTimeOver;
        }
        set
        {
            isWaitingTimeOver = value;
        }
    }
    public int BillAmount
    {
        get
        {
            return billAmount;
        }
        set
        {
            billAmount = value;
        }
    }
    public int TipAmount
    {
        get
        {
            return tipAmount;
        }
        set
        {
            tipAmount = value;
        }
    }
    public bool IsCoinCollected
    {
        get
        {
            return isCoinCollected;
        }
        set
        {
            isCoinCollected = value;
        }
    }
    public int XP
    {
        get
        {
            return xp;
        }
        set
        {
            xp = value;
        }
    }
    public float TipTimeIncreased
    {
        get
        {
            return tipTimeIncreased;
        }
        set
        {
            tipTimeIncreased = value;
        }
    }
    public bool IsOrderedSpecialItem
    {
        get
        {
            return isOrderedSpecialItem;
        }
        set
        {
            isOrderedSpecialItem = value;
        }
    }
    public bool IsServedSpecialItem
    {
        get
        {
            return isServedSpecialItem;
        }
        set
        {
            isServedSpecialItem = value;
        }
    }
    public int SpecialItemID
    {
        get
        {
            return specialItemID;
        }
        set
        {
            specialItemID = value;
        }
    }
    /// <summary>
    /// Settable independently of ItemID; nothing keeps the two in step after construction.
    /// </summary>
    public string ItemName
    {
        get
        {
            return itemName;
        }
        set
        {
            itemName = value;
        }
    }
    /// <summary>
    /// Tracks the special item's timeout separately from IsWaitingTimeOver, so the regular order
    /// and the special item can expire independently.
    /// </summary>
    public bool IsWaitingTimeOverForSpecialItem
    {
        get
        {
            return isWaitingTimeOverForSpecialItem;
        }
        set
        {
            isWaitingTimeOverForSpecialItem = value;
        }
    }
}
