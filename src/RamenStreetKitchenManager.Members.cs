/*
 * Gathers the ramen kitchen's state in one partial class declaration, so every other part of
 * RamenStreetKitchenManager reads and writes these same fields on the same component. Public
 * fields take their values per scene from the inspector. The private ones keep values from one
 * method call to the next, which locals could not do, and start at their type defaults: false, 0,
 * null or a zero vector.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of RamenStreetKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class RamenStreetKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Static, so every script reaches the same single reference through the class name; it is null
	/// until a component is stored in it.
	/// </summary>
	public static RamenStreetKitchenManager instance;

	// Set in the inspector. The scales plates, trays and gyoza plates return to after a drag are their own, 1.
	public float[] deliveryItemOrignalScale;
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	public Transform[] tray;
	public float platesOriginalScale = 1;
	/// <summary>
	/// No initializer: unlike the three base scales of 1, this and maxScaledSizeOfDeliveryItem stay
	/// 0 unless the inspector sets them.
	/// </summary>
	public float scaleOnDrag;
	public float trayOriginalScale = 1;
	public float scaleOffset;
	public Transform[] gyozaPlate;
	public GameObject dustbin;
	public Transform[] fryingPan;
	public int globalTip;
	public float maxScaledSizeOfDeliveryItem;
	public Transform[] takoyakiPlate;
	public float gyozaOriginalScale = 1;
	public GameObject refillSpecialItem;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject resultScreen;
	public Sprite[] TraySprite;
	public Sprite[] TraySpriteRight;
	public GameObject[] chocolateSticksPicker;
	public GameObject[] japaneseFanPicker;
	public GameObject[] kawaiiPlushiesPicker;
	public GameObject[] kitsuneMaskPicker;
	public GameObject GyozaAutoCookerFryParticle;
	public GameObject[] gyozaPan;
	public InputType inputType;
	public TakoyakiManager takoyakiManager;
	public GameObject[] takoyakiPan;
	public Sprite[] kombuchaTeaDeliverySprite;
	public SpriteRenderer mochiTray;
	public Sprite[] ramenPotSprites;
	public Transform targetPosForCollectable;
	public IngredientChunk[] boiledEggChunk;
	public GameObject[] boiledEggPicker;
	public Sprite[] boiledEggSpritesOnRamen;
	public Sprite[] brothPotStackSprites;
	public IngredientChunk[] chocolateSticksChunk;
	public IngredientChunk[] eggRollsChunk;
	public GameObject[] eggRollsPicker;
	public Sprite[] eggRollsSprites;
	public GyozaManager gyozaManager;
	public Sprite[] gyozaSprites;
	public IngredientChunk[] japaneseFanChunk;
	public IngredientChunk[] katsuChunk;
	public GameObject[] katsuPicker;
	public Sprite[] katsuSpritesOnRamen;
	public Sprite[] katsuSpritesOnTray;
	public IngredientChunk[] kawaiiPlushiesChunk;
	public IngredientChunk[] kitsuneMaskChunk;
	public Sprite[] noodlesSpritesCooked;
	public IngredientChunk[] noriChunk;
	public GameObject[] noriPicker;
	public Sprite[] noriSpritesForRamen;
	public Sprite[] noriSpritesFortakoyaki;
	public IngredientChunk[] onigiriChunk;
	public GameObject[] onigiriPicker;
	public Sprite[] onigiriSprites;
	public IngredientChunk[] platesChunk;
	public IngredientChunk[] ramenChunk;
	public IngredientChunk[] soySauceChunk;
	public GameObject[] soySaucePicker;
	public Sprite[] soySauceSprites;
	public Sprite[] TakoyakiPlateSprite;
	public GameObject[] fryingPanLock;
	public GameObject gyozaAutoOven;
	public GameObject gyozaOven;
	public Sprite[] kombuchaTeaDispenserSprite;
	public GameObject mainPlate;
	public Sprite[] noodlesSpritesRaw;
	public Sprite[] ramenBowlSoupSprites;
	public GameObject[] slabLock;
	public GameObject takoyakiFryer;
	public GameObject[] takoyakiMakerObject;
	public Sprite[] takoyakiSprites;
	public GameObject[] trayLock;
	public GameObject BrothPotSprite;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	/// <summary>
	/// RaycastHit is a struct, so this field holds its own copy of the hit data, not a link that
	/// later casts would change.
	/// </summary>
	RaycastHit hit1;
	bool doScale;
	Transform scaledPlatformPlate;
	bool moved;
	Vector3 mousePositionPressed;
	bool canMatchWithCustomers;
	/// <summary>
	/// Points at the ScaledDeliveryItems record of a highlighted order icon, whose originalScale is
	/// the size the icon goes back to and whose isScaleCustomer tells whether it is scaled now.
	/// </summary>
	ScaledDeliveryItems scaledObj;
	bool wrongDelivery;
	bool matched;
	Transform customerScaledObj;
	bool shouldMove;
	Vector3 itemPos;
	bool checkWithPlate;
	bool shouldPlaySFX;
	/// <summary>
	/// The only run-time field here that is public, so scripts outside this class can set it; it
	/// starts false.
	/// </summary>
	public bool dontCheckForAppetizer;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	float offsetY;
	bool playPlatePutDownSound;
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	bool startTakoyakiFryer;
	bool startGyozaOven;

	// Quest locations, numbered as Global.cityID; the ramen street is city 15.
	public enum eLocation
	{
		RamenStreet = 15
	}
}
