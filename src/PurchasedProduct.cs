/*
 * Holds a purchased product's identifiers, rewards, type and price as strings.
 */
using System;
public class PurchasedProduct
{
    public string ID;
    public string SKU;
    public string RewardCoins;
    public string RewardGems;
    public string Type;
    public string Price;
}
