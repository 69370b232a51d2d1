/*
 * Declares the fields the pieces of TapasKitchenManager share: two statics, inspector references
 * to the fryer, the four fresca BeverageManagers, the pans and sauces with their sprite arrays,
 * and the flags kept during a drag. Public fields are saved with the scene. Private ones are not,
 * and they start at false, zero or null each time the component is created.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of TapasKitchenManager: what the inspector sets and what is kept
/// while running. Declarations only.
/// </summary>
public partial class TapasKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Static, so other scripts reach the kitchen through the class rather than through a
	/// reference; it is null until assigned.
	/// </summary>
	public static TapasKitchenManager instance;

	/// <summary>
	/// Loading a scene does not reset static fields: the -1 is set once, when the class is first
	/// used, and any later value lasts for the rest of the run.
	/// </summary>
	public static int selectedSlab = -1;
	/// <summary>
	/// Three entries, indexes 0 to 2. The array is static and shared, so changing an element
	/// changes it for every reader for the rest of the run; being static, it is not shown in the
	/// inspector.
	/// </summary>
	public static float[] increaseWaitingTime = { 0, 10, 15 };

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	/// <summary>
	/// No initializer, so a newly added component starts at 0 until a value is set in the
	/// inspector.
	/// </summary>
	public float platesOrignalScale;
	public float[] deliveryItemOrignalScale;
	public float scaleOffset;
	public Transform[] fryingPan;
	public GameObject[] appetizerPlates;
	public float scaleOnDrag;
	public GameObject dustbin;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject refillSpecialItem;
	public BeverageManager cucumberFrescaManager;
	public BeverageManager pineappleFrescaManager;
	public BeverageManager tamarindFrescaManager;
	public BeverageManager watermelonFrescaManager;
	public GameObject resultScreen;
	public GameObject[] bechamelSauce;
	public GameObject[] chilliAioli;
	public InputType inputType;
	public GameObject[] lemonSlice;
	public GameObject[] marinatedOlive;
	public float maxScaledSizeOfDeliveryItem;
	public Transform targetPosForCollectable;
	public GameObject[] appetizerRaw;
	public Sprite[] bechamelSauceSprites;
	public CroquetteFyerManager croquetteFyerManager;
	public float offsetY;
	public Sprite[] tresLechesCakeDeliverySprite;
	public SpriteRenderer tresLechesCakeTray;
	public Sprite[] WatermelonFreskaDispenserSprite;
	public Sprite[] calamariSprites;
	public Sprite[] chilliAioliSprites;
	public Sprite[] chorizoSprites;
	public GameObject croquetteAutoFryer;
	public GameObject croquetteFryer;
	public Sprite[] croquetteSprites;
	public Sprite[] cucumberFreskaDispenserSprite;
	public SpriteRenderer foodWarmerSpriteRendrer;
	public Sprite[] foodWarmerSprites;
	public PizzaProductSpriteCombination[] fryingPanCalamariCombination;
	public PizzaProductSpriteCombination[] fryingPanChickenChorizoCombination;
	public PizzaProductSpriteCombination[] fryingPanPadronPepperCombination;
	public PizzaProductSpriteCombination[] fryingPanPatatasBravasCombination;
	public Sprite[] lemonSliceSprites;
	public Sprite[] marinatedOliveSprites;
	public Sprite[] padronPepperSprites;
	public Sprite[] patatasBravasSprites;
	public Sprite[] pineappleFreskaDispenserSprite;
	public Sprite[] plateSprites;
	public Sprite[] plateSpritesLeft;
	public Transform[] storage;
	public Sprite[] tamarindFreskaDispenserSprite;

	// Kept while running.
	[System.NonSerialized] public int clipLength;
	[System.NonSerialized] public bool startcroquetteFyer;
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool doScale;
	Vector3 mousePositionPressed;
	RaycastHit hit1;
	Vector3 itemPos;
	bool shouldMove;
	bool moved;
	Transform scaledPlatformPlate;
	bool canMatchWithCustomers;
	ScaledDeliveryItems scaledObj;
	bool wrongDelivery;
	Transform customerScaledObj;
	bool matched;
	bool checkWithPlate;
	bool shouldPlaySFX;
	int coinIndex;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	bool isObjScaled;
}
