using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of WaffleKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class WaffleKitchenManager : MonoBehaviour
{
	public static WaffleKitchenManager instance;
	public static int selectedSlab = -1;
	// Patience given back to a customer who still waits for items, by the number of items left.
	public static float[] increaseWaitingTime = { 0f, 10, 15 };

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	// The slab the waffle stack (waffle, ice cream, syrup) is built on; it carries a ProductManager
	// and one child per layer, each with IngredientDetails.
	public GameObject WaffleSlab;
	public float[] deliveryItemOrignalScale;
	public GameObject[] storageContainerTop;
	public float scaleOffset;
	public float platesOrignalScale;
	public GameObject dustbin;
	public float scaleOnDrag;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject[] StorageItems;
	public float maxScaledSizeOfDeliveryItem;
	public GameObject refillSpecialItem;
	public float storageContainerTopYPos;
	public GameObject resultScreen;
	public GameObject[] chocolateMilkShake;
	public GameObject[] vanilaMilkShake;
	public GameObject[] banana;
	public GameObject[] blackberry;
	public GameObject[] blueberrySyrup;
	public GameObject[] chocolateSyrup;
	public InputType inputType;
	public GameObject[] mappleSyrup;
	public GameObject[] storageContainerBase;
	public GameObject[] strawberry;
	public GameObject[] strawberrySyrup;
	public Transform targetPosForCollectable;
	public GameObject[] blueberrySyrupPickerOn_Syrup;
	public Sprite[] blueberrySyrupSpriteOnIcecream;
	public Sprite[] blueberrySyrupSpriteOnWaffle;
	public Sprite[] chocolateSyrupSpriteOnWaffle;
	public Sprite[] chocolateSyrupSpriteOniceceam;
	public Sprite[] cupCakeDeliverySprite;
	public Sprite[] icecreamSprite;
	public GameObject[] mappleSyrupPickerOn_Syrup;
	public Sprite[] mappleSyrupSpriteOnIcecream;
	public Sprite[] mappleSyrupSpriteOnWaffle;
	public GameObject[] strawberrySyrupPickerOn_Syrup;
	public Sprite[] strawberrySyrupSpriteOnIcecream;
	public Sprite[] strawberrySyrupSpriteOnWaffle;
	public GameObject[] StorageCookedingridients;
	public GameObject[] StorageLock;
	public GameObject[] chocolateSyrupPickerOn_Syrup;
	public IngredientChunk[] cholateMilkShakeChunk;
	public float offsetY;
	public Sprite[] storageBaseSprite;
	public Sprite[] storageTopSprite;
	public IngredientChunk[] vanilaMilkShakeChunk;
	public Sprite[] bananaOverPlateSprite;
	public Sprite[] blackberryOverPlateSprite;
	public GameObject[] icecreamPickerOn_icecream;
	public Sprite[] redVelvetChocolateDeliverySprite;
	public float storageContainerTopYTargetPos;
	public Sprite[] strawberryOverPlateSprite;
	public Sprite wafflecupcakeShadow;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool shouldMove;
	RaycastHit hit1;
	bool moved;
	Vector3 mousePositionPressed;
	bool canMatchWithCustomers;
	bool doScale;
	ScaledDeliveryItems scaledObj;
	Transform customerScaledObj;
	bool wrongDelivery;
	bool matched;
	bool checkWithPlate;
	int coinIndex;
	GameObject storageIngridient;
	bool playPlatePutDownSound;
	Transform scaledPlatformPlate;
	bool shouldPlaySFX;
	int Index;
	bool isRefillButtonPressed;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	int previousPlateID = -1;
	float coinPickStartTime;
	Vector3 destinationPos;
	GameObject previousSelectedObject;
	bool startWafflemaker;
}
