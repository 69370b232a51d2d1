using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of BreakfastKitchenManager: what the inspector sets and what is kept
/// while running. Declarations only.
/// </summary>
public partial class BreakfastKitchenManager : MonoBehaviour
{
	public static BreakfastKitchenManager instance;

	/// <summary>
	/// Indexes MoveCustomer.customerVoices: a calm customer gets the happy line, any other the
	/// thank-you line, the entries the other kitchens play at the same point (4 and 5).
	/// </summary>
	public enum customerPattern
	{
		Happy = 4,
		ThankYou = 5
	}

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	public float platesOrignalScale;
	public float[] deliveryItemOrignalScale;
	public Transform[] fryingPan;
	public float scaleOffset;
	public float scaleOnDrag;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject dustbin;
	public GameObject[] appetizerPlates;
	public GameObject refillSpecialItem;
	public GameObject resultScreen;
	public InputType inputType;
	public Transform targetPosForCollectable;
	public PizzaProductSpriteCombination[] fryingPanBaconCombination;
	public PizzaProductSpriteCombination[] fryingPanEggCombination;
	public PizzaProductSpriteCombination[] fryingPanSausageCombination;
	public Transform[] storage;
	public GameObject[] appetizerRaw;
	public GameObject[] bakedBeans;
	public GameObject[] cornForCheckMission;
	public Sprite[] danishPastryDeliverySprite;
	public SpriteRenderer danishPastryTray;
	public PizzaMainDishDeliverySprite[] mainDishDeliverySprite;
	public float offsetY;
	public GameObject[] smoothiesForCheckMission;
	public Vector3[] storageItemScale;
	public Vector3[] storageItemTargetScale;
	public GameObject[] toast;
	public GameObject[] tomatoesFry;
	public Sprite[] baconSprites;
	public Sprite[] bakedBeansSprites;
	public Sprite[] breakfastEggSprites;
	public SpriteRenderer foodWarmerSpriteRendrer;
	public Sprite[] foodWarmerSprites;
	public Sprite[] friedTomatoeskSprites;
	public Sprite[] orangeJuiceDeliverySprite;
	public Sprite[] sausageSprites;
	public GameObject stewPot;
	public Sprite storageEggSprites;
	public Sprite[] toastSprites;
	public float maxScaledSizeOfDeliveryItem;

	// Kept while running.
	Dictionary<string, int> productIDsDictionary = new Dictionary<string, int>();
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool doScale;
	Vector3 itemPos;
	Vector3 mousePositionPressed;
	bool canMatchWithCustomers;
	RaycastHit hit1;
	bool shouldMove;
	Transform scaledPlatformPlate;
	bool moved;
	ScaledDeliveryItems scaledObj;
	Transform customerScaledObj;
	bool matched;
	bool wrongDelivery;
	bool checkWithPlate;
	int coinIndex;
	bool shouldPlaySFX;
	bool isRefillButtonPressed;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	int counterForEmptyGrill;
	Vector2 destinationPos;
}
