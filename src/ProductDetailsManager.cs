using UnityEngine;

/// <summary>
/// Every product's details, indexed by product ID (ProductOrderDetails._ID).
/// </summary>
public class ProductDetailsManager : MonoBehaviour
{
	public static ProductDetailsManager instance;

	public ProductDetails[] AllProductDetails;

	private void Awake()
	{
		instance = this;
	}
}
