/*
 * Builds the ingredient-key lookups that ovens read, and handles the held item, the selected
 * object, plate particles, the dustbin collider and oven lights. Start turns each customer order
 * into a comma-joined key of ingredient IDs, then lists every cheese pizza on each of the three
 * bases. EnableItem puts a held item back where it came from, and DestroySelected removes the
 * dragged copy and resets the scales. The check methods read the ProductManager under each slab.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class PizzaKitchenManager : MonoBehaviour
{

	/// <summary>
	/// Starts at -1, which is outside the range of slab indices.
	/// </summary>
	public static int selectedSlab = -1;
	public static float[] increaseWaitingTime = new float[]{0, 10, 15};
	public static bool isPizzaWithOliveServedToCustomer = false;

	void Awake()
	{
		// Set in Awake so the instance exists before Start methods run.
		instance = this;
	}

	/// <summary>
	/// Fills the two lookups PizzaOven reads for the pizza it bakes. Their key is the plate's
	/// spriteName: ingredient IDs in ascending order, each followed by a comma, as ProductManager
	/// builds it. An oven takes only a pizza with cheese (10) on one base (7 round, 8 square,
	/// 9 triangle) and any of olive (11), pepperoni (12) and jalapeno (13): 8 combinations per base.
	/// productIDsDictionaryDelivery numbers them 0 to 7 round, 8 to 15 square and 16 to 23
	/// triangle, the bands PizzaOven picks the base level by. productIDsDictionary gives the ID of
	/// the order with the same ingredients among this street's orders (items 0 to 26 of
	/// CustomerHandler.instance.item, as ProductManager.CheckProduct reads them), or -1 when no
	/// order has them.
	/// </summary>
	void Start()
	{
		Dictionary<string, int> orders = new Dictionary<string, int>();
		// Reads at most the first 27 orders and fewer if the array is shorter.
		for (int i = 0; i < 27 && i < CustomerHandler.instance.item.Length; i++)
		{
			ProductDetails order = CustomerHandler.instance.item[i].GetComponent<ProductDetails>();
			string orderKey = string.Empty;
			// The key matches a plate key only when ingredientsContains lists its IDs in the same
			// ascending order.
			for (int j = 0; j < order.ingredientsContains.Length; j++)
			{
				orderKey = orderKey + order.ingredientsContains[j] + ",";
			}
			// The first order with these ingredients wins, as in ProductManager.CheckProduct.
			if (!orders.ContainsKey(orderKey))
				orders.Add(orderKey, order.ID);
		}

		int[] pizzaBases = new int[]{7, 8, 9};
		int[] toppings = new int[]{11, 12, 13};
		for (int b = 0; b < pizzaBases.Length; b++)
		{
			for (int combination = 0; combination < 8; combination++)
			{
				// The toppings are added in ascending order, so the key keeps the sorted form. For
				// example, b = 1 and combination 5 (bits 0 and 2) give "8,10,11,13," with delivery
				// index 13.
				string key = pizzaBases[b] + "," + 10 + ",";
				for (int t = 0; t < toppings.Length; t++)
				{
					if ((combination & (1 << t)) != 0)
						key = key + toppings[t] + ",";
				}
				// The indexer overwrites an existing entry instead of throwing.
				productIDsDictionaryDelivery[key] = b * 8 + combination;
				productIDsDictionary[key] = orders.ContainsKey(key) ? orders[key] : -1;
			}
		}
	}
	
	public void EnableItem()
	{
		if (itemSelected != null) {
			if(itemSelected.transform.name.Equals("Item") && itemSelected.transform.parent.GetComponent<SpriteRenderer>())
				itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;

			// When the item came from an oven, the oven resets its own state.
			if(isItemSelected && itemSelected!=null && itemSelected.transform.parent!=null && itemSelected.transform.parent.GetComponent<PizzaOven>()){
				itemSelected.transform.parent.GetComponent<PizzaOven>().ResetAfterPuttingInWrongPlace();
			}

			if(itemSelected.name.Contains("SpecialItem2")){
				// Clamped at 0 so the shadowObj index is never negative. For example, 6 slices
				// with a count of 4 gives index 2.
				int chocTruffleTotal = Global.totalCakeSlices - Global.ChocolateTruffleCount;
				if(chocTruffleTotal < 0) chocTruffleTotal = 0;
				SpecialItem2.instance.shadowObj[chocTruffleTotal].gameObject.SetActive(true);
				SoundManager.instance.PlaySFX(SoundState.SFX_PICK1);
			}

			itemSelected.SetActive(true);

			if(itemSelected.name.Equals("Main Beverage") && itemSelected.transform.parent!=null && itemSelected.transform.parent.Find("Shadow")!=null){
				itemSelected.transform.parent.Find("Shadow").gameObject.SetActive(true);
			}

			itemSelected.GetComponent<SpriteRenderer>().enabled = true;
			// Clearing the reference makes a repeat call only reset isItemSelected.
			itemSelected = null;
		}
		isItemSelected = false;
	}
	
	public void DestroySelected()
	{
		if (selectedObject != null) {
			// The scale is restored before Destroy, then scaleX and scaleY are zeroed and doScale
			// is set for the next selection.
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy (selectedObject);
			scaleX = 0;
			scaleY = 0;
			doScale = true;
			selectedObject = null;

			// Every plate goes back to platesOrignalScale.
			for (int i=0; i<slab.Length; i++) {
				slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}
		}
	}
	
	void DisablePlateParticle()
	{
		for(int i=0;i<slab.Length;i++)
		{

            // plateParticleObject is indexed in parallel with slab. This turns a particle off only
            // when the plate's item is inactive.
            if (!slab[i].GetChild(0).gameObject.activeSelf)
            {
                plateParticleObject[i].SetActive(false);
            }
        }
	
	}

	void EnablePlateParticle()
	{
		for (int i = 0; i < slab.Length; i++) {
			ProductManager pManager=slab[i].GetChild(0).GetComponent<ProductManager>();
			// Only a prepared item lights its plate's particle.
			if(pManager.isItemPrepared)
			{
				plateParticleObject[i].SetActive(true);
				
			}
		}
	}
		
	public void DisableAllParticles()
	{
		for(int i=0;i<plateParticleObject.Length;i++)
		{
			plateParticleObject[i].SetActive(false);
		}
	}
	
	public void EnableDustBinCollider()
	{
		dustbin.GetComponent<BoxCollider>().enabled = true;
	}
	
	public void DisableDustBinCollider()
	{
		dustbin.GetComponent<BoxCollider>().enabled = false;
	}

	
	/// <summary>
	/// Returns true only when every slab holds a prepared item and no two share a productID. For
	/// example, IDs 2, 5 and 2 leave two entries for three slabs, so the result is false.
	/// </summary>
	bool CheckTableTopForDifferentDishes()
	{
		List<int> typeList = new List<int>();

		for (int i = 0; i < slab.Length; i++)
		{
			Transform itemObject = slab[i].Find("Item");
			
			if (typeList.Count == 0)
			{
				if (itemObject.GetComponent<ProductManager>().isItemPrepared)
				{
					typeList.Add(itemObject.GetComponent<ProductManager>().productID);
				}
			}
			else
			{
				if(itemObject.GetComponent<ProductManager>().isItemPrepared)
				{
					if(!typeList.Contains(itemObject.GetComponent<ProductManager>().productID))
					{
						typeList.Add(itemObject.GetComponent<ProductManager>().productID);
					}
				}
			}
		}
		
		if (typeList.Count == slab.Length)
		{
			
			return true;
		}
		
		return false;
	}

	public void SetPizzaOvenOnOffLight()
	{
		// Only switches lights to green for ovens that are baking and unlocked. Other lights keep
		// their sprite.
		for(int i=0;i<pizzaOven.Length;i++)
		{
			PizzaOven ovenScript=pizzaOven[i].GetComponent<PizzaOven>();
			if(ovenScript.isBaking && ovenScript.IsUnlocked){
				ovenScript.light.GetComponent<SpriteRenderer>().sprite=greenlightSprite;
			}
		}
	}

	public void SetPizzaOvenOnOffLight(GameObject OvenLight){
		OvenLight.GetComponent<SpriteRenderer>().sprite=redlightSprite;
	}

	public void SetPizzaOvenOnLight(GameObject OvenLight){
		OvenLight.GetComponent<SpriteRenderer>().sprite=greenlightSprite;
	}

    bool CheckForAllPastaOnPlates()
    {
        for (int i = 0; i < slab.Length; i++)
        {
            ProductManager pm = slab[i].transform.GetChild(0).GetComponent<ProductManager>();
            // A productID of -1 means the plate has no product, so one empty plate gives false.
            // With no slabs the result is true.
            if (pm.productID == -1)
            {
                return false;
            }
        }
        return true;
    }
}
