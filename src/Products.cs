/// <summary>
/// XP given for serving each product (special items, side beverages, extras), which the kitchens,
/// SpecialItem2 and IcedTea write into ProductDetails.XP when they set a product out. The
/// per-product values are not in the code; every product gives 1, as every raw ingredient does in
/// Ingredients.IngredientXP.
/// </summary>
public static class Products
{
    // Side beverages (IcedTea).
    public const int SideBeverage1_XP = 1;
    public const int SideBeverage2_XP = 1;

    // Special items, one per city (SpecialItem2).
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

    // Waffle street milkshakes.
    public const int waffletValinal_MilkShakeXP = 1;
    public const int waffletChocolate_MilkShakeXP = 1;

    // Bubble tea street extras.
    public const int BaloonXP = 1;
    public const int CupsXP = 1;
    public const int LolipopXP = 1;
    public const int PopcornXP = 1;

    // Alpine street extras.
    public const int SchorleXP = 1;
    public const int CocolateFondueXP = 1;

    // Ramen street extras.
    public const int Ramen_KawaiiPlushies_XP = 1;
    public const int Ramen_ChocolateStick_XP = 1;
    public const int Ramen_KitsuneMask_XP = 1;
    public const int Ramen_JapaneseFan_XP = 1;
}
