/*
 * Holds the state the PizzaKitchenManager parts share: a static handle to the instance, inspector
 * references for slabs, ovens, plates, the dustbin and the score-deduction display, sprite sets by
 * pizza shape, topping and cooking stage, and private drag and delivery state. Being partial,
 * every piece of the class reads and writes these same fields.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fields shared by the pieces of PizzaKitchenManager: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class PizzaKitchenManager : MonoBehaviour
{
	/// <summary>
	/// Static, so any class can reach the kitchen through it; the declaration alone leaves it null
	/// until something assigns it.
	/// </summary>
	public static PizzaKitchenManager instance;

	// Set in the inspector.
	public Transform[] slab;
	public ScaleCustomersPizza[] scaleCustomers;
	// Every release sets the plates back to this scale; a plate at scale 0 could not be reached by a tap.
	public float platesOrignalScale = 1;
	public float[] deliveryItemOrignalScale;
	public GameObject dustbin;
	public float scaleOffset;
	public float scaleOnDrag;
	public float maxScaledSizeOfDeliveryItem;
	public Transform[] pizzaOven;
	public Text scoreDeduction;
	public Animator scoreDeductionAnimator;
	public GameObject refillSpecialItem2;
	public GameObject resultScreen;
	public InputType inputType;
	public GameObject[] plateParticleObject;
	public Transform targetPosForCollectable;
	public Sprite[] squarePizzaBaseCookedLeftSprites;
	public Sprite[] squarePizzaBaseCookedSprites;
	public Sprite[] squarePizzaBaseSprites;
	public Sprite[] squarePizzaCheeseCookedLeftSprites;
	public Sprite[] squarePizzaCheeseSprites;
	public Sprite[] cheeseCakeDeliverySprite;
	public Sprite greenlightSprite;
	public float offsetY;
	/// <summary>
	/// Toppings come in four object arrays, one per topping; the base has sprites but no object
	/// array here.
	/// </summary>
	public GameObject[] pizzaCheese;
	public GameObject[] pizzaJalapeno;
	public GameObject[] pizzaOlive;
	public GameObject[] pizzaPepperoni;
	/// <summary>
	/// Both dictionaries are created by the field initialiser, so they exist before any Unity
	/// callback runs; a lookup can fail on a missing key but never on null.
	/// </summary>
	public Dictionary<string, int> productIDsDictionary = new Dictionary<string, int>();
	public Dictionary<string, int> productIDsDictionaryDelivery = new Dictionary<string, int>();
	/// <summary>
	/// Round, square and triangle pizzas each get sprite arrays for base, cheese, jalapeno, olive
	/// and pepperoni in a raw and a cooked form; square base and cheese add Left variants.
	/// </summary>
	public Sprite[] roundPizzaBaseCookedSprites;
	public Sprite[] roundPizzaBaseSprites;
	public Sprite[] roundPizzaCheeseCookedSprites;
	public Sprite[] roundPizzaCheeseSprites;
	public Sprite[] roundPizzaJalapenoCookedSprites;
	public Sprite[] roundPizzaJalapenoSprites;
	public Sprite[] roundPizzaOliveCookedSprites;
	public Sprite[] roundPizzaOliveSprites;
	public Sprite[] roundPizzaPepperoniCookedSprites;
	public Sprite[] roundPizzaPepperoniSprites;
	public Sprite[] squarePizzaBaseLeftSprites;
	public Sprite[] squarePizzaCheeseCookedSprites;
	public Sprite[] squarePizzaCheeseLeftSprites;
	public Sprite[] squarePizzaJalapenoCookedSprites;
	public Sprite[] squarePizzaJalapenoSprites;
	public Sprite[] squarePizzaOliveCookedSprites;
	public Sprite[] squarePizzaOliveSprites;
	public Sprite[] squarePizzaPepperoniCookedSprites;
	public Sprite[] squarePizzaPepperoniSprites;
	public Sprite[] trianglePizzaBaseCookedSprites;
	public Sprite[] trianglePizzaBaseSprites;
	public Sprite[] trianglePizzaCheeseCookedSprites;
	public Sprite[] trianglePizzaCheeseSprites;
	public Sprite[] trianglePizzaJalapenoCookedSprites;
	public Sprite[] trianglePizzaJalapenoSprites;
	public Sprite[] trianglePizzaOliveCookedSprites;
	public Sprite[] trianglePizzaOliveSprites;
	public Sprite[] trianglePizzaPepperoniCookedSprites;
	public Sprite[] trianglePizzaPepperoniSprites;
	public GameObject[] appetizerPlates;
	public GameObject[] appetizerRaw;
	public Sprite[] coffeeDeliverySprite;
	/// <summary>
	/// With no initialiser the C# default has all four components zero, which is not
	/// Quaternion.identity.
	/// </summary>
	public Quaternion deliveryRotationForPizza;
	public Sprite redlightSprite;
	/// <summary>
	/// The burnt sprites repeat the same shape-by-topping grid a third time.
	/// </summary>
	public Sprite[] roundPizzaBaseBurntSprites;
	public Sprite[] roundPizzaCheeseBurntSprites;
	public Sprite[] roundPizzaJalapenoBurntSprites;
	public Sprite[] roundPizzaOliveBurntSprites;
	public Sprite[] roundPizzaPepperoniBurntSprites;
	public Sprite[] squarePizzaBaseBurntSprites;
	public Sprite[] squarePizzaCheeseBurntSprites;
	public Sprite[] squarePizzaJalapenoBurntSprites;
	public Sprite[] squarePizzaOliveBurntSprites;
	public Sprite[] squarePizzaPepperoniBurntSprites;
	public Sprite[] trianglePizzaBaseBurntSprites;
	public Sprite[] trianglePizzaCheeseBurntSprites;
	public Sprite[] trianglePizzaJalapenoBurntSprites;
	public Sprite[] trianglePizzaOliveBurntSprites;
	public Sprite[] trianglePizzaPepperoniBurntSprites;

	// Kept while running.
	GameObject selectedObject;
	/// <summary>
	/// These private fields keep drag and delivery state from one call to the next; bools start
	/// false, Vector3 fields at zero and object references at null.
	/// </summary>
	GameObject itemSelected;
	float scaleX;
	float scaleY;
	bool isItemSelected;
	bool canMatchWithCustomers;
	bool doScale;
	/// <summary>
	/// RaycastHit is a struct, so hit1 holds its own copy of the last hit and is never null.
	/// </summary>
	RaycastHit hit1;
	ScaledDeliveryItems scaledObj;
	bool moved;
	Transform scaledPlatformPlate;
	Vector3 mousePositionPressed;
	bool matched;
	Transform customerScaledObj;
	bool shouldMove;
	bool wrongDelivery;
	bool isCheeseOnboarding1;
	bool isCheeseOnboarding2;
	bool shouldEnable;
	bool isCheeseOnboarding3;
	bool checkWithPlate;
	bool isOliveOnboarding;
	bool shouldPlaySFX;
	Vector3 destinationPos;
	bool isRefillButtonPressed;
	Vector3 mousePositionMoved;
	Vector3 mousePositionMoved1;
	bool isObjScaled;
}
