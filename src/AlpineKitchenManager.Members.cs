/*
 * Holds the state of one AlpineKitchenManager component. The public fields carry the sprites,
 * scene objects, scale numbers and the tip amount that are set in the Unity inspector. The private
 * fields below them keep values from one frame or call to the next. Because the class is partial,
 * every private field here can be reached from each other part of AlpineKitchenManager, but from
 * no other type.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of AlpineKitchenManager: what the inspector sets and what is kept
/// while running. Declarations only; the sprite names, timers and waiting-time bonuses are in
/// AlpineKitchenManager.SpriteNames.cs.
/// </summary>
public partial class AlpineKitchenManager : MonoBehaviour
{
	/// <summary>
	/// This field is static, so every AlpineKitchenManager shares one value. Unity does not
	/// serialize static fields, so the inspector cannot set it, and it stays null until code
	/// assigns it.
	/// </summary>
	public static AlpineKitchenManager instance;

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	/// <summary>
	/// The length and the values come from the inspector. Each entry is a plain float, so an entry
	/// that was never set there reads 0.
	/// </summary>
	public float[] deliveryItemOrignalScale;
	public Transform[] slab;
	public float platesOrignalScale;
	public float scaleOffset;
	public GameObject dustbin;
	public Animator scoreDeductionAnimator;
	public Text scoreDeduction;
	public Transform[] fryingPan;
	public float scaleOnDrag;
	public float maxScaledSizeOfDeliveryItem;
	public GameObject refillSpecialItem;
	public GameObject[] chocolateFondueChunk;
	public Transform[] rostiPan;
	public GameObject[] appetizerPlates;
	public GameObject resultScreen;
	public IngredientChunk[] curryChunk;
	public IngredientChunk[] ketchupChunk;
	public IngredientChunk[] mustardChunk;
	public GameObject[] schorleChunk;
	public InputType inputType;
	public GameObject[] sausageRaw;
	public Transform targetPosForCollectable;
	public Sprite[] blackForestDeliverySprite;
	public PizzaCheeseChunk[] cheeseChunk;
	public GameObject greenLightForBratwusrtPan;
	public GameObject greenLightForRostiPan;
	/// <summary>
	/// This is a plain int that is tuned in the inspector. If it is left unset there, it is 0.
	/// </summary>
	public int merchandiseTipAmount;
	public float offsetY;
	public IngredientChunk[] pretzelBunChunk;
	public Sprite[] pretzelBunTopDeliverySprite;
	public GameObject redLightForBratwusrtPan;
	public GameObject redLightForRostiPan;
	public IngredientChunk[] sauerkrautChunk;
	public Sprite[] chocolateFondueDeliverySprite;
	public Sprite[] currySauceDeliverySprite;
	public Sprite[] currySauceOnTraySprite;
	public GameObject currysauceShadow;
	public PizzaProductSpriteCombination[] fryingPanRostiCombination;
	public PizzaProductSpriteCombination[] fryingPanSausageCombination;
	public Sprite[] ketchupDeliverySprite;
	public Sprite[] ketchupOnTraySprite;
	public GameObject ketchupShadow;
	public Sprite[] mustardSauceDeliverySprite;
	public Sprite[] mustardSauceOnTraySprite;
	public GameObject mustardsauceShadow;
	public Sprite[] plateSprites;
	public Sprite potatoSkinsPlateSprite;
	public Sprite[] pretzelBunBottomDeliverySprite;
	public Sprite[] rostiDeliverySprite;
	public Sprite[] sauerkrautDeliverySprite;
	public Sprite[] sausageRawSprite;
	public Sprite[] sausageSprite;
	public Sprite[] susageDeliverySprite;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool doScale;
	/// <summary>
	/// RaycastHit is a struct, so this field holds a copy of the last hit written into it. It keeps
	/// that copy until another assignment or out-argument overwrites it.
	/// </summary>
	RaycastHit hit1;
	Vector3 mousePositionPressed;
	bool moved;
	bool canMatchWithCustomers;
	bool shouldMove;
	ScaledDeliveryItems scaledObj;
	Vector3 itemPos;
	Transform scaledPlatformPlate;
	bool wrongDelivery;
	Transform customerScaledObj;
	bool matched;
	bool checkWithPlate;
	int currentServePotSIn5Seconds;
	bool shouldPlaySFX;
	int coinIndex;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	/// <summary>
	/// This is a Vector2. Assigning a Vector3 to it drops z, and reading it back as a Vector3 gives
	/// a z of 0.
	/// </summary>
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	bool isObjScaled;
}
