/*
 * Holds the state of one BakeryKitchenManager component. The public fields are set in the Unity
 * inspector and supply scene objects, many sprite arrays, a normal colour, a set of burnt tint
 * colours and a delivery rotation. The private fields below keep values across frames. Because the
 * class is partial, these private fields can be reached from each part of BakeryKitchenManager,
 * but from no other type.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of BakeryKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class BakeryKitchenManager : MonoBehaviour
{
	/// <summary>
	/// This field is static, so every BakeryKitchenManager shares one value. Unity does not
	/// serialize it, so it stays null until code assigns it.
	/// </summary>
	public static BakeryKitchenManager instance;

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	public float[] deliveryItemOrignalScale;
	public float platesOrignalScale;
	public Transform[] pizzaOven;
	public float scaleOffset;
	/// <summary>
	/// If this Color is never set in the inspector, it keeps the C# default of fully transparent
	/// black, (0,0,0,0).
	/// </summary>
	public Color normalColor;
	public GameObject dustbin;
	public float scaleOnDrag;
	public GameObject[] appetizerPlates;
	public GameObject refillSpecialItem2;
	public GameObject resultScreen;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject[] waffleForCheckMission;
	public Sprite[] cherrySprite;
	public InputType inputType;
	public Sprite[] pineappleSprite;
	public Transform targetPosForCollectable;
	public GameObject[] butterCream;
	public SpriteRenderer donutTray;
	public Sprite[] kiwiSprite;
	public float maxScaledSizeOfDeliveryItem;
	public Sprite[] roundCakeBaseCookedSprite;
	public Sprite[] roundKiwiSprite;
	public Sprite[] squareCakeBaseCookedSprite;
	public GameObject[] appetizerRaw;
	/// <summary>
	/// Each burnt tint is a separate inspector colour. As with normalColor, any tint left unset is
	/// transparent black.
	/// </summary>
	public Color burntColorBase;
	public Color burntColorButterCream;
	public Color burntColorCherry;
	public Color burntColorGems;
	public Color burntColorGlaze;
	public Color burntColorOrange;
	public Color burntColorRaspberry;
	public Sprite[] butterCreamRoundSprite;
	public Sprite[] butterCreamSquareSprite;
	public GameObject[] cherry;
	public Sprite[] donutDeliverySprite;
	public GameObject[] glaze;
	public Sprite[] glazeRoundSprite;
	public Sprite[] glazeSquareSprite;
	public GameObject[] hotChocolateForCheckMission;
	public GameObject[] kiwi;
	public Sprite[] mButterCreamRoundSprite;
	public Sprite[] mButterCreamSquareSprite;
	public Sprite[] mGlazeRoundCookedSprite;
	public Sprite[] mGlazeSquareCookedSprite;
	public Sprite[] mRoundCakeBaseCookedSprite;
	public Sprite[] mSquareCakeBaseCookedSprite;
	public float offsetY;
	public GameObject[] ovenGreenLight;
	public GameObject[] ovenRedLight;
	/// <summary>
	/// This array is public and serialized, so its length is the array size set in the inspector.
	/// Each flag starts at the value saved in the scene, which is not necessarily false.
	/// </summary>
	public bool[] isCakeBaking;
	public ParticleSystem[] pastaReadyParticleObject;
	public GameObject[] pineapple;
	public GameObject[] plateParticleObject;
	public Sprite[] roundCakeBaseSprite;
	public Sprite[] roundPineappleSprite;
	public Sprite[] squareCakeBaseSprite;
	public GameObject[] strawberry;
	public Sprite[] strawberryRoundSprite;
	public Sprite[] strawberrySquareSprite;
	/// <summary>
	/// If this is left unset in the inspector, it holds the zero quaternion (0,0,0,0), not
	/// Quaternion.identity.
	/// </summary>
	public Quaternion deliveryRotationForPizza;
	public Sprite donutShadowSprite;
	public Sprite[] glazeRoundCookedSprite;
	public Sprite[] glazeSquareCookedSprite;
	public Sprite[] hotChocolateDeliverySprite;
	public Sprite[] mGlazeRoundSprite;
	public Sprite[] mGlazeSquareSprite;
	public Sprite[] mRoundCakeBaseSprite;
	public Sprite[] mSquareCakeBaseSprite;
	public GameObject[] roundCakeBase;
	public Sprite roundCakeBurntSprite;
	public GameObject[] squareCakeBase;
	public Sprite squareCakeBurntSprite;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool canMatchWithCustomers;
	RaycastHit hit1;
	bool moved;
	bool doScale;
	ScaledDeliveryItems scaledObj;
	Vector3 mousePositionPressed;
	Transform scaledPlatformPlate;
	Transform customerScaledObj;
	bool matched;
	bool wrongDelivery;
	bool shouldMove;
	bool shouldEnable;
	bool checkWithPlate;
	bool shouldPlaySFX;
	int coinIndex;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	/// <summary>
	/// This is a Vector2, unlike the Vector3 mouse positions above it. Reading it as a Vector3
	/// gives a z of 0.
	/// </summary>
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	bool isObjScaled;
}
