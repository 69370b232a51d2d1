/*
 * Holds the sprite names and a few shared values that the kitchen manager's partial class uses to
 * pick images for each cake, glaze, fruit and delivery stage. Every field is public, static and
 * writable, so any code can read or replace a value and the change is seen by every instance. Most
 * arrays hold four names, so an index used with them must stay between 0 and 3.
 */
using UnityEngine;
using DG.Tweening;
public partial class BakeryKitchenManager : MonoBehaviour {
	//Donut
	public static string donutShadowSpriteName = "DonutShadow";
	//Hot Chocolate
	public static string cupShadowSpriteName = "HotChocalate shadow";	
	/// <summary>
	/// The single-string plate names have no per-index variant, unlike the base arrays below.
	/// </summary>
	public static string squareCakeBasePlateSpriteName = "SquareCakeBasePlate";
	/// <summary>
	/// Each m-prefixed field points at the "_M" variant of the sprite named by its partner field.
	/// </summary>
	public static string mSquareCakeBasePlateSpriteName = "SquareCakeBasePlate_M";
	public static string roundCakeBasePlateSpriteName = "RoundCakeBasePlate";
	public static string mRoundCakeBasePlateSpriteName = "RoundCakeBasePlate_M";
    //delivery sprite names
    public static string[] hotChocolateDeliverySpriteName = {"hotchocolateDelivery_0","hotchocolateDelivery_1","hotchocolateDelivery_2","hotchocolateDelivery_3"};
	/// <summary>
	/// Four names, one per index from 0 to 3.
	/// </summary>
	public static string[] waffleDeliverySpriteName = {"Waffle_0_Delivery","Waffle_1_Delivery","Waffle_2_Delivery","Waffle_3_Delivery"};
	/// <summary>
	/// Only three entries, so index 3, which is valid for the four-entry arrays, is out of range
	/// here.
	/// </summary>
	public static string[] donutDeliverySpriteName = {"donut_0","donut_1","donut_2"};

	//serving table
	public static string[] squareCakeBaseSpriteName = {"SquareBase_Raw_0","SquareBase_Raw_1","SquareBase_Raw_2","SquareBase_Raw_3"};
	/// <summary>
	/// Must keep the same length as squareCakeBaseSpriteName so one index serves both.
	/// </summary>
	public static string[] mSquareCakeBaseSpriteName = {"SquareBase_Raw_M_0","SquareBase_Raw_M_1","SquareBase_Raw_M_2","SquareBase_Raw_M_3"};
	public static string[] roundCakeBaseSpriteName = {"roundBase_Raw_0","roundBase_Raw_1","roundBase_Raw_2","roundBase_Raw_3"};
	public static string[] mRoundCakeBaseSpriteName = {"roundBase_Raw_M_0","roundBase_Raw_M_1","roundBase_Raw_M_2","roundBase_Raw_M_3"};
	//after cooking
	public static string[] squareCakeBaseCookedSpriteName = {"SquareCakeBase_Cooked","SquareCakeBase_Cooked","SquareCakeBase_Cooked","SquareCakeBase_Cooked"};
	/// <summary>
	/// The same name is repeated four times, so any index from 0 to 3 gives the same cooked sprite.
	/// </summary>
	public static string[] mSquareCakeBaseCookedSpriteName = {"SquareCakeBase_M_Cooked","SquareCakeBase_M_Cooked","SquareCakeBase_M_Cooked","SquareCakeBase_M_Cooked"};
	public static string[] roundCakeBaseCookedSpriteName = {"RoundCakeBase_Cooked","RoundCakeBase_Cooked","RoundCakeBase_Cooked","RoundCakeBase_Cooked"};
	public static string[] mRoundCakeBaseCookedSpriteName = {"RoundCakeBase_M_Cooked","RoundCakeBase_M_Cooked","RoundCakeBase_M_Cooked","RoundCakeBase_M_Cooked"};
	//sticky butter cream
	public static string[] butterCreamSquareSpriteName = {"SquareBase_ButterCream","SquareBase_ButterCream","SquareBase_ButterCream","SquareBase_ButterCream"};
	/// <summary>
	/// Repeats one name, so the index does not change the sprite.
	/// </summary>
	public static string[] mButterCreamSquareSpriteName = {"SquareBase_ButterCream_M","SquareBase_ButterCream_M","SquareBase_ButterCream_M","SquareBase_ButterCream_M"};
	//glaze
	public static string[] glazeSquareSpriteName = {"SqaureGlaze_0","SqaureGlaze_1","SqaureGlaze_2","SqaureGlaze_3"};
	//glaze cooked
	public static string[] glazeSquareCookedSpriteName = {"SquareCookedGlaze_0","SquareCookedGlaze_1","SquareCookedGlaze_2","SquareCookedGlaze_3"};
	/// <summary>
	/// Parallel to glazeSquareSpriteName by index, with "_M" names.
	/// </summary>
	public static string[] mGlazeSquareSpriteName = {"SqaureGlaze_M_0","SqaureGlaze_M_1","SqaureGlaze_M_2","SqaureGlaze_M_3"};
	/// <summary>
	/// Index n here matches index n of mGlazeSquareSpriteName, before and after cooking.
	/// </summary>
	public static string[] mGlazeSquareCookedSpriteName = {"SquareCookedGlaze_M_0","SquareCookedGlaze_M_1","SquareCookedGlaze_M_2","SquareCookedGlaze_M_3"};
	//FRUITS
	//glaze-strawberrt
	public static string[] strawberrySquareSpriteName = {"roundRaspberry0","roundRaspberry1","roundRaspberry2","roundRaspberry3"};
	//glaze-pineapple
	public static string[] pineappleSpriteName = {"RoundOrange","RoundOrange","RoundOrange","RoundOrange"};
	/// <summary>
	/// Holds the same four names as pineappleSpriteName, so square and round give the same sprite.
	/// </summary>
	public static string[] roundPineappleSpriteName = {"RoundOrange","RoundOrange","RoundOrange","RoundOrange"};
	//glaze-cherry
	public static string[] cherrySpriteName = {"Cherry","Cherry","Cherry","Cherry"};
	//glaze-kiwi
	public static string[] kiwiSpriteName = {"RoundGems","RoundGems","RoundGems","RoundGems"};
	/// <summary>
	/// Same contents as kiwiSpriteName.
	/// </summary>
	public static string[] roundKiwiSpriteName = {"RoundGems","RoundGems","RoundGems","RoundGems"};

	/// <summary>
	/// Every entry is the same name, as with the square butter cream arrays.
	/// </summary>
	public static string[] butterCreamRoundSpriteName = {"RoundBase_ButterCream","RoundBase_ButterCream","RoundBase_ButterCream","RoundBase_ButterCream"};
	public static string[] mButterCreamRoundSpriteName = {"RoundBase_M_ButterCream","RoundBase_M_ButterCream","RoundBase_M_ButterCream","RoundBase_M_ButterCream"};
	//glaze
	public static string[] glazeRoundSpriteName = {"roundGlaze_0","roundGlaze_1","roundGlaze_2","roundGlaze_3"};
	//glaze cooked
	public static string[] glazeRoundCookedSpriteName = {"RoundCookedGlaze_0","RoundCookedGlaze_1","RoundCookedGlaze_2","RoundCookedGlaze_3"};
	/// <summary>
	/// Parallel by index to glazeRoundSpriteName.
	/// </summary>
	public static string[] mGlazeRoundSpriteName = {"roundGlaze_M_0","roundGlaze_M_1","roundGlaze_M_2","roundGlaze_M_3"};
	public static string[] mGlazeRoundCookedSpriteName = {"RoundCookedGlaze_M_0","RoundCookedGlaze_M_1","RoundCookedGlaze_M_2","RoundCookedGlaze_M_3"};
	//FRUITS
	//glaze-strawberrt
	public static string[] strawberryRoundSpriteName = {"roundRaspberry0","roundRaspberry1","roundRaspberry2","roundRaspberry3"};
	//l-sticky square + round
	public static string lButterCreamSquareSpriteName = "SquareBase_L_ButterCream_3";
	/// <summary>
	/// Ends in "_3", a fixed name with no index choice.
	/// </summary>
	public static string lButterCreamRoundSpriteName = "RoundBase_L_ButterCream_3";
	//BURNT
	public static string squareCakeBurntSpriteName = "Square_BurntCake";
	/// <summary>
	/// One burnt sprite per shape, with no per-index variant.
	/// </summary>
	public static string roundCakeBurntSpriteName = "Round_BurntCake";
	//choped position of cake
	public static int selectedSlab = -1;
	/// <summary>
	/// Three entries, so valid indexes are 0 to 2, and index 0 adds nothing.
	/// </summary>
	public static float[] increaseWaitingTime = {0, 10, 15};
	/// <summary>
	/// Starts false and, being static, keeps its last value until code resets it.
	/// </summary>
	public static bool isPizzaWithOliveServedToCustomer = false;
}
