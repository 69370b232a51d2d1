/// <summary>
/// XP given for each raw ingredient, indexed by the raw ingredient ID that ProductManager and the
/// kitchens use (0 to 133). The per-ingredient values are not in the code; every ingredient gives 1.
/// </summary>
public static class Ingredients
{
    public static int[] IngredientXP = CreateIngredientXP();

    private static int[] CreateIngredientXP()
    {
        int[] xp = new int[134];
        for (int i = 0; i < xp.Length; i++)
        {
            xp[i] = 1;
        }
        return xp;
    }
}
