/*
 * Declares the fields the pieces of TacoKitchenManager share: inspector references to the
 * appliances, ingredient pickers, customer dish renderers and plates, plus the drag and cooking
 * flags. Public fields are saved with the scene and filled there. The private flags are not saved
 * and start at false, zero or null whenever the component is created. So each load begins with
 * itemSelected null and the three start flags false.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of TacoKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class TacoKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Static, so other scripts reach the kitchen through the class rather than through a
	/// reference; it is null until assigned.
	/// </summary>
	public static TacoKitchenManager instance;

	// Set in the inspector. The scales plates and chips trays return to after a drag are their own, 1.
	public float platesOriginalScale = 1;
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	public float[] deliveryItemOrignalScale;
	public GameObject dustbin;
	public float scaleOffset;
	public float scaleOnDrag;
	public GameObject[] chips_Appatizer_Plates;
	public float trayOriginalScale = 1;
	public GameObject refillSpecialItem;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject resultScreen;
	public GameObject[] appliance_HardShellTacoMaker;
	public SpriteRenderer[] appliance_BowlTacoMaker_Open_SpriteDetails;
	public InputType inputType;
	public float maxScaledSizeOfDeliveryItem;
	public Transform targetPosForCollectable;
	public Animator autocookerAnimatorBowl;
	public Animator autocookerAnimatorHardShell;
	public SpriteRenderer flanTray;
	/// <summary>
	/// Public and saved with the scene, so its starting value comes from the inspector, and it is 0
	/// on a newly added component.
	/// </summary>
	public int globalTip;
	public GameObject ingredient_Plate_Chunk;
	public SpriteRenderer[] customer_FlanCake_SpriteDetails;
	public SpriteRenderer[] customer_Guacamole_SpriteDetails;
	public SpriteRenderer[] customer_RefriedBeans_SpriteDetails;
	public SpriteRenderer[] customer_Salsa_SpriteDetails;
	public GameObject[] ingredient_Cheese_Chunk;
	public GameObject ingredient_Guacamole_Picker;
	public GameObject ingredient_PlainTortilla_Chunk;
	public GameObject ingredient_Refriedbeans_Picker;
	public GameObject ingredient_Salsa_Picker;
	public SpriteRenderer ingredient_TacoBurnedInBowlTaco_SpriteDetails;
	public SpriteRenderer[] ingredient_TacoRawInHardShellTaco_SpriteDetails;
	public float offsetY;
	public SpriteRenderer[] tabletop_PlateChunk_SpriteDetails;
	public GameObject[] appliance_BowlTacoMaker;
	public SpriteRenderer[] appliance_BowlTacoMaker_Close_SpriteDetails;
	public GameObject[] appliance_ChipsMaker;
	public SpriteRenderer[] appliance_HardShellTacoMaker_FrontLayer_SpriteDetails;
	public SpriteRenderer[] appliance_HardShellTacoMaker_SpriteDetails;
	public GameObject[] appliance_MexicanaRiceMaker;
	public SpriteRenderer bowlTacoBurnedPickerImg;
	public SpriteRenderer[] customer_Cheese_SpriteDetails;
	public SpriteRenderer[] customer_MexicanRice_SpriteDetails;
	public SpriteRenderer[] ingredient_BowlTaco_SpriteDetails;
	public SpriteRenderer[] ingredient_Chips_SpriteDetails;
	public SpriteRenderer[] ingredient_HardShellTaco_SpriteDetails;
	public SpriteRenderer ingredient_TacoBurnedInHardShellTaco_SpriteDetails;
	public SpriteRenderer[] ingredient_TacoCookedInBowlTaco_SpriteDetails;
	public SpriteRenderer[] ingredient_TacoCookedInHardShellTaco_SpriteDetails;
	public SpriteRenderer[] ingredient_TacoRawInBowlTaco_SpriteDetails;
	public SpriteRenderer[] product_FlanCaramel_SpriteDetails;
	public GameObject[] slabLock;
	public SpriteRenderer[] tabletop_Plate_SpriteDetails;
	public SpriteRenderer[] tortillaPicker;

	// Kept while running.
	GameObject selectedObject;
	/// <summary>
	/// NonSerialized keeps this public field out of the scene data and the inspector: other scripts
	/// can read or set it, and it starts null on each load.
	/// </summary>
	[System.NonSerialized]
	public GameObject itemSelected;
	float scaleX;
	float scaleY;
	/// <summary>
	/// A struct, so this field always holds a value; until a raycast fills it, its collider is
	/// null.
	/// </summary>
	RaycastHit hit1;
	bool isItemSelected;
	Transform scaledPlatformPlate;
	bool doScale;
	Vector3 mousePositionPressed;
	bool moved;
	bool canMatchWithCustomers;
	ScaledDeliveryItems scaledObj;
	bool shouldMove;
	Transform customerScaledObj;
	bool matched;
	bool wrongDelivery;
	Vector3 itemPos;
	bool checkWithPlate;
	bool shouldPlaySFX;
	bool dontCheckForAppetizer;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	int coinIndex;
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	bool shouldBreakLoop;
	bool isObjScaled;
	/// <summary>
	/// These three flags start false and stay false until another piece of the class sets them.
	/// </summary>
	bool startChipsMaker;
	bool startEmpanadaOven;
	bool startMexicanRiceCooker;
}
