/*
 * Declares the state shared by the other pieces of BubbleTeaKitchenManager and does no work of its
 * own. It holds three kinds of fields: statics that outlive any one instance, inspector-set
 * objects, sprites, chunks and scales, and per-run fields for dragging, delivery and the boba
 * steamer. All code of the partial class reads and writes these fields in place.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of BubbleTeaKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class BubbleTeaKitchenManager : MonoBehaviour
{
	public static BubbleTeaKitchenManager instance;
	/// <summary>
	/// Static, with three entries: 0, 10 and 15. Because it is static, every instance shares it and
	/// any change stays across scene loads until the app restarts.
	/// </summary>
	public static float[] increaseWaitingTime = { 0f, 10f, 15f };
	/// <summary>
	/// Static and starting at -1, which is no valid array index, so indexing an array with it while
	/// it is -1 throws. Like other statics, it keeps its value across scene reloads.
	/// </summary>
	public static int selectedSlab = -1;

	// Set in the inspector.
	public float[] deliveryItemOrignalScale;
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] glass;
	public float platesOrignalScale;
	public float scaleOffset;
	public float scaleOnDrag;
	public float maxScaledSizeOfDeliveryItem;
	public float targetBobaSteamer;
	public GameObject dustbin;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject refillSpecialItem;
	public GameObject resultScreen;
	public IngredientChunk[] baloonChunk;
	public IngredientChunk[] cupChunk;
	public IngredientChunk[] lolipopChunk;
	public int merchandiseTipAmount;
	public IngredientChunk[] popcornChunk;
	public GameObject whipperedcreamSpoonOnIcecream;
	public GameObject[] glassShadow;
	public InputType inputType;
	public Transform targetPosForCollectable;
	public Sprite[] fortuneCakeDeliverySprite;
	public IngredientChunk[] fruit_GarnishChunk;
	public float offsetY;
	public IngredientChunk[] whippedCreameChunk;
	public Sprite[] blueberry_BlackberryTeaSprite;
	public Sprite[] bobaWithTeaSprite;
	public Sprite[] coconut_VanilaSpriteTeaSprite;
	public Sprite[] fruitgarnishWithTeaSprite;
	public Sprite[] glassEmptySprite;
	public Sprite[] glassfilledSprite;
	public Sprite[] lime_MatchaSpriteTeaSprite;
	public Sprite[] mango_PassionFruitSpriteTeaSprite;
	public Sprite[] strawberry_RaspberrySpriteTeaSprite;
	public Sprite[] taro_LavenderSpriteTeaSprite;
	public Sprite[] whippedCreamWithTeaSprite;

	// Kept while running.
	GameObject selectedObject;
	/// <summary>
	/// Unassigned fields here start at their language defaults (null, false, 0 or zero vectors)
	/// until other code sets them.
	/// </summary>
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool doScale;
	GameObject ingredientobject;
	bool canMatchWithCustomers;
	bool moved;
	RaycastHit hit1;
	Vector3 mousePositionPressed;
	ScaledDeliveryItems scaledObj;
	bool shouldMove;
	float bobaSteamerTimer;
	bool matched;
	bool wrongDelivery;
	Transform customerScaledObj;
	Transform scaledPlatformPlate;
	float bobatimerForLight;
	bool checkWithPlate;
	int coinIndex;
	bool shouldPlaySFX;
	int bobaTimerCounter;
	bool isRefillButtonPressed;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	Vector3 destinationPos;
	bool istapOnBobaSteamer;
	float coinPickStartTime;
	int Index;
}
