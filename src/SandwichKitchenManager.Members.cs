/*
 * Declares the sandwich kitchen's state for the other parts of the partial class
 * SandwichKitchenManager to share. Most of the run-time fields have the same names as the ramen
 * kitchen's drag and delivery fields, and a coin index, a pick start time and a grill counter are
 * added. The static members, unlike instance fields, are shared by every SandwichKitchenManager
 * object and outlive any one of them across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of SandwichKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class SandwichKitchenManager : MonoBehaviour
{
	public static SandwichKitchenManager instance;
	/// <summary>
	/// Three entries, the first 0, so index 0 adds no time; being a static array, a change to an
	/// entry is seen by every kitchen object.
	/// </summary>
	public static float[] increaseWaitingTime = { 0f, 10f, 15f };
	/// <summary>
	/// Starts at -1, which is not a valid index into slab, so it must be set to a slab index before
	/// it is used as one.
	/// </summary>
	public static int selectedSlab = -1;

	// Cities the location quests name (CustomQuestManager.specificQuestLocation holds city ids);
	// this kitchen is city 4.
	enum eQuestLoc
	{
		SANDWICHSTREET = 4
	}

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	public float[] deliveryItemOrignalScale;
	public Transform[] slab;
	public float scaleOffset;
	/// <summary>
	/// No initializer, unlike the ramen kitchen's plate scale of 1, so this, platesOrignalScale1
	/// and deleiverItemOrginalScaleBottol are 0 unless the inspector sets them.
	/// </summary>
	public float platesOrignalScale;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public float scaleOnDrag;
	public GameObject dustbin;
	public GameObject[] appetizerPlates;
	public float platesOrignalScale1;
	public GameObject refillSpecialItem;
	public float maxScaledSizeOfDeliveryItem;
	public GameObject resultScreen;
	public GameObject[] avocado;
	public GameObject[] cheese;
	public Transform[] fryingPan;
	public InputType inputType;
	public Transform targetPosForCollectable;
	public GameObject[] tomato;
	public SpriteRenderer cookiesTray;
	public float deleiverItemOrginalScaleBottol;
	public float[] sandwich_Item_OffsetForY;
	public GameObject[] appetizerRaw;
	public Sprite[] avocadoSprites;
	public Sprite basePlateSprite;
	public Sprite[] breadSprites;
	public Sprite[] cheeseSprites;
	public Sprite[] cookiesDeliverySprite;
	public Sprite[] downBreadSprites;
	public GameObject[] ham;
	public Sprite[] hamSprites;
	public GameObject[] lettuce;
	public Sprite[] lettuceSprites;
	public float offsetY;
	public GameObject[] onion;
	public Sprite[] onionSprites;
	public float sandwich_Item_CountOffSet;
	public Sprite[] tomatoSprites;
	public GameObject basePlateObj;
	public Sprite[] colaDeliverySprite;
	public ItemPosition itemPosition;
	public float[] sandwich_Item_OffsetForX;
	public GameObject soupPot;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool moved;
	RaycastHit hit1;
	Vector3 mousePositionPressed;
	bool canMatchWithCustomers;
	bool doScale;
	/// <summary>
	/// Refers to the ScaledDeliveryItems record of an order icon, whose originalScale is the size
	/// the icon goes back to after the highlight.
	/// </summary>
	ScaledDeliveryItems scaledObj;
	Transform scaledPlatformPlate;
	Transform customerScaledObj;
	bool matched;
	bool wrongDelivery;
	bool shouldMove;
	bool checkWithPlate;
	Vector2 destinationPos;
	bool shouldPlaySFX;
	int coinIndex;
	int counterForEmptyGrill;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	float coinPickStartTime;
	bool isRefillButtonPressed;
	bool isObjScaled;
	Vector3 itemPos;
}
