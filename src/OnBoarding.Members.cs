using UnityEngine;

/// <summary>
/// Fields shared by the pieces of OnBoarding: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class OnBoarding : MonoBehaviour
{
	// Set in the inspector.
	public GameObject[] inGameOnBoardingObjs;
	public Animator dragAnimator;
	// Seconds a timed step lasts at most, and before a tap may end it (placeholders for the inspector values).
	public float maxWaitTime = 5f;
	public float onBoardingWaitTime = 1f;
	public GameObject hourGlassObject;
	public GameObject handTapObject;
	public GameObject customerHandler;
	public GameObject gameManager;
	public GameObject handTapObject2;

	// Kept while running.
	float startTimer;
	bool onBoardingIsSkippable;
	[HideInInspector]
	public InGameBoardingIDs previousBoardingID;
	[HideInInspector]
	public bool pizzaOrderedFirstTime;
	[HideInInspector]
	public bool orderedPastaFirstTime;
	[HideInInspector]
	public bool orderedGarlicBreadFirstTime;
	[HideInInspector]
	public bool pizzaBakeWithOliveTutorial;
	[HideInInspector]
	public bool orderedCoffeeFirstTime;
	[HideInInspector]
	public bool orderedSquareCake;
	[HideInInspector]
	public bool orderedGlazedSquareCake;
	[HideInInspector]
	public bool orderedLemonTeaFirstTime;
	[HideInInspector]
	public bool burnedPastaFirstTime;
	[HideInInspector]
	public bool orderedCornDogFirstTime;
	[HideInInspector]
	public bool orderedMacCheeseFirstTime;
	[HideInInspector]
	public bool orderedPorkChopsFirstTime;
	[HideInInspector]
	public bool orderedMashPotatoFirstTime;
	bool levelUpFirstTime;
	bool dragAnimationOn;
	bool handTapDefaultPositionsKept;
	Vector3 handTapDefaultPosition;
	Vector3 handTap2DefaultPosition;
}
