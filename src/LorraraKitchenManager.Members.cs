/*
 * Declares the state of LorraraKitchenManager: public references and tuning values that Unity
 * fills from the inspector, then private working fields that the other pieces of the partial class
 * share as one object while the kitchen runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of LorraraKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class LorraraKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Static, so every LorraraKitchenManager shares this one reference and the last value written
	/// to it wins.
	/// </summary>
	public static LorraraKitchenManager instance;

	// Set in the inspector.
	public ScaleCustomersPizza[] scaleCustomers;
	/// <summary>
	/// Unity stores inspector values by field name, so renaming any public field here drops the
	/// value set for it.
	/// </summary>
	public Transform[] slab;
	public float platesOrignalScale;
	public float[] deliveryItemOrignalScale;
	public float scaleOffset;
	public Transform[] fryingPan;
	public float scaleOnDrag;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject dustbin;
	public float maxScaledSizeOfDeliveryItem;
	public GameObject refillSpecialItem;
	public GameObject resultScreen;
	public InputType inputType;
	public GameObject[] rice;
	public GameObject[] salad;
	public GameObject[] sourCream;
	public Transform targetPosForCollectable;
	public PizzaProductSpriteCombination[] fryingPanChickenChimichangaCombination;
	public PizzaProductSpriteCombination[] fryingPanChickenSteakCombination;
	public PizzaProductSpriteCombination[] fryingPanQuesadillaCombination;
	public Sprite[] churrosDeliverySprite;
	public GameObject[] cornForCheckMission;
	public PizzaMainDishDeliverySprite[] mainDishDeliverySprite;
	public float offsetY;
	public GameObject[] smoothiesForCheckMission;
	public Transform[] storage;
	public GameObject[] appetizerPlates;
	public GameObject[] appetizerRaw;
	public Sprite churrosShadowSprites;
	public Sprite[] smoothieDeliverySprite;

	// Kept while running.
	GameObject selectedObject;
	/// <summary>
	/// These have no access modifier, so they are private: Unity neither serializes them nor shows
	/// them, and they start at default values.
	/// </summary>
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool doScale;
	Vector3 mousePositionPressed;
	/// <summary>
	/// RaycastHit is a struct, so this holds a copy of one hit, not a live link.
	/// </summary>
	RaycastHit hit1;
	Vector3 itemPos;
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
	int coinIndex;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool playPlatePutDownSound;
	Vector2 destinationPos;
	bool isRefillButtonPressed;
	/// <summary>
	/// Created empty rather than null, so lookups and adds work before anything has filled it.
	/// </summary>
	Dictionary<string, int> productIDsDictionary = new Dictionary<string, int>();
	bool isObjScaled;
}
