/*
 * Holds shared, static lookup data for the alpine kitchen: sprite name tables, mostly four entries
 * long and read by a small integer index, plus a waiting-time table, a selection value and three
 * timers. Being static, every field exists as one copy for the whole program, not one per
 * component instance, and keeps its value until code assigns it. Tables with three entries accept
 * only indices 0 to 2.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class AlpineKitchenManager : MonoBehaviour
{
    public static string blackForestShadowName = "Tart_Shadow";
    public static string[] plateSpritesName = new string[4] { "Plate_0", "Plate_1", "Plate_2", "Plate_3" };
    public static string[] potatoDeliverySpritesName = new string[4] { "Potato Skins_Onplat_0", "Potato Skins_Onplat_1", "Potato Skins_Onplat_2", "Potato Skins_Onplat_3" };
    /// <summary>
    /// Only three entries, unlike most tables here, so reading index 3 throws an
    /// IndexOutOfRangeException.
    /// </summary>
    public static string[] blackForestDeliverySpriteName = new string[3] { "Black forest cake_Oncallout_0", "Black forest cake_Oncallout_1", "Black forest cake_Oncallout_2"};
    public static string[] fryingPanSpritesName = new string[4] { "Bratwurst grill pan_0", "Bratwurst grill pan_1", "Bratwurst grill pan_2", "Bratwurst grill pan_3" };
    public static string[] rostiPanSpritesName = new string[4] { "Rosti fry pan_0", "Rosti fry pan_1", "Rosti fry pan_2", "Rosti fry pan_3" };
    public static string[] pretzelBunTopDeliverySpriteName = new string[4] { "Pretzel bun_Top_0", "Pretzel bun_Top_1", "Pretzel bun_Top_2", "Pretzel bun_Top_3" };
    public static string[] pretzelBunBottomDeliverySpriteName = new string[4] { "Pretzel bun_Bottom_0", "Pretzel bun_Bottom_1", "Pretzel bun_Bottom_2", "Pretzel bun_Bottom_3" };
    public static string[] rostiDeliverySpriteName = new string[] { "Rosti_Cooked_0", "Rosti_Cooked_1", "Rosti_Cooked_2", "Rosti_Cooked_3" };
    /// <summary>
    /// All four entries are the same name, so the plated ketchup sprite is the same whatever index
    /// selects it; the mustard and curry tables below work the same way.
    /// </summary>
    public static string[] ketchupDeliverySpriteName = new string[] { "Ketchup_Onplate", "Ketchup_Onplate", "Ketchup_Onplate", "Ketchup_Onplate" };
    public static string[] ketchupOnTraySpriteName = new string[] { "KetchupSauceOntray", "KetchupSauceOntray", "KetchupSauceOntray", "KetchupSauceOntray" };
    public static string[] mustardSauceDeliverySpriteName = new string[4] { "Mustard_Onplate", "Mustard_Onplate", "Mustard_Onplate", "Mustard_Onplate" };
    public static string[] mustardSauceOnTraySpriteName = new string[4] { "MustardSauceOntray", "MustardSauceOntray", "MustardSauceOntray", "MustardSauceOntray" };
    public static string[] currySauceDeliverySpriteName = new string[4] { "Curry sauce_Onplate", "Curry sauce_Onplate", "Curry sauce_Onplate", "Curry sauce_Onplate" };
    public static string[] currySauceOnTraySpriteName = new string[4] { "CurrySauceOntray", "CurrySauceOntray", "CurrySauceOntray", "CurrySauceOntray" };
    public static string[] sauerkrautDeliverySpriteName = new string[4] { "Sauerkraut Onplate_0", "Sauerkraut Onplate_1", "Sauerkraut Onplate_2", "Sauerkraut Onplate_3" };
    public static string[] sauerkrautSpoonDeliverySpriteName = new string[4] { "Sauerkraut Spoon_0", "Sauerkraut Spoon_1", "Sauerkraut Spoon_2", "Sauerkraut Spoon_3" };
    /// <summary>
    /// Holds the same four names as fryingPanSpritesName and sausagePanSpriteName, but each is a
    /// separate array, so editing one does not change the others.
    /// </summary>
    public static string[] sausageRawSpriteName = new string[] { "Bratwurst grill pan_0", "Bratwurst grill pan_1", "Bratwurst grill pan_2", "Bratwurst grill pan_3" };
    public static string[] susageDeliverySpriteName = new string[] { "Sausage with cheese_0", "Sausage with cheese_1", "Sausage with cheese_2", "Sausage with cheese_3" };
    public static string[] chocolateFondueDeliverySpriteName = new string[] { "Chocolate fondue_0", "Chocolate fondue_1", "Chocolate fondue_2", "Chocolate fondue_3" };
    public static string[] sausagePanSpriteName = new string[] { "Bratwurst grill pan_0", "Bratwurst grill pan_1", "Bratwurst grill pan_2", "Bratwurst grill pan_3" };
    public static string[] sausageMakerSpriteName = new string[] { "Sausage maker_Body", "Sausage maker_Body", "Sausage maker_Body", "Sausage maker_Body" };
    /// <summary>
    /// Indices 0 and 1 both map to TableTop_0, so the table top sprite changes only from index 2
    /// on.
    /// </summary>
    public static string[] tableTopSpriteName = new string[] { "TableTop_0", "TableTop_0", "TableTop_1", "TableTop_2" };
    public static string[] plateStackSpriteName = new string[4] { "Plate Stack_0", "Plate Stack_1", "Plate Stack_2", "Plate Stack_3" };
    /// <summary>
    /// Same contents as rostiPanSpritesName, which differs only by the trailing s; each is its own
    /// array.
    /// </summary>
    public static string[] rostiPanSpriteName = new string[4] { "Rosti fry pan_0", "Rosti fry pan_1", "Rosti fry pan_2", "Rosti fry pan_3" };
    public static string[] sausageSpriteName = new string[4] { "Sausage raw_0", "Sausage raw_1", "Sausage raw_2", "Sausage raw_3" };
    public static string[] pretzelBunTopSpriteName = new string[4] { "Pretzel bun_Top_0", "Pretzel bun_Top_1", "Pretzel bun_Top_2", "Pretzel bun_Top_3" };
    public static string[] pretzelBunBottomSpriteName = new string[4] { "Pretzel bun_Bottom_0", "Pretzel bun_Bottom_1", "Pretzel bun_Bottom_2", "Pretzel bun_Bottom_3" };
    /// <summary>
    /// Same four names as potatoDeliverySpritesName, held in a separate array.
    /// </summary>
    public static string[] potatoSkinsSpriteName = new string[4] { "Potato Skins_Onplat_0", "Potato Skins_Onplat_1", "Potato Skins_Onplat_2", "Potato Skins_Onplat_3" };
    public static string potatoSkinsPlateSpriteName = "Potato Skins_Plate";
    public static string[] ketchupSpriteName = new string[4] { "Ketchup_0", "Ketchup_1", "Ketchup_2", "Ketchup_3" };
    public static string[] mustardSpriteName = new string[] { "Mustard_0", "Mustard_1", "Mustard_2", "Mustard_3" };
    public static string[] schorleSpriteName = new string[] { "Schorle_0", "Schorle_1", "Schorle_2", "Schorle_3" };
    public static string[] sauerkrautSpriteName = new string[4] { "Sauerkraut_0", "Sauerkraut_1", "Sauerkraut_2", "Sauerkraut_3" };
    public static string[] rostiSpriteName = new string[4] { "Rosti_Cooked_0", "Rosti_Cooked_1", "Rosti_Cooked_2", "Rosti_Cooked_3" };
    public static string[] cheeseSpriteName = new string[4] { "Emmental cheese_0", "Emmental cheese_1", "Emmental cheese_2", "Emmental cheese_3" };
    /// <summary>
    /// Every entry uses the _Onplate_1 name, so no index picks a different cheese sprite.
    /// </summary>
    public static string[] cheeseDeliverySpriteName = new string[4] { "Emmental cheese_Onplate_1", "Emmental cheese_Onplate_1", "Emmental cheese_Onplate_1", "Emmental cheese_Onplate_1" };
    public static string[] currySauceSpriteName = new string[4] { "Curry sauce_0", "Curry sauce_1", "Curry sauce_2", "Curry sauce_3" };
    public static string[] fondueSpriteName = new string[4] { "Chocolate fondue_0", "Chocolate fondue_1", "Chocolate fondue_2", "Chocolate fondue_3" };
    /// <summary>
    /// Three entries, so index 3 is out of range; each name ends in an underscore, which is part of
    /// the string.
    /// </summary>
    public static string[] blackForestCakeSpriteName = new string[3] { "Black forest cake_0_", "Black forest cake_1_", "Black forest cake_2_" };
    /// <summary>
    /// Entries 1 and 2 end in an underscore while 0 and 3 do not, and the strings differ exactly as
    /// written.
    /// </summary>
    public static string[] potatoOvenSpriteName = new string[4] { "Potato skin Oven_0", "Potato skin Oven_1_", "Potato skin Oven_2_", "Potato skin Oven_3" };
    public static string fonduePlateSpriteName = "Chocolate fondue_Plate";

    /// <summary>
    /// Starts at -1, which is not a valid array index, so any code that indexes an array with it
    /// must first check that it has been set.
    /// </summary>
    public static int selectedSlab = -1;

    /// <summary>
    /// Three entries: index 0 gives 0, index 1 gives 10 and index 2 gives 15; index 3 or above
    /// throws.
    /// </summary>
    public static float[] increaseWaitingTime = new float[3] { 0,10f, 15f };

    /// <summary>
    /// The three timers start at 0 and, being static, are shared by every AlpineKitchenManager and
    /// keep their values across instances until code resets them.
    /// </summary>
    public static float sausageMakerTimer = 0f;
    public static float targetSausageMaker = 0f;
    public static float sausagetimerForLight = 0f;
}
