/*
 * Holds the state of one BBQKitchenManager component. The public fields are set in the Unity
 * inspector and supply the sprites, scene objects, scale numbers and a set of int tip amounts. The
 * fields below them keep values across frames. Two of those running flags are public, so other
 * types can read and set them, while the rest stay private to the parts of this partial class.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of BBQKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class BBQKitchenManager : MonoBehaviour
{
	/// <summary>
	/// This field is static, so every BBQKitchenManager shares one value. Unity does not serialize
	/// it, so it stays null until code assigns it.
	/// </summary>
	public static BBQKitchenManager instance;

	// Set in the inspector.
	public float[] deliveryItemOrignalScale;
	public float platesOrignalScale;
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	public float scaleOnDrag;
	public float scaleOffset;
	public Transform[] tray;
	public GameObject dustbin;
	public Transform[] fryingPan;
	public float maxScaledSizeOfDeliveryItem;
	public Transform[] macCheesePlate;
	public GameObject refillSpecialItem;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject resultScreen;
	/// <summary>
	/// Each tip amount in this class is a plain int from the inspector. Any amount left unset there
	/// is 0.
	/// </summary>
	public int sideTrayWith_2_TipAmount;
	public int porkChopCombinationTipAmount;
	public InputType inputType;
	public int merchandiseTipAmount;
	public int sideTrayWith_3_TipAmount;
	public GameObject[] caps;
	public GameObject[] cottonCandy;
	public GameObject[] lollipop;
	public GameObject[] mugs;
	public Transform targetPosForCollectable;
	public GameObject[] bakedBeans;
	public GameObject[] bread;
	public Sprite[] breadSprites;
	public GameObject[] cornDogPlate;
	public GameObject[] grilledCorn;
	public GameObject[] grilledZuchhini;
	public GameObject[] hushPuppies;
	public Sprite[] keyLimePieDeliverySprite;
	public GameObject[] mashedPotato;
	public float offsetY;
	public int sideTrayWith_1_TipAmount;
	public int CdGzTipAmount;
	public SpriteRenderer KeyLimePieTray;
	public int McRbTipAmount;
	public Sprite[] bakedBeansSprites;
	public int cornDogTipAmount;
	public Sprite[] grilledCornSprites;
	public Sprite[] grilledZucchiniSprites;
	public Sprite[] hushPuppiesSprites;
	public int macNCheeseTipAmount;
	public Sprite[] mashedPotatoSprites;
	public int moreThanOneItemOrderdTipAmount;
	public Sprite[] plateLeftSprites;
	public Sprite[] plateSprites;
	public int porkChopTipAmount;
	public Sprite[] porkChopsSpritesCooked;
	public Sprite[] porkChopsSpritesRaw;
	public Sprite[] rootBeerDeliverySprite;
	public int rootBeerTipAmount;
	public int sideTrayWith_4_TipAmount;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	RaycastHit hit1;
	Transform scaledPlatformPlate;
	bool doScale;
	bool moved;
	Vector3 mousePositionPressed;
	bool canMatchWithCustomers;
	ScaledDeliveryItems scaledObj;
	bool wrongDelivery;
	bool matched;
	Transform customerScaledObj;
	bool shouldMove;
	Vector3 itemPos;
	bool checkWithPlate;
	bool shouldPlaySFX;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	Vector2 destinationPos;
	/// <summary>
	/// Unlike its private neighbours, this flag is public. Unity therefore serializes it, so the
	/// value saved in the scene becomes its starting value, and any other type can change it.
	/// </summary>
	public bool dontCheckForAppetizer;
	bool isRefillButtonPressed;
	bool startCornDogFryer;
	/// <summary>
	/// This flag is also public and serialized. It starts with whatever value the scene saved for
	/// it, not necessarily false.
	/// </summary>
	public bool startMacNCheeseOven;
}
