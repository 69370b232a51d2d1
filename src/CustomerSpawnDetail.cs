/*
 * Holds one spawn place record: a customer ID, a place ID, the place's Transform and a busy flag,
 * all set by the constructor and read or changed through properties with no checks.
 */
using UnityEngine;

public class CustomerSpawnDetail
{
	private int customerID;
	private int ID;
	private Transform placeTransform;
	private bool isBusy;

	public CustomerSpawnDetail(int customerID, int ID, Transform pTransform, bool isBusy)
	{
		this.customerID = customerID;
		this.ID = ID;
		this.isBusy = isBusy;
		this.placeTransform = pTransform;
	}

	public int CustomerID
	{
		get
		{
			return this.customerID;
		}
		set
		{
			customerID = value;
		}
	}

	/// <summary>
	/// PlaceID reads and writes the ID field, not customerID.
	/// </summary>
	public int PlaceID
	{
		get
		{
			return this.ID;
		}
		set
		{
			ID = value;
		}
	}

	public Transform PlaceTransform
	{
		get
		{
			return this.placeTransform;
		}
		set
		{
			placeTransform = value;
		}
	}

	public bool IsBusy
	{
		get{ 
			return this.isBusy;
		}
		set
		{
			isBusy = value;
		}
	}
}
