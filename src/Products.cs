/// <summary>
/// XP given for serving a ready-made product: side drinks, side items and the special items that
/// are refilled with gems. The kitchens copy these into ProductDetails.XP when the product is made
/// ready. The per-product values are not in the code; every product gives 1, as every raw
/// ingredient does in Ingredients.IngredientXP.
/// </summary>
public static class Products
{
    // Side drinks of the two dispensers (IcedTea).
    public const int SideBeverage1_XP = 1;
    public const int SideBeverage2_XP = 1;

    // Special item 2 of each city (SpecialItem2).
    public const int SpecialItem2_XP = 1;
    public const int ChocolateTruffleXP = 1;
    public const int churrosXP = 1;
    public const int donutXP = 1;
    public const int sandwichCookiesXP = 1;
    public const int asianPuddingXP = 1;
    public const int bbqMiniKeyLimePieXP = 1;
    public const int breakfastDanishPastryXP = 1;
    public const int waffletCupCakeXP = 1;
    public const int cakepopXP = 1;
    public const int FortuneCookiesXP = 1;
    public const int CherrytratXp = 1;
    public const int BlackForestXp = 1;
    public const int tresLechesCakeXP = 1;
    public const int Space_tessaractChurrosXP = 1;
    public const int Ramen_Mochi_XP = 1;
    public const int Taco_Flan_XP = 1;

    // Waffle St milkshakes.
    public const int waffletValinal_MilkShakeXP = 1;
    public const int waffletChocolate_MilkShakeXP = 1;

    // Bubble Tea St side items.
    public const int LolipopXP = 1;
    public const int PopcornXP = 1;
    public const int CupsXP = 1;
    public const int BaloonXP = 1;

    // Alpine St drinks.
    public const int SchorleXP = 1;
    public const int CocolateFondueXP = 1;

    // Ramen St side items.
    public const int Ramen_KawaiiPlushies_XP = 1;
    public const int Ramen_ChocolateStick_XP = 1;
    public const int Ramen_KitsuneMask_XP = 1;
    public const int Ramen_JapaneseFan_XP = 1;
}
