using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of KitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class KitchenManager : MonoBehaviour
{
	public static KitchenManager instance;

	// Set in the inspector.
	public float[] deliveryItemOrignalScale;
	public Transform[] slab;
	// Every release sets the plates back to this scale; a plate at scale 0 could not be reached by a tap.
	public float platesOrignalScale = 1;
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] fryingPan;
	public float scaleOffset;
	public GameObject dustbin;
	public float maxScaledSizeOfDeliveryItem;
	public float scaleOnDrag;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public ParticleSystem[] pastaReadyParticleObject;
	public GameObject refillSpecialItem2;
	public GameObject resultScreen;
	public Transform[] storage;
	public InputType inputType;
	public GameObject[] plateParticleObject;
	public Transform targetPosForCollectable;
	public GameObject[] storageParticle;
	public Sprite[] cheeseCakeDeliverySprite;
	public float offsetY;
	public Sprite[] redSaucePan;
	public GameObject[] sandwichCheese;
	public GameObject[] sandwichLettuce;
	public GameObject[] whitePastaBasil;
	public Sprite[] whiteSaucePan;
	public GameObject[] appetizerPlates;
	public GameObject[] appetizerRaw;
	public Sprite[] coffeeDeliverySprite;
	public Sprite[] redSauceCooked;
	public Sprite[] redSauceRaw;
	public Sprite[] whiteSauceCooked;
	public Sprite[] whiteSauceRaw;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool doScale;
	Transform scaledPlatformPlate;
	bool canMatchWithCustomers;
	Vector3 mousePositionPressed;
	RaycastHit hit1;
	Vector3 itemPos;
	bool moved;
	ScaledDeliveryItems scaledObj;
	bool shouldMove;
	bool wrongDelivery;
	bool matched;
	Transform customerScaledObj;
	bool checkWithPlate;
	bool shouldEnable;
	bool isRefillButtonPressed;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	Vector2 destinationPos;
	bool isWhiteSauceOnBoardingPart1Done;
}
