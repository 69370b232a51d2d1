/*
 * Gives a customer object a daily quest ID, set once in Awake from the name of the animator on its
 * MoveCustomer component; when Global.cityID is 14 it stays -1.
 */
using System;
using UnityEngine;

public class CustomerID : MonoBehaviour
{
	public int ID;
	public int iCustomerDailyQuestID = -1;

	// Use this for initialization
	void Start ()
	{
		
	}

	void Awake()
	{
		if (Global.cityID == 14)
		{
			iCustomerDailyQuestID = -1;
		}
		else
		{
			string name = GetComponent<MoveCustomer> ().customerAnimator.name;
			// Substring checks run in order, so the first match wins, and a name matching none of
			// them yields -1.
			if (name.Contains ("Police"))
			{
				iCustomerDailyQuestID = 1;		//police lady..
			}
			else if (name.Contains ("Grand_Mother"))
			{
				iCustomerDailyQuestID = 2;		//old lady..
			}
			else if (name.Contains ("Constr"))
			{
				iCustomerDailyQuestID = 3;		//construction worker man..
			}
			else if (name.Contains ("Office"))
			{
				iCustomerDailyQuestID = 4;		//office guy..
			}
			else if (name.Contains ("Skating"))
			{
				iCustomerDailyQuestID = 5;		//skating guy..
			}
			else if (name.Contains ("Artist"))
			{
				iCustomerDailyQuestID = 6;		//artist guy..
			}
			else
			{
				iCustomerDailyQuestID = -1;		//default..
			}
		}
	}
}
