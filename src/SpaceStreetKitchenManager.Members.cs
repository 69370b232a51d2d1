/*
 * Holds the Space Street kitchen's inspector references and its per-drag state as one partial
 * class, so every piece of SpaceStreetKitchenManager reads and writes the same fields. Public
 * fields are saved with the scene and set there. The private ones are not saved, and they start at
 * false, zero or null each time the component is created.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of SpaceStreetKitchenManager: what the inspector sets and what is
/// kept while running. Declarations only.
/// </summary>
public partial class SpaceStreetKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Static, so other scripts reach the kitchen through the class rather than through a
	/// reference; it is null until assigned.
	/// </summary>
	public static SpaceStreetKitchenManager instance;

	// Set in the inspector. A scale the plates return to after a drag is their own, 1.
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	/// <summary>
	/// The initializer only seeds a newly added component; the value saved in the scene replaces
	/// it.
	/// </summary>
	public float platesOrignalScale = 1;
	public float[] deliveryItemOrignalScale;
	public Transform[] fryingPan;
	public float scaleOffset;
	public GameObject dustbin;
	public float scaleOnDrag;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject[] appetizerPlates;
	public float maxScaledSizeOfDeliveryItem;
	public GameObject refillSpecialItem;
	public GameObject resultScreen;
	public InputType inputType;
	public GameObject[] ranceSauce;
	public GameObject[] spaceSalad;
	public Transform targetPosForCollectable;
	public GameObject[] whiteRiceWithChopstick;
	public PizzaProductSpriteCombination[] fryingPanAstroBurritoCombination;
	public PizzaProductSpriteCombination[] fryingPanGrilledSpaceCrabCombination;
	public PizzaProductSpriteCombination[] fryingPanStarSteakCombination;
	public SpriteRenderer tessaractChurrosTray;
	public GameObject[] appetizerRaw;
	public GameObject[] cornForCheckMission;
	public float offsetY;
	public Sprite[] tessaractChurrosDeliverySprite;
	public Sprite[] GrilledSpaceCrabSprites;
	public Sprite[] astroBurritoSprites;
	public Sprite churrosShadowSprites;
	public SpriteRenderer foodWarmerSpriteRendrer;
	public Sprite[] foodWarmerSprites;
	public Sprite[] neutronZingDeliverySprite;
	public Sprite[] plate_L;
	public Sprite[] plate_M;
	public Sprite[] plate_R;
	public Sprite[] ranceSauceSprites;
	public Sprite[] spaceSaladSprites;
	public Sprite[] starSteakSprites;
	public GameObject stewPot;
	public Transform[] storage;
	public Sprite[] whiteRiceWithChopStickSprites;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool doScale;
	bool isItemSelected;
	Vector3 itemPos;
	/// <summary>
	/// RaycastHit is a struct, so this field always holds a value; until a raycast fills it, its
	/// collider is null.
	/// </summary>
	RaycastHit hit1;
	/// <summary>
	/// These Vector3 positions start at zero, so one read before the first press gives the world
	/// origin.
	/// </summary>
	Vector3 mousePositionPressed;
	bool canMatchWithCustomers;
	bool moved;
	Transform scaledPlatformPlate;
	bool shouldMove;
	ScaledDeliveryItems scaledObj;
	bool wrongDelivery;
	Transform customerScaledObj;
	bool matched;
	bool checkWithPlate;
	bool shouldPlaySFX;
	float _NoOfStarStreakTime;
	int coinIndex;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	bool isObjScaled;
}
