using UnityEngine;

/// <summary>
/// Class for setting details of the each order required by customer of our game
/// </summary>


public class ProductOrderDetails : UnityEngine.MonoBehaviour {

	public int _ID;//Its for getting Ingredient or product id from the Inspector which is for use in the lunching place

	public bool _isIngredient,_isProduct;

	public ProductDetails _orderedProduct;
	public IngredientDetails _orderedIngredient;

	void Start () {
	}
	
	/// <summary>
	/// Reloads the referenced details every frame from the managers by _ID, so _ID must stay a
	/// valid index into the chosen list. When neither flag is set, nothing is loaded.
	/// </summary>
	void Update () {

		if (_isIngredient) {
			_orderedIngredient = IngredientsDetailsManager.instance.AllIngredientDetails [_ID];
		} else if (_isProduct) {

			_orderedProduct = ProductDetailsManager.instance.AllProductDetails [_ID];
		}

	}
}
