/*
 * Holds the state of one AsianKitchenManager component. The public fields carry sprites, sprite
 * renderers, scene transforms and scale numbers that are set in the Unity inspector. The private
 * fields below keep values across frames. Because the class is partial, those private fields can
 * be reached from each other part of AsianKitchenManager, but from no other type.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of AsianKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class AsianKitchenManager : MonoBehaviour
{
	/// <summary>
	/// This field is static, so one value is shared by every AsianKitchenManager. Unity does not
	/// serialize statics, so it stays null until code assigns it.
	/// </summary>
	public static AsianKitchenManager instance;

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	public Transform[] slab;
	public float platesOrignalScale;
	public float[] deliveryItemOrignalScale;
	public Transform[] fryingPan;
	public float scaleOffset;
	public GameObject dustbin;
	public float scaleOnDrag;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject[] appetizerPlates;
	public float maxScaledSizeOfDeliveryItem;
	public GameObject resultScreen;
	public GameObject refillSpecialItem;
	public GameObject[] bokChoy;
	public InputType inputType;
	public GameObject[] noodles;
	public GameObject[] soyGravy;
	public Transform targetPosForCollectable;
	public PizzaProductSpriteCombination[] fryingPanFishCombination;
	public PizzaProductSpriteCombination[] fryingPanSteakCombination;
	public PizzaProductSpriteCombination[] fryingPanTofuCombination;
	/// <summary>
	/// The field holds the SpriteRenderer component itself, not its GameObject. It is null unless
	/// it is wired in the inspector.
	/// </summary>
	public SpriteRenderer puddingTray;
	public Transform[] storage;
	public GameObject[] appetizerRaw;
	public GameObject[] dumplingForCheckMission;
	public GameObject[] greenTeaForCheckMission;
	public PizzaMainDishDeliverySprite[] mainDishDeliverySprite;
	public float offsetY;
	public Sprite[] puddingDeliverySprite;
	public Sprite[] bokchoySprites;
	public Sprite[] dumplingDelivarySprite;
	public Sprite[] fishSprites;
	public SpriteRenderer foodWarmerSpriteRendrer;
	public Sprite[] foodWarmerSprites;
	public Sprite[] greenTeaDeliverySprite;
	public Sprite[] noodlesSprites;
	public Sprite[] plateSprites;
	public Sprite[] soygravySprites;
	public Sprite[] steakSprites;
	public GameObject stewPot;
	public Sprite[] tofuSprites;

	// Kept while running.
	GameObject selectedObject;
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool doScale;
	Vector3 mousePositionPressed;
	bool moved;
	Vector3 itemPos;
	bool canMatchWithCustomers;
	Transform scaledPlatformPlate;
	RaycastHit hit1;
	ScaledDeliveryItems scaledObj;
	bool shouldMove;
	Transform customerScaledObj;
	bool matched;
	bool wrongDelivery;
	bool checkWithPlate;
	int coinIndex;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	bool shouldPlaySFX;
	/// <summary>
	/// This is a Vector2, unlike the Vector3 mouse positions above it. Converting between the two
	/// drops z or sets it to 0.
	/// </summary>
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	/// <summary>
	/// The dictionary is created inline, so each component has its own empty dictionary from
	/// construction and it is never null unless reassigned. Reading a key that was never added
	/// through the indexer throws KeyNotFoundException.
	/// </summary>
	Dictionary<string, int> productIDsDictionary = new Dictionary<string, int>();
	bool isObjScaled;
}
