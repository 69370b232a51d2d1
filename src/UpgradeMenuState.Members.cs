using UnityEngine;

/// <summary>
/// Fields shared by the pieces of UpgradeMenuState: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class UpgradeMenuState : MenuState
{
	public static bool refilledOnceFortuneCookies { get; set; }
	public static bool refilledOnceBlackForestCake { get; set; }
	public static bool refilledOnceCakePop { get; set; }
	public static bool refilledOnceCupcake { get; set; }
	public static bool refilledOnceDanishPastry { get; set; }
	public static bool refilledOnceTaco_Flan { get; set; }
	public static bool refilledOnceTresLechesCake { get; set; }
	public static bool refilledOnceSI1 { get; set; }

	// Set in the inspector.
	public ProductUpgradeDetails[] productUpgradeDetails;
	public IngredientUpgradeDetails[] ingredientUpgradeDetails;
	public LevelSelection levelSelectionScript;
	public GameObject autoCookerOffButton;
	public GameObject autoCookerOnButton;
	public GameObject autoCookerToggleButton;
	public GameObject autoCookerUnlockButton;
	public GameObject redSaucePanPanel;
	public GameObject whiteSaucePanPanel;
	public RectTransform ingredientsGrid;
	public GameObject storeOkButton;

	// Kept while running.
	private int availableIngredients;
	bool isToggleClicked;
	private Vector3 ingredientsGridPos;
}
