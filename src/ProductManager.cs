/*
 * Tracks what has been placed on one plate or serving item, and turns that into an order identity,
 * a price and an XP value. Each kitchen has its own SetPlateItemsFor… entry point. It takes one
 * ingredient ID per call, applies that kitchen's placement rules and shows the matching child
 * under item. It then sorts ingredientIDs, rebuilds productPrice and XP from the per-city upgrade
 * tables, and joins the IDs into the comma key spriteName. A paired Check method parses that key
 * into ingredientContains and searches a fixed slice of CustomerHandler.instance.item for a
 * catalog entry with the same ID sequence, storing its ID in productID. Reset empties the plate
 * and restores visuals per Global.cityID, and the static added flag is shared by every instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;


/// <summary>
/// A component on a plate or serving object. Callers drop ingredient IDs into it, read back
/// productID, productPrice, XP and the added flag, and call Reset when the plate is cleared. Nearly
/// every branch depends on Global.cityID and on the PlateDetails ID of item's parent.
/// </summary>
public class ProductManager : MonoBehaviour
{

    /// <summary>
    /// -1 means no catalog product has matched. The Check methods write this only when a match is
    /// found, so a mismatch after an earlier match leaves the old ID in place until Reset puts -1
    /// back.
    /// </summary>
    public int productID = -1;
    
	/// <summary>
	/// In this class it is only cleared by Reset and copied across in the ice cream transfer path.
	/// Any code that marks the item as prepared lives elsewhere.
	/// </summary>
	public bool isItemPrepared;
	/// <summary>
	/// Rebuilt from scratch on every accepted drop rather than adjusted step by step. Depending on
	/// the kitchen it starts at 0, at 7, at an appliance capacity or at an appliance preparation
	/// time, then adds each ingredient's price at its current upgrade level.
	/// </summary>
	public int productPrice;
	/// <summary>
	/// Sum of per-ingredient XP, rebuilt on each drop. Most kitchens read Ingredients.IngredientXP
	/// indexed by ingredient ID; the taco kitchen hard-codes several values.
	/// </summary>
	public int XP;
	/// <summary>
	/// Pizza only: the child index under item (0, 1 or 2) of the base shape chosen by the first
	/// pizza drop. It stays -1 until a base is laid, and toppings are only drawn while it is set.
	/// </summary>
	public int pizzaBaseIndex = -1;
	/// <summary>
	/// spriteName parsed back into ints by the Check methods. Its order is the ascending order of
	/// ingredientIDs, and the catalog comparison depends on that order position by position.
	/// </summary>
	public int[] ingredientContains;
	/// <summary>
	/// IDs placed so far. Most paths check Contains before adding, so repeats are refused, and the
	/// list is sorted ascending before prices are rebuilt. Because of that, the lowest ID (often
	/// the base) sits at index 0.
	/// </summary>
	public List<int> ingredientIDs;
	/// <summary>
	/// Key made of the sorted IDs, each followed by a comma, for example IDs 0, 2 and 3 give
	/// "0,2,3,". The trailing comma is why every Check method allocates one int fewer than the
	/// split pieces.
	/// </summary>
	public string spriteName;
	[HideInInspector]
	public bool isSandwichBurned = false;
	[HideInInspector]
	    public bool isjuicefilled;
	[HideInInspector]
	    public bool didOverflowicecream;
	/// <summary>
	/// Result of the last catalog scan. In waffle modes 1 and 2 it is set directly to report
	/// whether a drop was accepted, not whether a product matched.
	/// </summary>
	public bool matched;
	/// <summary>
	/// Transform whose children each carry IngredientDetails. Placing an ingredient mostly means
	/// activating the child whose ID equals it, and Reset hides those children again.
	/// </summary>
	public Transform item;
    /// <summary>
    /// Bakery only: the SquareCakeBase or RoundCakeBase child found by name on the first drop.
    /// Toppings are then searched among its children. Reset does not clear it, so it keeps pointing
    /// at the last base until the next base drop replaces it.
    /// </summary>
    private Transform itemChild;
    /// <summary>
    /// Several kitchens (Mexican, space, breakfast, waffle mode 0, bakery, sandwich, Asian, tapas)
    /// ignore all drops while this is false. Reset sets it false, and in this class only the ice
    /// cream copy path assigns it otherwise, so other code must raise it before ingredients can be
    /// placed.
    /// </summary>
    public bool canPutIngredients = false;

	/// <summary>
	/// Static, so every ProductManager reads and writes one shared value. It reports whether the
	/// most recent drop on any plate counted as accepted. Some branches leave it untouched, and
	/// Reset does not clear it, so readers see whatever the last writer set.
	/// </summary>
	public static bool added = false;

	/// <summary>
	/// Cached in Start. Reset hides it or clears its sprite for most city IDs, so Reset must not
	/// run before Start has filled it.
	/// </summary>
	private SpriteRenderer spriteRender;
	/// <summary>
	/// Sandwich only: number of layers shown. It scales the base height of the stack and is zeroed
	/// by Reset.
	/// </summary>
	private int activeChild = 0;

	/// <summary>
	/// Runs once before the first frame; the cached renderer is what Reset later hides or blanks.
	/// </summary>
	private void Start()
	{
		spriteRender = GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// Default kitchen: ID 0 or 4 must be laid first, and it decides what can follow. IDs below 4
	/// join a 0 base and IDs above 4 join a 4 base. A drop refused by these inner tests still falls
	/// through to rebuild the price, XP and key, so the plate is re-evaluated even when nothing was
	/// added.
	/// </summary>
	public void SetPlateItems(int ingredientId)
	{
		// An empty plate only takes 0 or 4; any other first drop is ignored with no state change
		// at all.
		if (ingredientId != 0 && ingredientId != 4 && ingredientIDs.Count == 0)
		{
			return;
		}

		// -1 and an ID already on the plate return here before the price or key is touched.
		if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				// The plate sound is skipped for IDs 1 and 5 and played for every other new ID,
				// including ones the base rules below go on to refuse.
				if (ingredientId != 1 && ingredientId != 5)
				{
					SoundManager.instance.PlaySFX(SoundState.SFX_ON_PLATE);
				}

				if (ingredientIDs.Count > 0)
				{
					// With base 0 at index 0, only IDs below 4 are taken (0 itself was already
					// caught as a duplicate). added becomes true for 2 or 3 and false for 1, so
					// the shared flag reflects this drop.
					if (ingredientIDs[0] == 0 && ingredientId < 4)
					{
						if (ingredientId == 3 || ingredientId == 2)
						{
							added = true;
						}
						else
						{
							added = false;
						}
						
						ingredientIDs.Add(ingredientId);
						// Shows the first child whose IngredientDetails ID equals the new ID and
						// stops. If no child carries that ID, the ID is still recorded and priced
						// but nothing appears.
						for (int i = 0; i < item.childCount; i++)
						{
							if (ingredientId == item.GetChild(i).GetComponent<IngredientDetails>().ID)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
					else
					{
						// If the base is not 0, only base 4 with an ID above 4 is accepted, and
						// only 6 sets added true. An ID that fits neither base adds nothing, but
						// the method still continues to the rebuild below.
						if (ingredientIDs[0] == 4)
						{
							if (ingredientId > 4)
							{
								if (ingredientId == 6)
								{
									added = true;
								}
								else
								{
									added = false;
								}
								ingredientIDs.Add(ingredientId);
								for (int i = 0; i < item.childCount; i++)
								{
									if (ingredientId == item.GetChild(i).GetComponent<IngredientDetails>().ID)
									{
										item.GetChild(i).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
					}
				}
				else
				{
					// First drop on an empty plate, already known from the guard above to be 0 or
					// 4.
					ingredientIDs.Add(ingredientId);
					for (int i = 0; i < item.childCount; i++)
					{
						if (ingredientId == item.GetChild(i).GetComponent<IngredientDetails>().ID)
						{
							item.GetChild(i).gameObject.SetActive(true);
							break;
						}
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}

		// Every later addition is larger than the base, so sorting keeps the base at index 0 for
		// the tests above. It also produces the ascending order the catalog comparison expects.
		ingredientIDs.Sort();

		// Price, XP and key are recomputed from the whole list each time, so removing or
		// reordering entries elsewhere would be picked up on the next drop.
		productPrice = 0;
        XP = 0;
        spriteName = string.Empty;

		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			spriteName = spriteName + ingredientIDs[i] + ",";
            int index = 0;
            // IDs 0–6 map to upgrade slots of the same number; any other ID keeps slot 0. Example:
            // IDs 0, 2 and 3 add price[upgradeLevel] from slots 0, 2 and 3, plus IngredientXP[0],
            // [2] and [3].
            switch (ingredientIDs[i])
            {
                case 0: index = 0; break;
                case 1: index = 1; break;
                case 2: index = 2; break;
                case 3: index = 3; break;
                case 4: index = 4; break;
                case 5: index = 5; break;
                case 6: index = 6; break;
            }
            // Upgrade entry for this ingredient in the current city; its upgradeLevel chooses
            // which price tier is charged.
            var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
			productPrice += iu.price[iu.upgradeLevel];
            XP += Ingredients.IngredientXP[ingredientIDs[i]];
		}
        
		// Must come after the loop because CheckProduct reads the spriteName just rebuilt.
		CheckProduct();
    }

	/// <summary>
	/// Parses spriteName into ingredientContains, then looks for the first catalog entry in a
	/// per-city slice of CustomerHandler.instance.item whose ingredientsContains equals it element
	/// by element. On success it stores that entry's ProductDetails ID.
	/// </summary>
	public void CheckProduct()
	{
        // The trailing comma leaves an empty last piece, hence Length - 1. "0,2,3," splits into
        // four pieces and yields three ints, and an empty spriteName yields a zero-length array.
        string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
        //Food Matcher start and end index values
        int startIndex = 0;
        // Slices, end exclusive: city 1 scans 0–26, city 2 scans 39–65, city 3 scans 66–132 and
        // city 14 scans 648–674. Cities 4, 5 and any city not listed keep the default 0–11.
        int endIndex = 12;
        switch (Global.cityID)
        {
            case 1: 
                startIndex = 0;
                endIndex = 27;
                break;  
            case 2: 
                startIndex = 39;
                endIndex = 66;
                break;
            case 3: 
                startIndex = 66;
                endIndex = 133;
                break;
            case 4: 
                break;
            case 5: 
                break;
            case 14: 
                startIndex = 648;
                endIndex = 675;
                break;
        }
		GameObject customerOrder = null;
		// matched is set true for each candidate, so after the loop it only describes the last
		// candidate looked at. It is true only when the loop broke on a full match.
		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			// Lengths must agree first, then every position must hold the same ID. A catalog entry
			// therefore matches only if it lists exactly these IDs in the same ascending order.
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}
				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		// With no match, productID keeps its previous value instead of going back to -1.
		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
    }

    /// <summary>
    /// Empties the plate and restores visuals according to Global.cityID, then clears the
    /// ingredient state every kitchen shares. Unity also invokes a method with this exact name in
    /// the editor when the component is added or reset from the inspector.
    /// </summary>
    public void Reset ()
	{
		pizzaBaseIndex = -1;
		activeChild = 0;
		isItemPrepared = false;
        productID = -1;
        productPrice = 0;

        XP = 0;
		// Cities 8, 9, 10 and 11 skip this whole visual block; their children are handled by the
		// loop at the end instead.
		if (Global.cityID != 8 && Global.cityID != 9 && Global.cityID != 10 && Global.cityID != 11)
		{
			if (Global.cityID != 6 && Global.cityID != 15)
			{
				// Cities 0, 1 and 3 hide the renderer, while every other city reaching here blanks
				// its sprite and leaves the renderer enabled.
				if (Global.cityID != 3 && Global.cityID != 0 && Global.cityID != 1)
				{
					spriteRender.sprite = null;
				}
				else
				{
					spriteRender.enabled = false;
				}
			}
			else
			{
				// Plates whose PlateDetails ID is 4 or 5 keep their children here. For every other
				// plate the children are hidden, except that city 15 keeps children whose
				// IngredientDetails ID is -1 visible.
				if (item.parent.GetComponent<PlateDetails>().ID != 4 && item.parent.GetComponent<PlateDetails>().ID != 5)
				{
					for (int i = 0; i < item.childCount; i++)
					{
						if (Global.cityID == 15)
						{
							if (item.GetChild(i).GetComponent<IngredientDetails>().ID != -1)
							{
								item.GetChild(i).gameObject.SetActive(false);
							}
							else
							{
								item.GetChild(i).gameObject.SetActive(true);
							}
						}
						else
						{
							item.GetChild(i).gameObject.SetActive(false);
						}
					}
					
					// After its children are handled, the item itself is hidden too.
					item.gameObject.SetActive(false);
	                
					// These two named plates set the BBQ kitchen's dontCheckForAppetizer flag and
					// swap renderers: the parent plate's renderer goes off, while the item and its
					// first child have theirs turned on for when they are shown again.
					if (item.name.Equals("MacNCheesePlate") || item.name.Equals("CornDogPlate"))
					{
						BBQKitchenManager.instance.dontCheckForAppetizer = true;
						item.parent.GetComponent<SpriteRenderer>().enabled = false;
						item.GetComponent<SpriteRenderer>().enabled = true;
						item.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
					}
				}

				if (Global.cityID == 15)
				{
					Debug.Log("Came Here");
					Debug.Log("item.parent.GetComponent<PlateDetails>().ID" + item.parent.GetComponent<PlateDetails>().ID);
					// City 15 only: on plates 4 and 5, each of the first two trays copies its own
					// sprite onto its first child. Other plates repeat the child reset above and
					// then handle the two named appetizer plates.
					if (item.parent.GetComponent<PlateDetails>().ID == 4 || item.parent.GetComponent<PlateDetails>().ID == 5)
					{
						for (int i = 0; i < 2; i++)
						{
							RamenStreetKitchenManager.instance.tray[i].GetChild(0).GetComponent<SpriteRenderer>().sprite =
								                                                   RamenStreetKitchenManager.instance.tray[i].GetComponent<SpriteRenderer>().sprite;
						}
					}
					else
					{
						for (int i = 0; i < item.childCount; i++)
						{
							if (Global.cityID == 15)
							{
								if (item.GetChild(i).GetComponent<IngredientDetails>().ID != -1)
								{
									item.GetChild(i).gameObject.SetActive(false);
								}
								else
								{
									item.GetChild(i).gameObject.SetActive(true);
								}
							}
							else
							{
								item.GetChild(i).gameObject.SetActive(false);
							}
						}
						item.gameObject.SetActive(false);

						// Takoyaki_Plate also turns off the parent plate's renderer, whereas
						// Gyoza_Plate below leaves the parent renderer alone.
						if (item.name.Equals("Takoyaki_Plate"))
						{
							RamenStreetKitchenManager.instance.dontCheckForAppetizer = true;
							item.parent.GetComponent<SpriteRenderer>().enabled = false;
							item.GetComponent<SpriteRenderer>().enabled = true;
							item.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
						}
						else if (item.name.Equals("Gyoza_Plate"))
						{
							RamenStreetKitchenManager.instance.dontCheckForAppetizer = true;
							item.GetComponent<SpriteRenderer>().enabled = true;
							item.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
						}
					}
				}
			}
		}

		// From here the reset applies to every city: drops are refused by gated kitchens until
		// canPutIngredients is raised again.
		canPutIngredients = false;

		spriteName = string.Empty;

		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			ingredientIDs.RemoveAt(0);
		}


		// A new list instance replaces the old one, so any ProductManager given the previous list
		// by reference (the ice cream copy path does this) is no longer tied to this plate's list.
		ingredientIDs = new List<int>();
		ingredientContains = null;

		// City 0 hides every direct child of item so the next drop starts from an empty plate.
		if (Global.cityID == 0)
		{
			//Reset Kitchen Items to False
			for (int i = 0; i < item.childCount; i++)
			{
				item.GetChild(i).gameObject.SetActive(false);
			}
		}
		// These cities hide each child of item and, except for city 11, every grandchild too. City
		// 8 also re-enables each child's renderer so the child shows once it is reactivated by a
		// drop.
		if(Global.cityID == 1 || Global.cityID == 3 || Global.cityID == 4 || Global.cityID == 8 ||
		   Global.cityID == 9 || Global.cityID == 10 || Global.cityID == 11)
		{
			//Reset Kitchen Items to False
			for (int i = 0; i < item.childCount; i++)
			{
				item.GetChild(i).gameObject.SetActive(false);
			    if (Global.cityID != 11){
			        for (int j = 0; j < item.GetChild(i).childCount; j++) 
	                {
			            item.GetChild(i).GetChild(j).gameObject.SetActive(false);
	                }
			    }

				if (Global.cityID == 8)
				{
					item.GetChild(i).gameObject.GetComponent<SpriteRenderer>().enabled = true;
				}
			}
		}                                                                      
    }

	/// <summary>
	/// Pizza kitchen: the first drop must be a base (7, 8 or 9), which picks one of the first three
	/// children of item as the shape. Later drops of 10 or more are toppings, drawn on that shape
	/// with sprites chosen by upgrade tier and plate type.
	/// </summary>
	public void SetPlateItemsForPizza(int ingredientId)
	{
        // An empty plate refuses anything but the three base IDs.
        if (ingredientId != 7 && ingredientId != 9 && ingredientId != 8 && ingredientIDs.Count == 0)
        {
			return;
        }
        if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				// Base drops play no plate sound; every other new ID does, even one refused below.
				if (ingredientId != 7 && ingredientId != 8 && ingredientId != 9)
				{
					SoundManager.instance.PlaySFX(SoundState.SFX_ON_PLATE);
				}

				if (ingredientIDs.Count > 0)
				{
					// Once a base is at index 0, only IDs of 10 or more are accepted. A second
					// base is ignored, but the method still rebuilds price and key below.
					if (ingredientIDs[0] == 7 || ingredientIDs[0] == 8 || ingredientIDs[0] == 9)
					{
						if (ingredientId >= 10)
						{
							added = true;
							ingredientIDs.Add(ingredientId);

							// Toppings are looked up among the base shape's own children, not
							// among item's direct children. A topping dropped before a base is set
							// is recorded but not drawn.
							if (pizzaBaseIndex != -1)
                                {
                                    for(int i = 0; i < item.GetChild(pizzaBaseIndex).childCount; i++)
                                    {
                                        int id = item.GetChild(pizzaBaseIndex).GetChild(i).GetComponent<IngredientDetails>().ID;
                                        if (id == ingredientId)
                                        {
											item.GetChild(pizzaBaseIndex).GetChild(i).gameObject.SetActive(true);
                                            // pizzaBaseIndex 0, 1 and 2 select
                                            // PizzaKitchenManager's round, square and triangle
                                            // sprite arrays. Topping IDs 10, 11, 12 and 13 read
                                            // upgrade slots 3, 4, 5 and 6 to pick the sprite tier.
                                            switch (pizzaBaseIndex)
                                            {
                                                case 0:
                                                    switch (item.GetChild(pizzaBaseIndex).GetChild(i).GetComponent<IngredientDetails>().ID)
                                                    {
                                                        case 10:
                                                            var iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[3];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .roundPizzaCheeseSprites[iu.upgradeLevel];
                                                            break;
                                                        case 11:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[4];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .roundPizzaOliveSprites[iu.upgradeLevel];
                                                            break;
                                                        case 13:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[6];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>().sprite =
                                                                PizzaKitchenManager.instance.roundPizzaJalapenoSprites[
                                                                    iu.upgradeLevel];
                                                            break;
                                                        case 12:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[5];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .roundPizzaPepperoniSprites[iu.upgradeLevel];
                                                            break;
                                                    }
                                                    break;
                                                case 1:
                                                    switch (item.GetChild(pizzaBaseIndex).GetChild(i).GetComponent<IngredientDetails>().ID)
                                                    {
                                                        case 10:
                                                            var iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[3];
                                                            // On the square base, plates 0 and 2 take the plain
                                                            // cheese sprite and all other plates the left-facing
                                                            // one.
                                                            if (item.parent.GetComponent<PlateDetails>().ID == 0 ||
                                                                item.parent.GetComponent<PlateDetails>().ID == 2)
                                                            {
                                                                item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                    .GetComponent<SpriteRenderer>()
                                                                    .sprite = PizzaKitchenManager.instance
                                                                        .squarePizzaCheeseSprites[iu.upgradeLevel];
                                                            }
                                                            else
                                                            {
                                                                item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                    .GetComponent<SpriteRenderer>()
                                                                    .sprite = PizzaKitchenManager.instance
                                                                        .squarePizzaCheeseLeftSprites[
                                                                            iu.upgradeLevel];
                                                            }
                                                            break;
                                                        case 11:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[4];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .squarePizzaOliveSprites[iu.upgradeLevel];
                                                            break;
                                                        case 13:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[6];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>().sprite =
                                                                PizzaKitchenManager.instance
                                                                    .squarePizzaJalapenoSprites[iu.upgradeLevel];
                                                            break;
                                                        case 12:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[5];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .squarePizzaPepperoniSprites[iu.upgradeLevel];
                                                            // Square pepperoni is also rotated to (33, 25, 0) at
                                                            // unit scale on plates 1 and 3, and has no rotation
                                                            // at 0.95 scale elsewhere. These are the same plates
                                                            // that get the left-facing square base.
                                                            int plateType = item.parent.GetComponent<PlateDetails>().ID;
                                                            if (plateType == 1 || plateType == 3)
                                                            {
                                                                item.GetChild(pizzaBaseIndex).GetChild(i).transform.localEulerAngles = new Vector3(33f, 25f, 0);
                                                                item.GetChild(pizzaBaseIndex).GetChild(i).transform.localScale = new Vector3(1.0f, 1.0f, 1);
                                                            }
                                                            else
                                                            {
                                                                item.GetChild(pizzaBaseIndex).GetChild(i).transform.localEulerAngles = new Vector3(0f, 0f, 0);
                                                                item.GetChild(pizzaBaseIndex).GetChild(i).transform.localScale = new Vector3(0.95f, 0.95f, 0);
                                                               
                                                            }
                                                            
                                                            break;
                                                    }
                                                    break;
                                                case 2:
                                                    switch (item.GetChild(pizzaBaseIndex).GetChild(i).GetComponent<IngredientDetails>().ID)
                                                    {
                                                        case 10:
                                                            var iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[3];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .trianglePizzaCheeseSprites[iu.upgradeLevel];
                                                            break;
                                                        case 11:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[4];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .trianglePizzaOliveSprites[iu.upgradeLevel];
                                                            break;
                                                        case 13:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[6];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .trianglePizzaJalapenoSprites[iu.upgradeLevel];
                                                            break;
                                                        case 12:
                                                            iu = UpgradeManager
                                                                .ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[5];
                                                            item.GetChild(pizzaBaseIndex).GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = PizzaKitchenManager.instance
                                                                    .trianglePizzaPepperoniSprites[
                                                                        iu.upgradeLevel];
                                                            break;
                                                    }
                                                    break;
                                            }

                                        }
                                    }
                                }
						}
					}
				}
				else
				{
					// First drop: the ID is recorded, then the base shape is shown only if some
					// direct child of item carries that same IngredientDetails ID.
					ingredientIDs.Add(ingredientId);

					for (int i = 0; i < item.childCount; i++)
					{
                        var childID = item.GetChild(i).GetComponent<IngredientDetails>().ID;

						if (childID == ingredientId)
                        {
							// Bases 7, 8 and 9 set pizzaBaseIndex to 0, 1 and 2 and read upgrade
							// slots 0, 1 and 2 for the base sprite tier.
							switch (ingredientId)
                            {
                                case 7:
									//Round
                            		item.GetChild(0).gameObject.SetActive(true);
                                    pizzaBaseIndex = 0;
                                    var indexA = 0;
                                    var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[indexA];
									//Round
                                    item.GetChild(pizzaBaseIndex).GetComponent<SpriteRenderer>().sprite =
                                        PizzaKitchenManager.instance.roundPizzaBaseSprites[iu.upgradeLevel];
                                    break;
                                case 8:
									//Square
                            		item.GetChild(1).gameObject.SetActive(true);
                                    pizzaBaseIndex = 1;
                                    var indexB = 1;
                                    iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[indexB];
                                    var plateType = item.parent.GetComponent<PlateDetails>().ID;
                                    // Plates 1 and 3 get the left-facing square base, and every
                                    // other plate the plain one.
                                    if (plateType == 1 || plateType == 3)
                                    {
                                        item.GetChild(pizzaBaseIndex).GetComponent<SpriteRenderer>().sprite =
                                            PizzaKitchenManager.instance.squarePizzaBaseLeftSprites[iu.upgradeLevel];
                                    }
                                    else
                                    {
                                        item.GetChild(pizzaBaseIndex).GetComponent<SpriteRenderer>().sprite =
                                            PizzaKitchenManager.instance.squarePizzaBaseSprites[iu.upgradeLevel];
                                    }

                                    break;
                                case 9:
									//Triangle
									item.GetChild(2).gameObject.SetActive(true);
                                    pizzaBaseIndex = 2;

                                    var indexC = 2;
                                    iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[indexC];
                                    item.GetChild(pizzaBaseIndex).GetComponent<SpriteRenderer>().sprite =
                                        PizzaKitchenManager.instance.trianglePizzaBaseSprites[iu.upgradeLevel];
                                    
                                    break;
                            }
						}
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}
		// The base is the smallest ID, so sorting keeps it at index 0 for the base test above.
		ingredientIDs.Sort();


		productPrice = 0;

        XP = 0;

		int index1 = 0;

        spriteName = string.Empty;

		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			spriteName = spriteName + ingredientIDs[i] + ",";


			// IDs 7–13 map to upgrade slots 0–6. Example: base 8 with toppings 10 and 12 adds the
			// prices of slots 1, 3 and 5 plus IngredientXP[8], [10] and [12].
			switch (ingredientIDs[i])
			{
				//Pizza Base id
				case 7:
					index1 = 0;
					break;
				case 8:
					index1 = 1;
					break;
				case 9:
					index1 = 2;
					break;

				case 10:
					index1 = 3;
					break;
				case 11:
					index1 = 4;
					break;
				case 12:
					index1 = 5;
					break;
				case 13:
					index1 = 6;
					break;
			}
			var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index1];
			productPrice += iu.price[iu.upgradeLevel];

            XP += Ingredients.IngredientXP[ingredientIDs[i]];
		}

		// Matching uses CheckProduct, so the per-city catalog slice applies to pizza too.
		CheckProduct();
	}

	/// <summary>
	/// Street kitchen gated by canPutIngredients. An ID of 16 or less is accepted on a non-empty
	/// plate only while none of 14, 15 and 16 is present; any larger ID is an extra that is always
	/// accepted and sets added. The price starts from appliance slot 3's capacity.
	/// </summary>
	public void SetPlateItemsForMexicanStreet(int ingredientId)
	{
		if (canPutIngredients)
		{
			if (ingredientId != -1)
			{
				if (!ingredientIDs.Contains(ingredientId))
				{
					// The sound plays for every new ID before the rules below decide whether it is
					// kept.
					SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_PLATE);
					if (ingredientIDs.Count > 0)
					{
						// A low ID refused here adds nothing, but the rebuild and match below
						// still run.
						if (ingredientId <= 16) //For Corn Tortills
						{
							if (!ingredientIDs.Contains(16) && !ingredientIDs.Contains(15) && !ingredientIDs.Contains(14))
							{
								ingredientIDs.Add(ingredientId);
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
						else //For other Ingredients
						{
							added = true;
							ingredientIDs.Add(ingredientId);
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									break;
								}
							}
						}
					}
					else
					{
						ingredientIDs.Add(ingredientId);

						// First drop: any ID is accepted. added is set unless the drop was 14, 15
						// or 16.
						if (ingredientId != 16 && ingredientId != 15 && ingredientId != 14)
						{
							added = true;
						}

						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}

			ingredientIDs.Sort();

			// Appliance slot 3's capacity at its current level is the starting price; ingredient
			// prices are added on top.
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
			productPrice = iu.capacity[iu.upgradeLevel];

			int index = 0;
            XP = 0;
            spriteName = string.Empty;

			for (int i = 0; i < ingredientIDs.Count; i++)
			{
				// IDs 14–19 map to ingredient upgrade slots 0–5. Example: 14 and 17 add the prices
				// of slots 0 and 3 to the capacity.
				switch (ingredientIDs[i])
				{
					case 14:
						index = 0;
						break;
					case 15:
						index = 1;
						break;
					case 16:
						index = 2;
						break;
					case 17:
						index = 3;
						break;
					case 18:
						index = 4;
						break;
					case 19:
						index = 5;
						break;
				}

				spriteName = spriteName + ingredientIDs[i] + ",";
				var iu1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu1.price[iu1.upgradeLevel];
                XP += Ingredients.IngredientXP[ingredientIDs[i]];
            }

			// Matching uses CheckProductLorraraStreet's fixed slice 0–26 rather than a per-city
			// one.
			CheckProductLorraraStreet();
		}
	}

	/// <summary>
	/// Same rules as the Mexican street with a different ID range. An ID of 110 or less is taken on
	/// a non-empty plate only while none of 108, 109 and 110 is present, and larger IDs are extras
	/// that set added.
	/// </summary>
	public void SetPlateItemsForSpaceStreet(int ingredientId)
	{
		if (canPutIngredients)
		{
			if (ingredientId != -1)
			{
				if (!ingredientIDs.Contains(ingredientId))
				{
					// Sound first, whatever the rules below decide.
					SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_PLATE); 
					if (ingredientIDs.Count > 0)
					{
						if (ingredientId <= 110)
						{
							if (!ingredientIDs.Contains(110) && !ingredientIDs.Contains(109) && !ingredientIDs.Contains(108))
							{
								ingredientIDs.Add(ingredientId);
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
						else //For other Ingredients
						{
							added = true;
							ingredientIDs.Add(ingredientId);
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									break;
								}
							}
						}
					}
					else
					{
						ingredientIDs.Add(ingredientId);

						// First drop: added is set unless it is 108, 109 or 110.
						if (ingredientId != 110 && ingredientId != 109 && ingredientId != 108)
						{
							added = true;
						}

						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}

			ingredientIDs.Sort();

			// Starts from appliance slot 3's capacity, like the Mexican street.
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
			productPrice = iu.capacity[iu.upgradeLevel];

			XP = 0;

			spriteName = string.Empty;

			for (int i = 0; i < ingredientIDs.Count; i++)
			{
				int index = 0;
				// IDs 108–113 map to slots 0–5; the index is reset to 0 for each entry.
				switch (ingredientIDs[i])
				{
					case 108:
						index = 0;
						break;
					case 109:
						index = 1;
						break;
					case 110:
						index = 2;
						break;
					case 111:
						index = 3;
						break;
					case 112:
						index = 4;
						break;
					case 113:
						index = 5;
						break;
				}

				spriteName = spriteName + ingredientIDs[i] + ",";
				var iu1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu1.price[iu1.upgradeLevel];

                XP += Ingredients.IngredientXP[ingredientIDs[i]];
            }

			CheckProductSpaceStreet();
		}
	}

	/// <summary>
	/// Breakfast kitchen gated by canPutIngredients. 51, 54 and 55 behave as a one-per-plate group:
	/// once any of them is on the plate, only 52, 53 and 56 can still be added. Those three always
	/// set added.
	/// </summary>
	public void SetPlateItemsForBreakfastStreet(int ingredientId)
	{
		if (canPutIngredients)
		{
			if (ingredientId != -1)
			{
				if (!ingredientIDs.Contains(ingredientId))
				{
					// Plays for every new ID, including drops refused below.
					SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_PLATE);
					if (ingredientIDs.Count > 0)
					{
						if (ingredientId != 52 && ingredientId != 56 && ingredientId != 53)
						{
							if (!ingredientIDs.Contains(55) && !ingredientIDs.Contains(51) && !ingredientIDs.Contains(54))
							{
								ingredientIDs.Add(ingredientId);
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);

										if(id == 52 || id == 56 || id == 53)
										{
											Global.NoOfBreakfastIngredientsServed +=1;
										}

										break;
									}
								}
							}
						}
						else //For other Ingredients
						{
							added = true;
							ingredientIDs.Add(ingredientId);
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									// Each placed 52, 53 or 56 child adds one to
									// Global.NoOfBreakfastIngredientsServed, so the counter only
									// moves when a matching child is actually shown.
									if(id == 52 || id == 56 || id == 53)
									{
										Global.NoOfBreakfastIngredientsServed +=1;
									}
									break;
								}
							}
						}
					}
					else
					{
						ingredientIDs.Add(ingredientId);

						// First drop: added unless it is 51, 54 or 55.
						if (ingredientId != 55 && ingredientId != 51 && ingredientId != 54)
						{
							added = true;
						}

						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);

								// The first-drop path counts 52, 53 and 56 the same way as the
								// extras path.
								if(id == 52 || id == 56 || id == 53)
								{
									Global.NoOfBreakfastIngredientsServed +=1;
								}

								break;
							}
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}

			ingredientIDs.Sort();

			// Price starts from appliance slot 3's capacity at its current level.
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
			productPrice = iu.capacity[iu.upgradeLevel];

			XP = 0;

			spriteName = string.Empty;

			for (int i = 0; i < ingredientIDs.Count; i++)
			{
				spriteName = spriteName + ingredientIDs[i] + ",";
				
				int index = 0;

				// IDs 51–56 map to slots 0–5. Example: 51 and 53 add the prices of slots 0 and 2.
				switch (ingredientIDs[i])
				{
				case 51:
					index = 0;
					break;
				case 52:
					index = 1;
					break;
				case 53:
					index = 2;
					break;
				case 54:
					index = 3;
					break;
				case 55:
					index = 4;
					break;
				case 56:
					index = 5;
					break;
				}
				var iu1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu1.price[iu1.upgradeLevel];
                XP += Ingredients.IngredientXP[ingredientIDs[i]];
            }

			CheckProductBreakfast();
		}
	}


	/// <summary>
	/// Waffle kitchen in three modes chosen by stackID. Mode 0 serves onto the final plate, either
	/// by taking a whole slab or by adding one topping. Mode 1, the default, builds up the slab
	/// itself. Mode 2 copies a slab onto an empty holder. selectedItem is only used when its name
	/// contains "Slab".
	/// </summary>
	public void SetPlateItemsForWaffle(int ingredientId, int stackID = 1, Transform selectedItem = null)
	{
		switch (stackID)
		{
			case 0:
				if(canPutIngredients)
				{
					// Taking a whole slab: the slab's own ProductManager supplies the IDs and the
					// starting price.
					if (selectedItem != null && selectedItem.name.Contains("Slab"))
					{
						ProductManager SelectedProduct = 
							selectedItem.GetComponent<ProductManager>();

						SoundManager.instance.PlaySFX(SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE);

						// The slab must hold at least one of 63, 65, 58 or 62. This plate must be
						// empty or already hold one of 59, 60 or 61. Otherwise added is cleared
						// and the method returns with nothing changed.
						if (SelectedProduct.ingredientIDs.Contains(63) ||
					                    SelectedProduct.ingredientIDs.Contains(65) ||
					                    SelectedProduct.ingredientIDs.Contains(58) ||
					                    SelectedProduct.ingredientIDs.Contains(62))
						{
							if (ingredientIDs.Count <= 0 || (ingredientIDs.Count > 0 && 
							(ingredientIDs.Contains(59) || ingredientIDs.Contains(60) || ingredientIDs.Contains(61))))
							{
								// Every active child of the slab contributes its ID, and the child
								// of item with the same name is shown. No Contains check is made
								// on this path, and item.Find needs a same-named child under item.
								for (int i = 0; i < selectedItem.childCount; i++)
								{
									if (selectedItem.GetChild(i).gameObject.activeSelf)
									{
										ingredientIDs.Add(selectedItem.GetChild(i).gameObject
											                                  .GetComponent<IngredientDetails>().ID);
										item.Find(selectedItem.GetChild(i).name).gameObject.SetActive(true);
									}
								}
								added = true;
								ingredientIDs.Sort();
								// A fixed 7 plus whatever the slab had accumulated in its own
								// productPrice.
								productPrice = 7;
								XP = 0;
								spriteName = string.Empty;
								for (int i = 0; i < ingredientIDs.Count; i++)
								{
									spriteName = spriteName + ingredientIDs[i] + ",";
									
									XP += Ingredients.IngredientXP[ingredientIDs[i]];
								}
								productPrice += selectedItem.GetComponent<ProductManager>().productPrice;
								// The slab path does not return after this, so it also reaches the
								// mode 0 rebuild further down.
								CheckProductWaffle();
							}
							else
							{
								added = false;
								return;
							}
						}
						else
						{
							added = false;
							return;
						}
					}
					else if(ingredientId != -1)
					{
						if (!ingredientIDs.Contains(ingredientId))
						{
							if (ingredientId == 59 || ingredientId == 61
							    || ingredientId == 60)
							{
								SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_ON_PLATE);
							}

							// The slab-only IDs 57, 58, 62, 63, 64 and 65 are refused as direct
							// toppings. Any other new ID shows the first child carrying it, and is
							// recorded only if that child was hidden.
							if (ingredientId != 57
							    && ingredientId != 64 && ingredientId != 63 && ingredientId != 62
							    && ingredientId != 58 && ingredientId != 65)
							{
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										if (!item.GetChild(i).gameObject.activeSelf)
										{
											item.GetChild(i).gameObject.SetActive(true);
											ingredientIDs.Add(ingredientId);
											added = true;
										}
										break;
									}
								}
							}
							else
							{
								return;
							}
						}
						else
						{
							return;
						}
					}
					else
					{
						return;
					}

					// Both successful mode 0 paths arrive here. The price becomes 7 plus each ID's
					// price from ingredient upgrade slot ID minus 57; for example 59 reads slot 2,
					// so 59 and 60 give 7 + price(2) + price(3).
					ingredientIDs.Sort();

					productPrice = 7;
					XP = 0;
					spriteName = string.Empty;
					
					for (int i = 0; i < ingredientIDs.Count; i++)
					{
						spriteName = spriteName + ingredientIDs[i] + ",";
						
						var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientIDs[i] - 57];
						productPrice += iu.price[iu.upgradeLevel];

						XP += Ingredients.IngredientXP[ingredientIDs[i]];
					}

					CheckProductWaffle();
				}
				break;
			case 1:
				// Mode 1 builds the slab: it ignores canPutIngredients and selectedItem.
				if (ingredientId != -1)
				{
					if (!ingredientIDs.Contains(ingredientId))
					{
						if (ingredientIDs.Count > 0)
						{
							// 57 and 64 use the drop sound, and every other ID on a started slab
							// uses the syrup sound.
							if (ingredientId == 57 || ingredientId == 64)
							{
								SoundManager.instance.PlaySFX(SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE);
							}
							else
							{
								SoundManager.instance.PlaySFX(SoundState.SFX_SYRUP_ON_WAFFLE_ICECREAM);
							}

							// Dropping 64 counts toward Global.NoOfIceCreamDishesMade before any
							// child is looked up.
							if (ingredientId == 64)
							{
								Global.NoOfIceCreamDishesMade+=1;
							}

							// Looks for the first hidden child with this ID. Each child passed
							// over before it clears matched and added, so both end false when no
							// hidden child matches, and then the ID is not recorded.
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId && !item.GetChild(i).gameObject.activeSelf)
								{
									item.GetChild(i).gameObject.SetActive(true);
									matched = true;
									added = true;
									ingredientIDs.Add(ingredientId);
									break;
								}
								matched = false;
								added = false;
							}
						}
						else
						{
							// An empty slab only starts with 57 or 64. Other IDs leave it empty
							// but still reach the rebuild below.
							if (ingredientId == 57 || ingredientId == 64)
							{
								SoundManager.instance.PlaySFX(SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE);
								if (ingredientId == 64)
								{
									Global.NoOfIceCreamDishesMade+=1;
								}

								ingredientIDs.Add(ingredientId);
								matched = true;
								added = true;
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}

				ingredientIDs.Sort();

				productPrice = 0;
				XP = 0;
				spriteName = string.Empty;
				
				for (int i = 0; i < ingredientIDs.Count; i++)
				{
					int index = 0;
					// IDs 57–65 map to slots 0–8, and mode 1 starts the price at 0 rather than 7.
					// Example: 57 and 59 add the prices of slots 0 and 2.
					switch (ingredientIDs[i])
					{
						case 57:
							index = 0;
							break;
						case 58:
							index = 1;
							break;
						case 59:
							index = 2;
							break;
						case 60:
							index = 3;
							break;
						case 61:
							index = 4;
							break;
						case 62:
							index = 5;
							break;
						case 63:
							index = 6;
							break;
						case 64:
							index = 7;
							break;
						case 65:
							index = 8;
							break;
					}
					spriteName = spriteName + ingredientIDs[i] + ",";
					var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
					productPrice += iu.price[iu.upgradeLevel];
					XP += Ingredients.IngredientXP[ingredientIDs[i]];
				}

				// CheckWaffleSlab only refreshes ingredientContains; an unfinished slab is not
				// matched against the catalog.
				CheckWaffleSlab();
				break;
			case 2:
				{
					// Mode 2 copies the slab's active children only onto an empty holder, showing
					// same-named children under item. added and matched are then set true whether
					// or not anything was copied.
					if (selectedItem != null && selectedItem.name.Contains("Slab"))
					{
						SoundManager.instance.PlaySFX(SoundState.SFX_DROP_WAFFLE_ICECREAM_ON_PLATE);
						if (ingredientIDs.Count <= 0)
						{
							for (int i = 0; i < selectedItem.childCount; i++)
							{
								if (selectedItem.GetChild(i).gameObject.activeSelf)
								{
									ingredientIDs.Add(selectedItem.GetChild(i).gameObject
										.GetComponent<IngredientDetails>().ID);
									item.Find(selectedItem.GetChild(i).name).gameObject.SetActive(true);
								}
							}
						}
					}

					added = true;
					matched = true;
					ingredientIDs.Sort();

					productPrice = 0;
					int index = 0;
					XP = 0;
					spriteName = string.Empty;
					// The slot map here lists only 57, 58 and 62–65.
					for (int i = 0; i < ingredientIDs.Count; i++)
					{
						switch (ingredientIDs[i])
						{
							case 57:
								index = 0;
								break;
							case 58:
								index = 1;
								break;
							case 62:
								index = 5;
								break;
							case 63:
								index = 6;
								break;
							case 64:
								index = 7;
								break;
							case 65:
								index = 8;
								break;
						}
						spriteName = spriteName + ingredientIDs[i] + ",";
						var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
						productPrice += iu.price[iu.upgradeLevel];

						XP += Ingredients.IngredientXP[ingredientIDs[i]];
						CheckWaffleSlab();
					}
				}
				break;
		}

	}


	/// <summary>
	/// Same parse-and-scan as CheckProduct, but over the fixed catalog slice 0–26 whatever the
	/// city. productID is only written on a full ordered match.
	/// </summary>
	public void CheckProductLorraraStreet()
	{
		// One int fewer than the pieces, because of the trailing comma in spriteName.
		string[] substrings = spriteName.Split(',');
        
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
        
		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 27;
        
		GameObject customerOrder = null;
        
		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Identical scan to CheckProductLorraraStreet over slice 0–26, used by the space street.
	/// </summary>
	public void CheckProductSpaceStreet()
	{
		// Pieces minus one, skipping the empty tail after the last comma.
		string[] substrings = spriteName.Split(',');
        
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}

		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 27;

		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Only converts spriteName into ingredientContains; no catalog search, so matched and
	/// productID are untouched.
	/// </summary>
	public void CheckWaffleSlab()
	{
		string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];
		
		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
	}

	/// <summary>
	/// Catalog scan for served waffle plates over slice 0–99, the widest fixed slice in this class
	/// except ice cream.
	/// </summary>
	public void CheckProductWaffle()
	{
		// Same trailing-comma rule as the other Check methods.
		string[] substrings = spriteName.Split(',');
		
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];
		
		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
		
		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 100;


		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;
			
			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}
				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Catalog scan for the breakfast kitchen over slice 0–26.
	/// </summary>
	public void CheckProductBreakfast()
	{
		// The key was built from sorted IDs, so the parsed array is ascending.
		string[] substrings = spriteName.Split(',');
		
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];
		
		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
		
		//Food Matcher start and end index values
		int startIndex =0;
		int endIndex = 27;
		
		
		GameObject customerOrder = null;
		
		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;
			
			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}
				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}
		
		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}


	/// <summary>
	/// Bakery kitchen gated by canPutIngredients. The first drop must be 20 or 21 and selects
	/// SquareCakeBase or RoundCakeBase as itemChild. Later drops are looked up among itemChild's
	/// children and given sprites by base shape, plate type (parent PlateDetails ID) and upgrade
	/// tier.
	/// </summary>
	public void SetPlateItemsForBakery (int ingredientId)
	{
		if (canPutIngredients)
		{
            // An empty plate only takes one of the two cake bases.
            if (ingredientId != 20 && ingredientId != 21 && ingredientIDs.Count == 0)
            {
                return;
            }

			if (ingredientId != -1)
			{
				if (!ingredientIDs.Contains(ingredientId))
				{
					if (ingredientIDs.Count > 0)
					{
						// A second base ID on a started cake adds nothing, but price and key are
						// still rebuilt below.
						if (ingredientId != 20 && ingredientId != 21)
						{
							added = true;
							int pType = item.parent.GetComponent<PlateDetails>().ID;
							ingredientIDs.Add(ingredientId);

							// itemChild is used here without a null check, so it must have been
							// found by the base drop.
							for (int i = 0; i < itemChild.childCount; i++)
							{
								int id = itemChild.GetChild(i).GetComponent<IngredientDetails>().ID;

								if (id == ingredientId)
								{
									itemChild.GetChild(i).gameObject.SetActive(true);

									if (itemChild.name.Equals("SquareCakeBase") )
									{
										switch (ingredientId)
										{
											case 22:
                                                // On the square base, butter cream (22) only gets
                                                // its sprite and sound when onboarding is off or on
                                                // one of the two butter cream steps. The ID has
                                                // already been recorded and the child shown either
                                                // way.
                                                if (!OnBoarding.instance.onBoardingPlaying || 
                                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnButterCream ||
                                                    OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragOnButterCreamAgain)
                                                {
                                                    SoundManager.instance.PlaySFX(SoundState.SFX_CREAM_ON_CAKE);

                                                    var level = UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                        .ingredientUpgrade[2].upgradeLevel;
                                                    // Plate 0 uses the regular sprite and plates 1 and 2
                                                    // the m-prefixed one. Any other plate keeps whatever
                                                    // sprite the child already had.
                                                    switch (pType)
                                                    {
                                                        case 0:
                                                            itemChild.GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = BakeryKitchenManager.instance
                                                                    .butterCreamSquareSprite[level];
                                                            break;
                                                        case 1:
                                                            itemChild.GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = BakeryKitchenManager.instance
                                                                    .mButterCreamSquareSprite[level];
                                                            break;
                                                        case 2:
                                                            itemChild.GetChild(i)
                                                                .GetComponent<SpriteRenderer>()
                                                                .sprite = BakeryKitchenManager.instance
                                                                    .mButterCreamSquareSprite[level];
                                                            break;
                                                    }

                                                    // During the square cake tutorial this drop moves to
                                                    // the next prompt. Which prompt depends on whether
                                                    // the tutorial ordered the plain or the glazed
                                                    // square cake and on the current step.
                                                    if (OnBoarding.instance.onBoardingPlaying &&
                                                        OnBoarding.instance.orderedSquareCake &&
                                                        OnBoarding.instance.currentBoardingID ==
                                                        InGameBoardingIDs.DragOnButterCream)
                                                    {
                                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs
                                                            .DragOnButterCream);
                                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs
                                                            .SelectTheButterCreamCake);
                                                    }

                                                    if (OnBoarding.instance.onBoardingPlaying &&
                                                        OnBoarding.instance.orderedGlazedSquareCake &&
                                                        OnBoarding.instance.currentBoardingID ==
                                                        InGameBoardingIDs.DragOnButterCreamAgain)
                                                    {
                                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs
                                                            .DragOnButterCreamAgain);
                                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs
                                                            .TapOnGlaze);
                                                    }
                                                }

                                                break;
                                            case 23:
                                                // Glaze (23) is limited to the DragGlazeOnCake step
                                                // while onboarding plays. Plate 0 uses the regular
                                                // glaze sprite and any other plate the m variant,
                                                // tiered by upgrade slot 3.
                                                if (!OnBoarding.instance.onBoardingPlaying ||
                                                    OnBoarding.instance.currentBoardingID ==
                                                    InGameBoardingIDs.DragGlazeOnCake)
                                                {
                                                    SoundManager.instance.PlaySFX(SoundState.SFX_CREAM_ON_CAKE);
                                                    if (pType == 0)
                                                    {
                                                        itemChild.GetChild(i)
                                                            .GetComponent<SpriteRenderer>()
                                                            .sprite = BakeryKitchenManager.instance
                                                                .glazeSquareSprite[UpgradeManager
                                                                    .ingredientUpgardePerCity[Global.cityID]
                                                                    .ingredientUpgrade[3].upgradeLevel];
                                                    }
                                                    else
                                                    {
                                                        itemChild.GetChild(i)
                                                            .GetComponent<SpriteRenderer>()
                                                            .sprite = BakeryKitchenManager.instance
                                                                .mGlazeSquareSprite[UpgradeManager
                                                                    .ingredientUpgardePerCity[Global.cityID]
                                                                    .ingredientUpgrade[3].upgradeLevel];
                                                    }

                                                    if (OnBoarding.instance.onBoardingPlaying &&
                                                        OnBoarding.instance.orderedGlazedSquareCake &&
                                                        OnBoarding.instance.currentBoardingID ==
                                                        InGameBoardingIDs.DragGlazeOnCake)
                                                    {
                                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs
                                                            .DragGlazeOnCake);
                                                        OnBoarding.instance.DisplayInGameOnBoarding(
                                                            InGameBoardingIDs.SelectTheGlazedButterCreamCake);
                                                    }
                                                }

                                                break;
                                            // Strawberry, cherry, pineapple and kiwi read upgrade
                                            // slots 4, 6, 5 and 7 for their tier.
                                            case 24:
                                                itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
                                                    BakeryKitchenManager.instance
                                                        .strawberrySquareSprite[UpgradeManager
                                                            .ingredientUpgardePerCity[Global.cityID]
                                                            .ingredientUpgrade[4].upgradeLevel];
                                                break;
                                            case 25:
                                                // Pineapple and kiwi use the round-shaped sprite on
                                                // plates 3 and above even on the square base, and
                                                // the other sprite on plates 0–2.
                                                if (pType < 3)
                                                {
                                                    itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
                                                        BakeryKitchenManager.instance.pineappleSprite[
                                                            UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[5].upgradeLevel];
                                                }
                                                else
                                                {
                                                    itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
                                                        BakeryKitchenManager.instance.roundPineappleSprite[
                                                            UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[5].upgradeLevel];
                                                }

                                                break;
                                            case 26:
                                                itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
                                                    BakeryKitchenManager.instance.cherrySprite[
                                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                            .ingredientUpgrade[6].upgradeLevel];
                                                break;
                                            case 27:
                                                if (pType < 3)
                                                {
                                                    itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
                                                        BakeryKitchenManager.instance.kiwiSprite[
                                                            UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[7].upgradeLevel];
                                                }
                                                else
                                                {
                                                    itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
                                                        BakeryKitchenManager.instance.roundKiwiSprite[
                                                            UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[7].upgradeLevel];
                                                }

                                                break;
                                        }
									}
									else if (itemChild.name.Equals("RoundCakeBase"))
									{
										switch (ingredientId)
										{
											case 22:
                                                SoundManager.instance.PlaySFX(SoundState.SFX_CREAM_ON_CAKE);

                                                // Round base butter cream: plate 3 uses the regular
                                                // sprite and plates 4 and 5 the m variant. Plates
                                                // below 3 keep the child's current sprite.
                                                switch (pType)
                                                {
                                                    case 3:
                                                        itemChild.GetChild(i)
                                                            .GetComponent<SpriteRenderer>()
                                                            .sprite = BakeryKitchenManager.instance
                                                                .butterCreamRoundSprite[UpgradeManager
                                                                    .ingredientUpgardePerCity[Global.cityID]
                                                                    .ingredientUpgrade[2].upgradeLevel];
                                                        break;
                                                    case 4:
                                                        itemChild.GetChild(i)
                                                            .GetComponent<SpriteRenderer>()
                                                            .sprite = BakeryKitchenManager.instance
                                                                .mButterCreamRoundSprite[UpgradeManager
                                                                    .ingredientUpgardePerCity[Global.cityID]
                                                                    .ingredientUpgrade[2].upgradeLevel];
                                                        break;
                                                    case 5:
                                                        var level = UpgradeManager
                                                            .ingredientUpgardePerCity[Global.cityID]
                                                            .ingredientUpgrade[2].upgradeLevel;
                                                        itemChild.GetChild(i)
                                                            .GetComponent<SpriteRenderer>()
                                                            .sprite = BakeryKitchenManager.instance
                                                                .mButterCreamRoundSprite[
                                                                    level];
                                                        break;
                                                }
                                                break;
											case 23:
                                                SoundManager.instance.PlaySFX(SoundState.SFX_CREAM_ON_CAKE);

                                                // Round glaze: plate 3 uses the regular sprite and
                                                // any other plate the m variant, tiered by upgrade
                                                // slot 3.
                                                if (pType == 3)
                                                {
                                                    itemChild.GetChild(i)
                                                        .GetComponent<SpriteRenderer>()
                                                        .sprite = BakeryKitchenManager.instance.glazeRoundSprite[
                                                            UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[3].upgradeLevel];
                                                }
                                                else
                                                {
                                                    itemChild.GetChild(i)
                                                        .GetComponent<SpriteRenderer>()
                                                        .sprite = BakeryKitchenManager.instance.mGlazeRoundSprite[
                                                            UpgradeManager.ingredientUpgardePerCity[Global.cityID]
                                                                .ingredientUpgrade[3].upgradeLevel];
                                                }

                                                break;
										case 24:
											itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
												BakeryKitchenManager.instance
													.strawberryRoundSprite[UpgradeManager
														.ingredientUpgardePerCity[Global.cityID]
														.ingredientUpgrade[4].upgradeLevel];
											break;
										case 25:
											if (pType < 3)
                                            {
												itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
													BakeryKitchenManager.instance.pineappleSprite[
														UpgradeManager.ingredientUpgardePerCity[Global.cityID]
															.ingredientUpgrade[5].upgradeLevel];
                                            }
                                            else
                                            {
												itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
													BakeryKitchenManager.instance.roundPineappleSprite[
														UpgradeManager.ingredientUpgardePerCity[Global.cityID]
															.ingredientUpgrade[5].upgradeLevel];
											}
											break;
										case 26:
											itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
												BakeryKitchenManager.instance.cherrySprite[
													UpgradeManager.ingredientUpgardePerCity[Global.cityID]
														.ingredientUpgrade[6].upgradeLevel];
											break;
										case 27:
											if (pType < 3)
                                            {
												itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
													BakeryKitchenManager.instance.kiwiSprite[
														UpgradeManager.ingredientUpgardePerCity[Global.cityID]
															.ingredientUpgrade[7].upgradeLevel];
											}
                                            else
                                            {
												itemChild.GetChild(i).GetComponent<SpriteRenderer>().sprite =
													BakeryKitchenManager.instance.roundKiwiSprite[
														UpgradeManager.ingredientUpgardePerCity[Global.cityID]
															.ingredientUpgrade[7].upgradeLevel];
											}
											break;
										}
									}

									break;
								}
							}
						}
					}
					else
					{
						// First drop: the ID is recorded and the item's renderer turned on before
						// the base child is looked up by name.
						ingredientIDs.Add(ingredientId);
						item.GetComponent<SpriteRenderer>().enabled = true;
					
						int pType = item.parent.GetComponent<PlateDetails>().ID;
					
						switch (ingredientId)
						{
							case 20: itemChild = item.Find("SquareCakeBase"); break;
							case 21: itemChild = item.Find("RoundCakeBase"); break;
						}
					
						// If the named child is missing or its IngredientDetails ID differs, the
						// ID stays recorded but no base is shown.
						if (itemChild != null && itemChild.GetComponent<IngredientDetails>().ID == ingredientId)
						{
							itemChild.gameObject.SetActive(true);
							switch (ingredientId)
							{
								case 20:
									itemChild.GetComponent<SpriteRenderer>().enabled = true;
									// Plates 0 and 3 use the regular base sprite and other plates
									// the m variant. The tier comes from upgrade slot 0 for the
									// square base and slot 1 for the round.
									if (pType == 0 || pType==3)
									{
			                            itemChild.GetComponent<SpriteRenderer>().sprite = BakeryKitchenManager.instance.squareCakeBaseSprite[
											                                              UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel];
									}
									else
									{
			                            itemChild.GetComponent<SpriteRenderer>().sprite = BakeryKitchenManager.instance.mSquareCakeBaseSprite[
											                                              UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel];
									}

									break;
								case 21:
									itemChild.GetComponent<SpriteRenderer>().enabled = true;
									if (pType == 0 || pType == 3)
									{
										itemChild.GetComponent<SpriteRenderer>().sprite = BakeryKitchenManager.instance.roundCakeBaseSprite[
											UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel];
									}
									else
									{
										itemChild.GetComponent<SpriteRenderer>().sprite = BakeryKitchenManager.instance.mRoundCakeBaseSprite[
											UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel];
									}

									break;
							}
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}

			ingredientIDs.Sort();

			productPrice = 0;

			XP = 0;

            spriteName = string.Empty;

			Debug.Log("ING_IDS:" + ingredientIDs.Count);

			int index = 0;
			for (int i = 0; i < ingredientIDs.Count; i++)
			{
				spriteName = spriteName + ingredientIDs[i] + ",";

				// IDs 20–27 map to slots 0–7, starting from 0. Example: round base 21 with
				// toppings 22 and 26 sums the prices of slots 1, 2 and 6.
				switch (ingredientIDs[i])
				{
					case 20: index = 0; break;
					case 21: index = 1; break;
					case 22: index = 2; break;
					case 23: index = 3; break;
					case 24: index = 4; break;
					case 25: index = 5; break;
					case 26: index = 6; break;
					case 27: index = 7; break;
				}

				var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];

				productPrice += iu.price[iu.upgradeLevel];

				Debug.Log("productPrice:\t" + productPrice);

	            XP += Ingredients.IngredientXP[ingredientIDs[i]];
	        }
		
			CheckProductForBakery();
		}
	}

	/// <summary>
	/// Catalog scan for cakes over slice 0–66.
	/// </summary>
	public void CheckProductForBakery()
	{
		// Pieces minus one because of the trailing comma.
		string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}

		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 67;

		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

    /// <summary>
    /// Sandwich kitchen gated by canPutIngredients. 28 must come first and lays the bread and the
    /// DownBread child. Each later filling is shown, counted in activeChild, and the whole visible
    /// stack is repositioned.
    /// </summary>
    public void SetPlateItemsForSandwichStreet(int ingredientId)
	{
		if (canPutIngredients)
		{
			if (ingredientId != -1)
			{
				if (!ingredientIDs.Contains(ingredientId))
				{
					// The sound plays for every new ID, including a non-28 first drop that is
					// refused just below.
					SoundManager.instance.PlaySFX(SoundState.SFX_TOPPING_ON_SANDWICH);

					if (ingredientIDs.Count > 0)
					{
						added = true;
						ingredientIDs.Add(ingredientId);

						float offset = 0;
						float offsetX = 0;

						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;

							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								activeChild++;
								break;
							}
						}
						// The base height grows by sandwich_Item_CountOffSet for each layer shown;
						// with three layers it starts at three times that offset.
						offset = SandwichKitchenManager.instance.sandwich_Item_CountOffSet * activeChild;

						// Walks children 7 down to 0, and each visible one adds its own Y offset
						// to a running total before being placed, so lower-index children sit
						// higher. X is per child, not cumulative. Example: base 2c with children 3
						// and 0 visible puts child 3 at 2c+Y[3] and child 0 at 2c+Y[3]+Y[0]. item
						// needs at least eight children.
						for (int i = 7; i >= 0; i--)
						{
							if (item.GetChild(i).gameObject.activeInHierarchy)
							{
								offsetX = 0;
								offset += SandwichKitchenManager.instance.sandwich_Item_OffsetForY[i];
								offsetX += SandwichKitchenManager.instance.sandwich_Item_OffsetForX[i];

								item.transform.GetChild(i).transform.localPosition = new Vector3(offsetX, offset, 0);
							}
						}

						// Every visible child with one of the six listed names is set to the first
						// sprite of its array; other names are left as they are.
						for (int i = 0; i < item.childCount; i++)
						{
							GameObject childObject = item.GetChild(i).gameObject;
							SpriteRenderer image = childObject.GetComponent<SpriteRenderer>();

							if (childObject.activeSelf && image != null)
							{

								switch (childObject.name)
								{
									case "Onion":
										image.sprite = SandwichKitchenManager.instance.onionSprites[0];
										break;

									case "Ham":
										image.sprite = SandwichKitchenManager.instance.hamSprites[0];
										break;

									case "Lettuce":
										image.sprite = SandwichKitchenManager.instance.lettuceSprites[0];
										break;

									case "Tomato":
										image.sprite = SandwichKitchenManager.instance.tomatoSprites[0];
										break;

									case "Avocado":
										image.sprite = SandwichKitchenManager.instance.avocadoSprites[0];
										break;

									case "Cheese":
										image.sprite = SandwichKitchenManager.instance.cheeseSprites[0];
										break;
								}
							}
						}
					}
					else
					{
						// An empty sandwich only starts with 28; anything else returns with
						// nothing recorded.
						if (ingredientId != 28)
						{
							return;
						}
						else
						{
							ingredientIDs.Add(ingredientId);
							// The item is made visible in case a reset left it hidden.
							if (!item.gameObject.activeSelf)
							{
								item.gameObject.SetActive(true);
							}

							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;

								if (id == ingredientId)
								{
									// The bread tier comes from upgrade slot 0's level and is
									// applied to child 0 and to DownBread. The matching child is
									// placed at the first position of layer1.
									int pieceSpritesIndex =
										                   UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
									item.GetChild(0).GetComponent<SpriteRenderer>().sprite = SandwichKitchenManager.instance.breadSprites[pieceSpritesIndex];

									item.GetChild(i).gameObject.SetActive(true);
									activeChild++;
									
									item.Find("DownBread").gameObject.SetActive(true);

									item.GetChild(i).localPosition = SandwichKitchenManager.instance.itemPosition.layer1[0].localPosition;
									item.Find("DownBread").GetComponent<SpriteRenderer>().sprite = SandwichKitchenManager.instance.downBreadSprites[pieceSpritesIndex];
									break;
								}
							}
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}

			ingredientIDs.Sort();

			productPrice = 0;

			XP = 0;

			spriteName = string.Empty;

			for (int i = 0; i < ingredientIDs.Count; i++)
			{
				spriteName = spriteName + ingredientIDs[i] + ",";

				int index = 0;

				// IDs 28–34 map to slots 0–6. Example: 28 with 30 sums the prices of slots 0 and
				// 2.
				switch (ingredientIDs[i])
				{
					//sandwich
					case 28:
						index = 0;
						break;
					case 29:
						index = 1;
						break;
					case 30:
						index = 2;
						break;
					case 31:
						index = 3;
						break;
					case 32:
						index = 4;
						break;
					case 33:
						index = 5;
						break;
					case 34:
						index = 6;
						break;
				}

				var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];

				productPrice += iu.price[iu.upgradeLevel];
                XP += Ingredients.IngredientXP[ingredientIDs[i]];
            }

			CheckProductSandwichStreet();
		}
	}

	/// <summary>
	/// Catalog scan for sandwiches over slice 0–55.
	/// </summary>
	public void CheckProductSandwichStreet()
	{
		// Pieces minus one for the trailing comma.
		string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}

		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 56;

		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Same shape as the Mexican street. An ID of 37 or less is accepted on a non-empty plate only
	/// while none of 35, 36 and 37 is present, and larger IDs are extras that set added. The price
	/// starts from appliance slot 2's capacity instead of slot 3.
	/// </summary>
	public void SetPlateItemsForAsianStreet(int ingredientId)
	{
		if (canPutIngredients)
		{
			if (ingredientId != -1)
			{
				if (!ingredientIDs.Contains(ingredientId))
				{
					// Plays for every new ID before the rules decide.
					SoundManager.instance.PlaySFX(SoundState.SFX_ASIAN_FOOD_ON_PLATE);
					if (ingredientIDs.Count > 0)
					{
						if (ingredientId <= 37) //For Soba Noodles
						{
							if (!ingredientIDs.Contains(37) && !ingredientIDs.Contains(36) && !ingredientIDs.Contains(35))
							{
								ingredientIDs.Add(ingredientId);
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
						else //For other Ingredients
						{
							added = true;
							ingredientIDs.Add(ingredientId);
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									break;
								}
							}
						}
					}
					else
					{
						ingredientIDs.Add(ingredientId);
						// First drop: added unless it is 35, 36 or 37.
						if (ingredientId != 37 && ingredientId != 36 && ingredientId != 35)
						{
							added = true;
						}

						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}

				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}
            
			ingredientIDs.Sort();
            
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
			productPrice = iu.capacity[iu.upgradeLevel];
            XP = 0;
            spriteName = string.Empty;
			int index = 0;
            for (int i = 0; i < ingredientIDs.Count; i++)
            {
				// IDs 35–40 map to slots 0–5. Example: 35 with 39 adds the prices of slots 0 and 4
				// to the capacity.
				switch (ingredientIDs[i])
				{
					case 35:
						index = 0;
						break;
					case 36:
						index = 1;
						break;
					case 37:
						index = 2;
						break;
					case 38:
						index = 3;
						break;
					case 39:
						index = 4;
						break;
					case 40:
						index = 5;
						break;
				}
                spriteName = spriteName + ingredientIDs[i] + ",";
				var iu1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu1.price[iu1.upgradeLevel];
                XP += Ingredients.IngredientXP[ingredientIDs[i]];
            }

			CheckProductAsianStreet();
		}
	}

	/// <summary>
	/// Catalog scan for the Asian street over slice 0–26.
	/// </summary>
	public void CheckProductAsianStreet()
	{
		// Pieces minus one, as in every Check method.
		string[] substrings = spriteName.Split(',');
        
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
        
		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 27;

		GameObject customerOrder = null;
        
		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// BBQ kitchen with no canPutIngredients gate. What an ID may do depends on the plate type from
	/// the parent's PlateDetails: 6–8 (drinks), 9–11 and 4–5 (sides, per the inline comments) and
	/// 0–3 (mains). The tests run in source order, so 46 and 48 follow the branch of the plate they
	/// are dropped on.
	/// </summary>
	public void SetPlateItemsForBBQStreet(int ingredientId)
	{
		if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				int plateType = item.parent.GetComponent<PlateDetails>().ID;

				// 41 skips the generic sound here and plays its own grilled sound once it is
				// placed.
				if (ingredientId != 41)
				{
					SoundManager.instance.PlaySFX(SoundState.SFX_BBQ_ITEM_ON_PLATE);
				}

				// Set Drink
				if ((ingredientId == 45 || ingredientId == 47) && (plateType == 6 || plateType == 7 || plateType == 8))
				{
					// 45 needs the item already visible and shows its first child; 47 makes the
					// item itself visible. Both set added. 45 during the root beer step also
					// raises BBQKitchenManager.ingredientSetOnPlate.
					if (item.gameObject.activeSelf == true && ingredientId == 45)
					{
						ingredientIDs.Add(ingredientId);
						added = true;

						item.GetChild(0).gameObject.SetActive(true);

						if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.rootBeerOnThePlate)
						{
							BBQKitchenManager.ingredientSetOnPlate = true;
						}
					} else if (ingredientId == 47)
					{
						ingredientIDs.Add(ingredientId);
						added = true;
						item.gameObject.SetActive(true);
					}
					else
					{
						return;
					}
				}
				else if ((ingredientId == 46 || ingredientId == 50) && (plateType == 9 || plateType == 10 || plateType == 11)) // Set Side
				{
					// Same pattern for plates 9–11: 46 needs the visible item and shows its first
					// child, while 50 shows the item. The grilled potato step raises the
					// onboarding flag.
					if (item.gameObject.activeSelf == true && ingredientId == 46)
					{
						ingredientIDs.Add(ingredientId);
						added = true;
						item.GetChild(0).gameObject.SetActive(true);

						if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragGrilledPotatoOnCornDogPlate)
						{
							BBQKitchenManager.ingredientSetOnPlate = true;
						}
					}
					else if (ingredientId == 50)
					{
						ingredientIDs.Add(ingredientId);
						added = true;

						item.gameObject.SetActive(true);
					}
					else
					{
						return;
					}
				}
				else if (plateType >= 0 && plateType <= 3 &&
				         (ingredientId == 41 || ingredientId == 44 || ingredientId == 46 || ingredientId == 48)) //if plate type is Mains
				{
					// 41 and 48 need the item visible and show every child carrying that ID,
					// because the loop does not break. 41 during the pork chop step moves
					// onboarding to serving.
					if (ingredientId != 44 && ingredientId != 46)
					{
						if (item.gameObject.activeSelf == true)
						{
							if (ingredientId == 41 || ingredientId == 48)
							{
								ingredientIDs.Add(ingredientId);
								SoundManager.instance.PlaySFX(SoundState.SFX_BBQ_GRILLED_CHICKEN_ON_PLATE);
								added = true;
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);
									}
								}

								if (ingredientId == 41)
								{
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragPorkChopOnPlate && OnBoarding.instance.onBoardingPlaying)
									{
										OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dragPorkChopOnPlate);
										OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.servePorkChopToCustomer);
									}
								}
							}
							else
							{
								return;
							}
						}
						else
						{
							return;
						}
					}
					else if (ingredientId == 44)
					{
						// On a main plate 44 and 46 exclude each other, and both need the item
						// visible.
						if (!ingredientIDs.Contains(46) && item.gameObject.activeSelf == true)
						{
							ingredientIDs.Add(ingredientId);
							added = true;
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
								}
							}
						}
						else
						{
							return;
						}
					}
					else if (ingredientId == 46)
					{
						if (!ingredientIDs.Contains(44) && item.gameObject.activeSelf == true)
						{
							ingredientIDs.Add(ingredientId);
							added = true;
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
								}
							}
						}
						else
						{
							return;
						}
					}
				}
				else if ((plateType == 4 || plateType == 5) &&
				         (ingredientId == 48 || ingredientId == 49 || ingredientId == 42 || ingredientId == 43)) //if plate type is Sides
				{
					// Plates 4 and 5 accept 48, 49, 42 and 43, make the item visible and show
					// every matching child. 42 during the mash potato step raises the onboarding
					// flag.
					ingredientIDs.Add(ingredientId);
					added = true;
					if (item.gameObject.activeSelf == false)
					{
						item.gameObject.SetActive(true);
					}
					for (int i = 0; i < item.childCount; i++)
					{
						int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
						if (id == ingredientId)
						{
							item.GetChild(i).gameObject.SetActive(true);
						}
					}

					if (ingredientId == 42)
					{
						if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dragMashPotatoToPlate)
						{
                            BBQKitchenManager.ingredientSetOnPlate = true;
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}

		ingredientIDs.Sort();
		// Main plates start from appliance slot 2's preparation time, plates 4–5 from slot 3's,
		// and any other plate type from 0.
		var plateTypeA = item.parent.GetComponent<PlateDetails>().ID;
		productPrice = 0;
		if (plateTypeA >= 0 && plateTypeA <= 3)
		{
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
			productPrice = iu.preprationTime[iu.upgradeLevel];
		}
		else if (plateTypeA == 4 || plateTypeA == 5)
		{
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
			productPrice = iu.preprationTime[iu.upgradeLevel];
		}

		XP = 0;

		spriteName = string.Empty;
        
		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			spriteName = spriteName + ingredientIDs[i] + ",";
            
			int index = 0;

			// IDs 41–50 map to slots 0–9. Example: a main plate holding 41 and 44 totals slot 2
			// preparation time plus the prices of ingredient slots 0 and 3.
			switch (ingredientIDs[i])
			{
				case 41:
					index = 0;
					break;
				case 42:
					index = 1;
					break;
				case 43:
					index = 2;
					break;
				case 44:
					index = 3;
					break;
				case 45:
					index = 4;
					break;
				case 46:
					index = 5;
					break;
				case 47:
					index = 6;
					break;
				case 48:
					index = 7;
					break;
				case 49:
					index = 8;
					break;
				case 50:
					index = 9;
					break;
			}

			var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];

			productPrice += iu.price[iu.upgradeLevel];
            XP += Ingredients.IngredientXP[ingredientIDs[i]];
        }

		CheckProductBBQStreet();
	}


	/// <summary>
	/// Ramen kitchen with the same plate-type routing as BBQ. Drinks 118 and 120 go on plates 6–8,
	/// 119 and 123 on 9–11, 114, 117, 119 and 121 on mains 0–3, and 121, 122, 115 and 116 on plates
	/// 4–5. Unlike BBQ, 120 and 123 leave added as it was.
	/// </summary>
	public void SetPlateItemsForRamenStreet(int ingredientId)
	{
		if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				int plateType = item.parent.GetComponent<PlateDetails>().ID;
				
				// Set Drink
				if ((ingredientId == 118 || ingredientId == 120) && (plateType == 6 || plateType == 7 || plateType == 8))
				{
					// 118 needs the item visible and shows its first two children. The kombucha
					// step raises RamenStreetKitchenManager.ingredientSetOnPlate.
					if (item.gameObject.activeSelf == true && ingredientId == 118)
					{
						ingredientIDs.Add(ingredientId);
						Debug.Log("Setting True Here 1");
						added = true;
						
						item.GetChild(0).gameObject.SetActive(true);
						item.GetChild(1).gameObject.SetActive(true);
                        
                        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.placeKombuchaTea)
                        {
                            RamenStreetKitchenManager.ingredientSetOnPlate = true;
                        }
					} else if (ingredientId == 120)
					{
						ingredientIDs.Add(ingredientId);
						Debug.Log("Setting True Here 2");
						item.gameObject.SetActive(true);
					}
					else
					{
						return;
					}
				}
				else if ((ingredientId == 119 || ingredientId == 123) && (plateType == 9 || plateType == 10 || plateType == 11)) // Set Side
				{
					// 119 on plates 9–11 shows the first child and plays the nori sound. The nori
					// step raises the onboarding flag.
					if (item.gameObject.activeSelf == true && ingredientId == 119)
					{
						ingredientIDs.Add(ingredientId);
						Debug.Log("Setting True Here 3");
						added = true;
						item.GetChild(0).gameObject.SetActive(true);
					    Debug.Log("Should Play Nori SOund Here");
					    if(ingredientId==119)
					    {
					        SoundManager.instance.PlaySFX(SoundState.SFX_TAKOYAKI_ADDING_NORI);
					    }
						if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.placeNori)
						{
							RamenStreetKitchenManager.ingredientSetOnPlate = true;
						} 
					}
					else if (ingredientId == 123)
					{
						ingredientIDs.Add(ingredientId);
						Debug.Log("Setting True Here 4");
						
						item.gameObject.SetActive(true);
					}
					else
					{
						return;
					}
				}
				else if (plateType >= 0 && plateType <= 3 &&
				         (ingredientId == 114 || ingredientId == 117 || ingredientId == 119 || ingredientId == 121)) //if plate type is Mains
				{
					if (ingredientId != 117 && ingredientId != 119)
					{
						if (item.gameObject.activeSelf == true)
						{
							// 114 and 121 need the item visible and show every child with that ID.
							// 114 during the noodle release step raises the onboarding flag.
							if (ingredientId == 114 || ingredientId == 121)
							{
								ingredientIDs.Add(ingredientId);
								Debug.Log("Setting True Here 7");
								added = true;
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										
										item.GetChild(i).gameObject.SetActive(true);
										if(ingredientId==114)
										{
											SoundManager.instance.PlaySFX(SoundState.SFX_NOODLES_POT_ADDING_KATSU);
										    Debug.Log("Play Noodles Add sound");
										}
                                        if(ingredientId==121)
                                        {
                                            SoundManager.instance.PlaySFX(SoundState.SFX_NOODLES_POT_ADDING_KATSU);
                                            Debug.Log("Play Katsu Add sound");
                                        }
									}
								}

                                if (ingredientId == 114)
								{
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.releaseNoodles && OnBoarding.instance.onBoardingPlaying)
									{
                                        RamenStreetKitchenManager.ingredientSetOnPlate = true;
									}
								}
							}
							else
							{
								return;
							}
						}
						else
						{
							return;
						}
					}
					else if (ingredientId == 117)
					{
						// 117 and 119 exclude each other on a main plate and need the item
						// visible.
						if (!ingredientIDs.Contains(119) && item.gameObject.activeSelf == true)
						{
							ingredientIDs.Add(ingredientId);
							Debug.Log("Setting True Here 5");
							added = true;
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									if(ingredientId == 117)
									{
										SoundManager.instance.PlaySFX(SoundState.SFX_NOODLES_POT_ADDING_EGG);
									    Debug.Log("Play Egg Add sound");    
									}
								}
							}
						} else
						{
							return;
						}
					}
					else if (ingredientId == 119)
					{
						if (!ingredientIDs.Contains(117) && item.gameObject.activeSelf == true)
						{
							ingredientIDs.Add(ingredientId);
							Debug.Log("Setting True Here 6");
							added = true;
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
								    if(ingredientId == 119)
								    {
								        SoundManager.instance.PlaySFX(SoundState.SFX_NOODLES_POT_ADDING_NORI);
								        Debug.Log("Play Nori Add sound");    
								    }
								} 
							}
						} else 
						{
							return;
						}
					}
				}
				else if ((plateType == 4 || plateType == 5) &&
				         (ingredientId == 121 || ingredientId == 122 || ingredientId == 115
				          || ingredientId == 116)) //if plate type is Sides
				{
					// Plates 4 and 5 make the item visible and show every matching child. 115
					// during the onigiri step raises the onboarding flag.
					ingredientIDs.Add(ingredientId);
					added = true;
					if (item.gameObject.activeSelf == false)
					{
						item.gameObject.SetActive(true);
					}
					for (int i = 0; i < item.childCount; i++)
					{
						int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
						if (id == ingredientId)
						{
							item.GetChild(i).gameObject.SetActive(true);
						}
					    if(ingredientId ==121)
					    {
                            SoundManager.instance.PlaySFX(SoundState.SFX_SIDEPLATES_ADDING_KATSU);
					    }
					    if(ingredientId == 115)
					    { 
                            SoundManager.instance.PlaySFX(SoundState.SFX_ONIGIRI_ON_SIDEPLATE);
                        }
					    if(ingredientId == 122)
					    {
                            SoundManager.instance.PlaySFX(SoundState.SFX_SOYSAUCE_ON_SIDEPLATE);
                        }
					    if(ingredientId == 116)
					    {
                            SoundManager.instance.PlaySFX(SoundState.SFX_EGGROLL_ON_SIDEPLATE);
                        }
                        
					}
                    if (ingredientId == 115)
                    {
                        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.releaseOnigiri)
                        {
                            RamenStreetKitchenManager.ingredientSetOnPlate = true;
                        }
                    }
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}
		
		ingredientIDs.Sort();
		//ProductPrice is calculating Preparation time based on the plate type
		int plateTypeA = item.parent.GetComponent<PlateDetails>().ID;
		productPrice = 0;

		// Main plates use appliance slot 2 and plates 4–5 slot 3. Any other plate type starts at
		// 0.
		if (plateTypeA >= 0 && plateTypeA <= 3)
		{
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
			productPrice = iu.preprationTime[iu.upgradeLevel];
		}
		else if (plateTypeA == 4 || plateTypeA == 5)
		{
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
			productPrice = iu.preprationTime[iu.upgradeLevel];
		}
		
		XP = 0;
		
		spriteName = string.Empty;
		Debug.Log("ingredientIDs.Count" + ingredientIDs.Count);
		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			Debug.Log("ingredientIDs[i].ToString()" + ingredientIDs[i]);
			spriteName = spriteName + ingredientIDs[i] + ",";

			Debug.Log("SpriteName" + spriteName);
			
			int index = 0;
			
			// IDs 114–123 map to slots 0–9. Example: 114 with 117 on a main plate adds the prices
			// of slots 0 and 3 to the preparation time.
			switch (ingredientIDs[i])
			{
				case 114: index = 0; break;
				case 115: index = 1; break;
				case 116: index = 2; break;
				case 117: index = 3; break;
				case 118: index = 4; break;
				case 119: index = 5; break;
				case 120: index = 6; break;
				case 121: index = 7; break;
				case 122: index = 8; break;
				case 123: index = 9; break;
			}
			
			var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
			
			productPrice += iu.price[iu.upgradeLevel];
			XP += Ingredients.IngredientXP[ingredientIDs[i]];
		}
		
		CheckProductRamenStreet();
	}
	
	/// <summary>
	/// Catalog scan for ramen over slice 0–28, logging each index it visits.
	/// </summary>
	public void CheckProductRamenStreet()
	{
		// Pieces minus one for the trailing comma.
		string[] substrings = spriteName.Split(',');
		
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];
		
		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
		
		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 29;
		
		GameObject customerOrder = null;
		
		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;
			
			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			Debug.Log(i);
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}
				
				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}
		
		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Catalog scan for BBQ over slice 0–28.
	/// </summary>
	public void CheckProductBBQStreet()
	{
		// Same parsing as the other Check methods.
		string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}

		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 29;

		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}
		
		/// <summary>
		/// Ice cream kitchen. index 0 adds a scoop or topping to this plate. index 1 copies another
		/// ProductManager's state onto the one on the item field and redraws it. The item parameter
		/// hides the field, so the field is reached as this.item.
		/// </summary>
		public void SetPlateItemsForIcecreamStreet(int ingredientId, int index, Transform item)
		{
			switch (index)
			{
			case 0:
				if (ingredientId != -1)
				{
					if (!ingredientIDs.Contains(ingredientId))
					{
						// Dropping 66 also shows the first child of this object's WaffleCone child
						// if it is hidden.
						if ((ingredientId == 66) && transform.Find("WaffleCone").GetChild(0).gameObject.activeSelf == false)
						{
							transform.Find("WaffleCone").GetChild(0).gameObject.SetActive(true);
						}
						// The ID is recorded even if no child of the item field carries it.
						ingredientIDs.Add(ingredientId);
						
						for (int i = 0; i < this.item.childCount; i++)
						{
							if (ingredientId == this.item.GetChild(i).GetComponent<IngredientDetails>().ID)
							{
								this.item.GetChild(i).gameObject.SetActive (true);
								break;
							}
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}
				
				ingredientIDs.Sort();
				
				productPrice = 0;
				XP = 0;
				spriteName = string.Empty;

					for (int i = 0; i < ingredientIDs.Count; i++)
					{
						spriteName = spriteName + ingredientIDs[i] + ",";
					
						int indexIU = 0;
						
						// IDs 66–75 map to slots 0–9, starting the price at 0. Example: 66 with 68
						// sums the prices of slots 0 and 2.
						switch (ingredientIDs[i])
						{
							case 66:
								indexIU = 0;
								break;
							case 67:
								indexIU = 1;
								break;
							case 68:
								indexIU = 2;
								break;
							case 69:
								indexIU = 3;
								break;
							case 70:
								indexIU = 4;
								break;
							case 71:
								indexIU = 5;
								break;
							case 72:
								indexIU = 6;
								break;
							case 73:
								indexIU = 7;
								break;
							case 74:
								indexIU = 8;
								break;
							case 75:
								indexIU = 9;
								break;
						}
						var iu1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[indexIU];
						productPrice += iu1.price[iu1.upgradeLevel];

						XP += Ingredients.IngredientXP[ingredientIDs[i]];
					}

					// Matching runs only in mode 0; mode 1 copies whatever productID the source
					// already had.
					CheckProductIcecreamStreet();
				break;
			
			case 1:
				
				// Only a source whose name contains "Item" is copied; any other source does
				// nothing.
				if (item != null && item.name.Contains("Item"))
				{
					this.item.GetComponent<ProductManager>().productID = item.GetComponent<ProductManager>().productID;
					// Lists and arrays are reference types, so afterwards target and source share
					// one ingredientIDs list and one ingredientContains array until either is
					// replaced.
					this.item.GetComponent<ProductManager>().ingredientIDs = item.GetComponent<ProductManager>().ingredientIDs;
	                this.item.GetComponent<ProductManager>().isItemPrepared = item.GetComponent<ProductManager>().isItemPrepared;
	                this.item.GetComponent<ProductManager>().ingredientContains = item.GetComponent<ProductManager>().ingredientContains;
					this.item.GetComponent<ProductManager>().canPutIngredients = item.GetComponent<ProductManager>().canPutIngredients;

					this.item.GetComponent<ProductManager>().spriteName = item.GetComponent<ProductManager>().spriteName;
					this.item.GetComponent<ProductManager>().matched = item.GetComponent<ProductManager>().matched;
					this.item.GetComponent<ProductManager>().XP = item.GetComponent<ProductManager>().XP;
                    this.item.GetComponent<ProductManager>().productPrice = item.GetComponent<ProductManager>().productPrice;
				
					// IDs 67, 68, 69 and 70 redraw the IceCream child with a flavour sprite tiered
					// by upgrade slots 1, 3, 7 and 5. Any other ID shows the first grandchild and
					// every child of the item field carrying that ID.
					foreach (int id in this.item.GetComponent<ProductManager>().ingredientIDs)
					{
						if(id == 67 || id == 68||id == 70 ||id == 69)
						{
							this.item.Find("IceCream").gameObject.SetActive(true);
							IngredientUpgrade iu;
							Transform childT;
							childT = this.item.Find("IceCream").gameObject.transform;
							switch(id)
							{
								case 67:
									iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].
								       	ingredientUpgrade[1];

									childT.GetComponent<SpriteRenderer>().sprite = 
										IcecreamKitchenManager.instance.lavenderIcecreamSprite
											[iu.upgradeLevel];
										break;
								case 70: 
									iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].
										ingredientUpgrade[5];

									childT.GetComponent<SpriteRenderer>().sprite = 
										IcecreamKitchenManager.instance.caramelIcecreamSprite
											[iu.upgradeLevel];
										break;
								case 69:
									iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].
										ingredientUpgrade[7];

									childT.GetComponent<SpriteRenderer>().sprite = 
										IcecreamKitchenManager.instance.matchaIcecreamSprite
											[iu.upgradeLevel];
										break;

								case 68:
									iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].
										ingredientUpgrade[3];

									childT.GetComponent<SpriteRenderer>().sprite = 
										IcecreamKitchenManager.instance.raspberryIcecreamSprite
											[iu.upgradeLevel];
										break;
							} 
					    } else {
							this.item.GetChild(0).GetChild(0).gameObject.SetActive(true);
							for (int i = 0; i < this.item.childCount; i++)
							{
								if (this.item.GetChild(i).GetComponent<IngredientDetails>().ID == id)
								{
										this.item.GetChild(i).gameObject.SetActive(true);
								}
							}
					    }
					}
				}
				break;
			}
		}

		/// <summary>
		/// Catalog scan for ice cream over slice 0–103, the widest fixed slice in this class.
		/// </summary>
		public void CheckProductIcecreamStreet()
		{
			// Pieces minus one because of the trailing comma.
			string[] substrings = spriteName.Split(',');

			ingredientContains = null;
			ingredientContains = new int[substrings.Length - 1];

			for (int i = 0; i < substrings.Length - 1; i++)
			{
				ingredientContains[i] = int.Parse(substrings[i]);
			}
		
			//Food Matcher start and end index values
			int startIndex = 0;
			int endIndex = 104;

			GameObject customerOrder = null;

			for (int i = startIndex; i < endIndex; i++)
			{
				matched = true;

				//Compare the 'i'th element of the two arrays
				//return false if not matched
				//else at the end set matched to true
				customerOrder = CustomerHandler.instance.item[i];
				if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
				{
					for (int j = 0; j < ingredientContains.Length; j++)
					{
						if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
						{
							matched = false;
							break;
						}
					}

					if (matched == true)
					{
						break;
					}
				}
				else
				{
					matched = false;
				}
			}

			if (matched && customerOrder != null)
			{
				productID = customerOrder.GetComponent<ProductDetails>().ID;
			}
	}

	/// <summary>
	/// Bubble tea: no gate beyond -1 and duplicates. The ID is recorded and its first matching
	/// child shown. The price starts from appliance slot 1's capacity.
	/// </summary>
	public void SetPlateItemsForBubbleTea(int ingredientId)
	{
		if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				ingredientIDs.Add(ingredientId);

				for (int i = 0; i < item.childCount; i++)
				{
					if (ingredientId == item.GetChild(i).GetComponent<IngredientDetails>().ID)
					{
						item.GetChild(i).gameObject.SetActive(true);
						break;
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}

		ingredientIDs.Sort();

		productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].capacity[
			UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
		XP = 0;

		spriteName = string.Empty;

		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			spriteName = spriteName + ingredientIDs[i] + ",";
			
			// -1 marks IDs outside 76–83. They still go into spriteName and the match, but add
			// neither price nor XP.
			int index = -1;
			
			switch (ingredientIDs[i])
			{
				case 76:
					index = 0;
					break;
				case 77:
					index = 1;
					break;
				case 78:
					index = 2;
					break;
				case 79:
					index = 3;
					break;
				case 80:
					index = 4;
					break;
				case 81:
					index = 5;
					break;
				case 82:
					index = 6;
					break;
				case 83:
					index = 7;
					break;
			}

			if (index != -1)
			{
				var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu.price[iu.upgradeLevel];
				XP += Ingredients.IngredientXP[ingredientIDs[i]];
			}
		}

		CheckProductBubbleTeaStreet();
	}

	/// <summary>
	/// Catalog scan for bubble tea over slice 0–54.
	/// </summary>
	public void CheckProductBubbleTeaStreet()
	{
		// Pieces minus one for the trailing comma.
		string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}

		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 55;

		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Same as bubble tea, but the matched child's first child is also shown when it has one. IDs
	/// 85–89 map to slots 0–4, and others add no price.
	/// </summary>
	public void SetPlateItemsForFishAndChips(int ingredientId)
	{
		if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				ingredientIDs.Add(ingredientId);

				for (int i = 0; i < item.childCount; i++)
				{
					if (ingredientId == item.GetChild(i).GetComponent<IngredientDetails>().ID)
					{
						item.GetChild(i).gameObject.SetActive(true);
						if (item.GetChild(i).childCount > 0)
						{
							item.GetChild(i).GetChild(0).gameObject.SetActive(true);
						}
						break;
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}
		
		ingredientIDs.Sort();
		
		// Starts from appliance slot 1's capacity at its current level.
		productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].capacity[
			UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
		XP = 0;
		
		spriteName = string.Empty;
		
		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			spriteName = spriteName + ingredientIDs[i] + ",";
			
			int index = -1;
			
			switch (ingredientIDs[i])
			{
				case 85:
					index = 0;
					break;
				case 86:
					index = 1;
					break;
				case 87:
					index = 2;
					break;
				case 88:
					index = 3;
					break;
				case 89:
					index = 4;
					break;
			}
			
			if (index != -1)
			{
				var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu.price[iu.upgradeLevel];
				XP += Ingredients.IngredientXP[ingredientIDs[i]-1];
			}
		}
		
		CheckProductFishAndChips();
	}

	/// <summary>
	/// Catalog scan for fish and chips over slice 0–18.
	/// </summary>
	public void CheckProductFishAndChips()
	{
		// Pieces minus one, as elsewhere.
		string[] substrings = spriteName.Split(',');
		
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];
		
		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
		
		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 19;
		
		GameObject customerOrder = null;
		
		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;
			
			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}
				
				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}
		
		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Alpine kitchen. While onboarding plays, a drop is taken only at the bun or sausage steps or
	/// while Global.TeachBratwurstDone is false. A refused drop is not recorded, but price, key and
	/// match are still rebuilt.
	/// </summary>
	public void SetPlateItemsForAlpineStreet(int ingredientId)
	{
		if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlacePretzelBunHere
				    || OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceSausageHere
				    || !Global.TeachBratwurstDone))
				{
					ingredientIDs.Add(ingredientId);
					
					for (int i = 0; i < item.childCount; i++)
					{
						if (ingredientId == item.GetChild(i).GetComponent<IngredientDetails>().ID)
						{
							item.GetChild(i).gameObject.SetActive(true);
							break;
						}
					}
				
					// Accepted drops advance the tutorial: the bun step leads to taking the
					// sausage, the sausage step to the ketchup prompt, and the ketchup step to
					// ready-to-serve.
					if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlacePretzelBunHere)
					{
						OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlacePretzelBunHere);
						OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TakeSausageFromPan);
					}
					
					if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceSausageHere)
					{
						OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceSausageHere);
						OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.CustomerAlsoWantsKetchup);
					}
					
					if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceKetchupHere)
					{
						OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceKetchupHere);
						OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.BratwurstIsReadyToServe);
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}

		ingredientIDs.Sort();

		// Starts from appliance slot 3's capacity. IDs 90–98 map to slots 0–8, and other IDs add
		// no price or XP.
		productPrice = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[
			UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
		XP = 0;

		spriteName = string.Empty;

		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			spriteName = spriteName + ingredientIDs[i] + ",";
			
			int index = -1;
			
			switch (ingredientIDs[i])
			{
				case 90:
					index = 0;
					break;
				case 91:
					index = 1;
					break;
				case 92:
					index = 2;
					break;
				case 93:
					index = 3;
					break;
				case 94:
					index = 4;
					break;
				case 95:
					index = 5;
					break;
				case 96:
					index = 6;
					break;
				case 97:
					index = 7;
					break;
				case 98:
					index = 8;
					break;
			}

			if (index != -1)
			{
				var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu.price[iu.upgradeLevel];
				XP += Ingredients.IngredientXP[ingredientIDs[i]-1];
			}
		}

		CheckProductAlpineStreet();
	}

	/// <summary>
	/// Catalog scan for the alpine street over slice 0–42.
	/// </summary>
	public void CheckProductAlpineStreet()
	{
		// Pieces minus one for the trailing comma.
		string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}

		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 43;

		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}

	/// <summary>
	/// Tapas kitchen gated by canPutIngredients. Plates 6–8 take only 106 and 107. Other plates
	/// take the rest with two exclusive pairs, 99/103 and 100/104.
	/// </summary>
	public void SetPlateItemsForTapasStreet(int ingredientId)
	{
		if (canPutIngredients)
		{
			if (ingredientId != -1)
			{
				if (!ingredientIDs.Contains(ingredientId))
				{
					SoundManager.instance.PlaySFX(SoundState.SFX_PLATE_ON_PLATE);
					int plateType = 0;
					// plateType stays 0 when the item has no parent or the parent has no
					// PlateDetails, so such items are treated as plate 0.
					if (item.parent != null && item.parent.GetComponent<PlateDetails>())
					{
						plateType = item.parent.GetComponent<PlateDetails>().ID;
					}
					if ((ingredientId == 107 || ingredientId == 106) && (plateType == 6 || plateType == 7 || plateType == 8)) // Set Side : 106 and 107 - Only this two id can be dropped on brown plate.
					{
						// 106 needs the item visible, shows its first child and takes the bechamel
						// sprite tier from upgrade slot 7, the same slot used for its price. 107
						// makes the item visible.
						if (item.gameObject.activeSelf == true && ingredientId == 106)
						{
							ingredientIDs.Add(ingredientId);
							added = true;
							item.GetChild(0).gameObject.SetActive(true);
	
							int iuIndex = 7;
							int index = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[iuIndex].upgradeLevel;
							item.GetChild(0).GetComponent<SpriteRenderer>().sprite = TapasKitchenManager.instance.bechamelSauceSprites[index];
						}
						else if (ingredientId == 107)
						{
							ingredientIDs.Add(ingredientId);
							added = true;

							item.gameObject.SetActive(true);
						}
						else
						{
							return;
						}
					}
					else if (ingredientIDs.Count > 0
						&& plateType != 6 && plateType != 7 && plateType != 8 
						&& ingredientId != 106)
					{
						// On a started non-6–8 plate, 99 and 103 exclude each other and do not set
						// added; 100 and 104 exclude each other and do set it. Any other ID except
						// 106 is added freely.
						if(ingredientId == 99 || ingredientId == 103)
						{
							if(!ingredientIDs.Contains(99) && !ingredientIDs.Contains(103))
							{
								ingredientIDs.Add(ingredientId);
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
						else if(ingredientId == 100 || ingredientId == 104)
						{
							if(!ingredientIDs.Contains(100) && !ingredientIDs.Contains(104))
							{
								added = true;
								ingredientIDs.Add(ingredientId);
								for (int i = 0; i < item.childCount; i++)
								{
									int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
									if (id == ingredientId)
									{
										item.GetChild(i).gameObject.SetActive(true);
										break;
									}
								}
							}
						}
						else
						{
							added = true;
							ingredientIDs.Add(ingredientId);
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									break;
								}
							}							
						}
					}
					else if (plateType != 6 && plateType != 7 && plateType != 8 && ingredientId != 106)
					{
						// First drop on a plate outside 6–8: added unless it is 99 or 103. A 106
						// on such a plate matches no branch, adds nothing and still reaches the
						// rebuild.
						ingredientIDs.Add(ingredientId);
						if (ingredientId != 99 && ingredientId != 103)
						{
							added = true;
						}
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				else
				{
					return;
				}
			}
			else
			{
				return;
			}

			ingredientIDs.Sort();

			// Starts from appliance slot 3's capacity. IDs 99–107 map to slots 0–8; for example 99
			// with 100 adds the prices of slots 0 and 1.
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
			productPrice = iu.capacity[iu.upgradeLevel];
            XP = 0;
            spriteName = string.Empty;
            for (int i = 0; i < ingredientIDs.Count; i++)
            {
				int index = 0;
				switch (ingredientIDs[i])
				{
					//Bottom Plates
					case 99:
						index = 0;
						break;
					case 100:
						index = 1;
						break;
					case 101:
						index = 2;
						break;
					case 102:
						index = 3;
						break;
					case 103:
						index = 4;
						break;
					case 104:
						index = 5;
						break;
					case 105:
						index = 6;
						break;
					//Sauce Plates
					case 106:
						index = 7;
						break;
					case 107:
						index = 8;
						break;
				}
                spriteName = spriteName + ingredientIDs[i] + ",";
				var iu1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
				productPrice += iu1.price[iu1.upgradeLevel];
                XP += Ingredients.IngredientXP[ingredientIDs[i]];
            }

			CheckProductTapasStreet();
		}
	}

	/// <summary>
	/// Catalog scan for tapas over slice 0–54.
	/// </summary>
	public void CheckProductTapasStreet()
	{
		// Pieces minus one for the trailing comma.
		string[] substrings = spriteName.Split(',');

		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];

		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}

		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 55;

		GameObject customerOrder = null;

		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;

			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}

				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}

		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}


	/// <summary>
	/// Taco kitchen. Plates 0–5 take shells and fillings, and plates 6–8 take 131 and the three
	/// dips. Each ID has its own branch, and a refused drop does not return, so price, XP and key
	/// are rebuilt either way. item.parent must carry PlateDetails, which is read before the -1
	/// check.
	/// </summary>
	public void SetPlateItemsForTacoStreet(int ingredientId)
	{
		Debug.Log("Set Plate Items For Taco Called with Ingredient "+ingredientId);
		int plateType = item.parent.GetComponent<PlateDetails>().ID;
		if (ingredientId != -1)
		{
			if (!ingredientIDs.Contains(ingredientId))
			{
				//hard tortilla chips
				if (plateType >= 0 && plateType <= 5 && ingredientId == 132)
				{
					if(!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragTacoOnPlate2))
					{
						if(!ingredientIDs.Contains(133))
						{
							ingredientIDs.Add(ingredientId);
							
							SoundManager.instance.PlaySFX(SoundState.SFX_HARD_SHELL_TACO_DROP);
							
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									break;
								}
							}
						}
						
						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragTacoOnPlate2 && OnBoarding.instance.onBoardingPlaying)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragTacoOnPlate2);
							OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TapOnGuacamole);
						}
					}
				}
				else if (plateType >= 0 && plateType <= 5 && ingredientId == 133)
				{
					if(!ingredientIDs.Contains(132))
					{
						ingredientIDs.Add(ingredientId);
						
						SoundManager.instance.PlaySFX(SoundState.SFX_BOWL_SHELL_TACO_DROP);
						
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				//otherIngredients
				else if (plateType >= 0 && plateType <= 5 && ingredientId == 125)
				{
					// Guacamole on a taco plate is limited to DragGuacamoleOnPlate during
					// onboarding, and the step advances to ready-to-serve whether or not the add
					// went through.
					if(!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragGuacamoleOnPlate))
					{
						if(!ingredientIDs.Contains(127) && !ingredientIDs.Contains(130))
						{
							added = true;
							ingredientIDs.Add(ingredientId);
							SoundManager.instance.PlaySFX(SoundState.SFX_GLUCOMOLE_TACO_DROP);
							
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									break;
								}
							}
						}
						
						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragGuacamoleOnPlate && OnBoarding.instance.onBoardingPlaying)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragGuacamoleOnPlate);
							OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.TacoIsReadyToServe);
						}
					}
				}
				else if (plateType >= 0 && plateType <= 5 && ingredientId == 127)
				{
					if(!ingredientIDs.Contains(125) && !ingredientIDs.Contains(130)) // do not add if guacamole or beans are already there
					{
						added = true;
						ingredientIDs.Add(ingredientId);
						SoundManager.instance.PlaySFX(SoundState.SFX_SALSA_TACO_DROP);
						
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				else if (plateType >= 0 && plateType <= 5 && ingredientId == 130)
				{
					if(!ingredientIDs.Contains(127) && !ingredientIDs.Contains(125)) // do not add if salsa or guacamole are already there
					{
						added = true;
						ingredientIDs.Add(ingredientId);
						SoundManager.instance.PlaySFX(SoundState.SFX_REFRIED_BEANS_TACO_DROP);
						
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				else if (plateType >= 0 && plateType <= 5 && ingredientId == 128)
				{
					// 128 has no exclusion. It sets added, advances its tutorial step and calls
					// ResetAfterRightDelivery on the PotatoWedgesManager two levels above
					// TacoKitchenManager.instance.itemSelected, so an item must be selected when
					// 128 arrives.
					if(!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragMexicanRiceOnPlate2))
					{
						added = true;
						ingredientIDs.Add(ingredientId);
						SoundManager.instance.PlaySFX(SoundState.SFX_MEXICAN_RICE_TACO_DROP);
						
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
						
						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.DragMexicanRiceOnPlate2 && OnBoarding.instance.onBoardingPlaying)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.DragMexicanRiceOnPlate2);
							OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.NowYouCanServeRiceWithTaco);
						}
						
						PotatoWedgesManager potatoWManager = (TacoKitchenManager.instance.itemSelected.transform.parent.parent.
							GetComponent<PotatoWedgesManager>());
						
						potatoWManager.ResetAfterRightDelivery();
					}
				}
				else if (plateType >= 0 && plateType <= 5 && ingredientId == 126)
				{
					if (ingredientIDs.Contains(133) || ingredientIDs.Contains(132)) // if shell taco ingredient is present only then we can add the cheese
					{
						added = true;
						ingredientIDs.Add(ingredientId);
						SoundManager.instance.PlaySFX(SoundState.SFX_CHEESE_TACO_DROP);
						
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				else if (plateType >= 6 && plateType <= 8 && ingredientId == 131)
				{
					Debug.Log("Came Here");
					added = true;
					ingredientIDs.Add(ingredientId);
					for (int i = 0; i < item.childCount; i++)
					{
						int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
						if (id == ingredientId)
						{
							item.GetChild(i).gameObject.SetActive(true);
							break;
						}
					}
				}
				else if (plateType >= 6 && plateType <= 8 && ingredientId == 125)
				{
					// Guacamole on chips is limited to ReleaseGuacamoleOnChips during onboarding,
					// and that step advances to ChipsIsReadyToServe.
					if(!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleaseGuacamoleOnChips))
					{
						if(!ingredientIDs.Contains(127) && !ingredientIDs.Contains(130)) // do not add if salsa or beans are already there
						{
							added = true;
							ingredientIDs.Add(ingredientId);
							SoundManager.instance.PlaySFX(SoundState.SFX_GLUCOMOLE_TACO_DROP);
							for (int i = 0; i < item.childCount; i++)
							{
								int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
								if (id == ingredientId)
								{
									item.GetChild(i).gameObject.SetActive(true);
									break;
								}
							}
						}
						
						if(OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ReleaseGuacamoleOnChips && OnBoarding.instance.onBoardingPlaying)
						{
							OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ReleaseGuacamoleOnChips);
							OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.ChipsIsReadyToServe);
						}
					}
				}
				else if (plateType >= 6 && plateType <= 8 && ingredientId == 127)
				{
					if(!ingredientIDs.Contains(125) && !ingredientIDs.Contains(130)) // do not add if guacamole or beans are already there
					{
						added = true;
						ingredientIDs.Add(ingredientId);
						SoundManager.instance.PlaySFX(SoundState.SFX_SALSA_TACO_DROP);
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
				else if (plateType >= 6 && plateType <= 8 && ingredientId == 130)
				{
					if(!ingredientIDs.Contains(127) && !ingredientIDs.Contains(125)) // do not add if salsa or guacamole are already there
					{
						added = true;
						ingredientIDs.Add(ingredientId);
						SoundManager.instance.PlaySFX(SoundState.SFX_REFRIED_BEANS_TACO_DROP);
						for (int i = 0; i < item.childCount; i++)
						{
							int id = item.GetChild(i).GetComponent<IngredientDetails>().ID;
							if (id == ingredientId)
							{
								item.GetChild(i).gameObject.SetActive(true);
								break;
							}
						}
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			return;
		}

		ingredientIDs.Sort();

		// Here index holds the plate type, not an upgrade slot.
		int index = item.parent.GetComponent<PlateDetails>().ID;
		productPrice = 0;

		// Taco plates price from the capacity of appliance slot 4 plus the preparation time of
		// appliance slot 3 at its own upgrade level. Chips plates use
		// the capacity of appliance slot 2.
		if (index >= 0 && index <= 5)
		{
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
			var iu4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];  
			productPrice = iu.capacity[iu.upgradeLevel] + iu4.preprationTime[iu4.upgradeLevel];
		} else if(index >= 6 && index <= 8)
		{
			var iu = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
			productPrice = iu.capacity[iu.upgradeLevel];
		}

		XP = 0;
		
		spriteName = string.Empty;
		
		for (int i = 0; i < ingredientIDs.Count; i++)
		{
			int indexIU = 0;
			
			// IDs map to upgrade slots out of numeric order: 132 and 133 share slot 0, 125→1,
			// 126→2, 127→3, 130→4, 129→5 and 128→6. 131 gets 7, which skips the price lookup.
			switch (ingredientIDs[i])
			{
				case 132:
					indexIU = 0;
					break;
				case 133:  // consider 132 and 133 as equal item
					indexIU = 0;
					break;
				case 125:
					indexIU = 1;
					break;
				case 127:
					indexIU = 3;
					break;
				case 130:
					indexIU = 4;
					break;
				case 128:
					indexIU = 6;
					break;
				case 126:
					indexIU = 2;
					break;
				case 129:
					indexIU = 5;
					break;
				case 131:
					indexIU = 7;
					break;
			}
			spriteName = spriteName + ingredientIDs[i] + ",";
			// XP for 132/133, 128 and the three dips is fixed here instead of read from the table,
			// and 131 adds 10 XP and no price. Example: plate 0 holding 125, 126 and 132 gets slot
			// 4 capacity + slot 3 preparation time + ingredient slots 1, 2 and 0, and XP 4 +
			// IngredientXP[126] + 18.
			if (indexIU != 7)
			{
				var iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[indexIU];
				productPrice += iu.price[iu.upgradeLevel];

				if (ingredientIDs[i] == 132 || ingredientIDs[i] == 133)
				{
					XP += 18;
				}
				else if (ingredientIDs[i] == 128)
				{
					XP += 5;
				}
				else if (ingredientIDs[i] == 127 || ingredientIDs[i] == 125 || ingredientIDs[i] == 130)
				{
					XP += 4;
				} else{
					XP += Ingredients.IngredientXP[ingredientIDs[i]];
				}
			}
            else
            {
                XP += 10;
            }
		}
		
		CheckProductForTacoStreet();
	}

	/// <summary>
	/// Catalog scan for tacos and chips over slice 0–24.
	/// </summary>
	public void CheckProductForTacoStreet()
	{
		// Pieces minus one, as in every Check method, because of the trailing comma.
		string[] substrings = spriteName.Split(',');
		
		ingredientContains = null;
		ingredientContains = new int[substrings.Length - 1];
		
		for (int i = 0; i < substrings.Length - 1; i++)
		{
			ingredientContains[i] = int.Parse(substrings[i]);
		}
		
		//Food Matcher start and end index values
		int startIndex = 0;
		int endIndex = 25;
		
		GameObject customerOrder = null;
		
		for (int i = startIndex; i < endIndex; i++)
		{
			matched = true;
			
			//Compare the 'i'th element of the two arrays
			//return false if not matched
			//else at the end set matched to true
			customerOrder = CustomerHandler.instance.item[i];
			if (ingredientContains.Length == customerOrder.GetComponent<ProductDetails>().ingredientsContains.Length)
			{
				for (int j = 0; j < ingredientContains.Length; j++)
				{
					if (ingredientContains[j] != customerOrder.GetComponent<ProductDetails>().ingredientsContains[j])
					{
						matched = false;
						break;
					}
				}
				
				if (matched == true)
				{
					break;
				}
			}
			else
			{
				matched = false;
			}
		}
		
		if (matched && customerOrder != null)
		{
			productID = customerOrder.GetComponent<ProductDetails>().ID;
		}
	}
}
