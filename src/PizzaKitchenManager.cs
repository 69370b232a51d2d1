/*
 * Handles the end of a drag in the kitchen and the enlarging of a customer's order while an item
 * is dragged over it. resetSelected and resetSelected1 both restore every slab to
 * platesOrignalScale and move the shared OnBoarding tutorial on from the message showing.
 * resetSelected either destroys the selection, when a product was added and checkWithPlate is set,
 * or sets shouldMove. resetSelected1 always destroys selectedObject, tells a parent PizzaOven to
 * reset and clears the stored scale. CheckProductDelivery enlarges the customer child matching the
 * dragged item and returns it in a ScaledDeliveryItems with its original scale.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class PizzaKitchenManager : MonoBehaviour {

	void resetSelected()
	{
		// Both the static ProductManager.added and checkWithPlate must be set; they are cleared
		// before DestroySelected so the next drop starts with neither set, and any other case only
		// sets shouldMove.
		if(ProductManager.added && checkWithPlate)
		{	
			ProductManager.added=false;
			checkWithPlate=false;
			DestroySelected();
		}
		else
		{			
			shouldMove = true;
		}

		// x and y of each slab go back to platesOrignalScale while z is kept as it is.
		for (int i = 0; i < slab.Length; i++) {
			slab[i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
		}

		// In the first-time pizza tutorial the current message is hidden and the one paired with
		// it is displayed.
		if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
		{
			if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceReadyMsg);
			}
			else if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.roundPizzaReadyToServeMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyToServeMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaIsDoneBakingMsg);
			}
		}

		// Same guard as above, checked again for the oven and drag messages.
		if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
		{
			if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyForBakingMsg);
			}
			else if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.pizzaInAdvanceDragMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceDragMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg);
			}
		}

		if((OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime))
		{
			// At most one cheese flag is cleared per call, the first set one first, and no prompt
			// is shown; resetSelected1 clears them the same way but also redisplays the add-cheese
			// message.
			if(isCheeseOnboarding1)
			{
				isCheeseOnboarding1 = false;
			}
			else if(isCheeseOnboarding2)
			{
				isCheeseOnboarding2 = false;
			}
		}
		else if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial)
		{
			// In the olive tutorial these flags are never cleared here, so the cheese or
			// tomato-sauce prompt is shown again on every call while they stay set.
			if(isCheeseOnboarding3)
			{
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg);
			}
			if(isOliveOnboarding)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.putOliveOnPizza);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg);
			}

			// Keyed on previousBoardingID, not currentBoardingID: the recorded previous message is
			// displayed again and the named later message hidden.
			if(OnBoarding.instance.previousBoardingID==InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaDragMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg);
			}
			if(OnBoarding.instance.previousBoardingID==InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaServeToTheCustomerMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg);
			}
		}
	}

	void resetSelected1()
	{
		// Each null check guards the next dereference; only an item whose parent carries a
		// PizzaOven makes that oven reset.
		if(isItemSelected && itemSelected!=null && itemSelected.transform.parent!=null && itemSelected.transform.parent.GetComponent<PizzaOven>())
		{
			itemSelected.transform.parent.GetComponent<PizzaOven>().ResetAfterPuttingInWrongPlace();
		}
		// The object gets its stored scaleX and scaleY back before Destroy; Unity destroys it at
		// the end of the frame, so selectedObject is nulled to drop the reference at once.
		selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
		Destroy(selectedObject);
		scaleX=0;
		scaleY=0;
		doScale = true;

		selectedObject=null;
		
		for (int i = 0; i < slab.Length; i++) {
			slab[i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
		}

		if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
		{
			if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancePlaceItOnTheTableTopMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceReadyMsg);
			}
			else if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.roundPizzaReadyToServeMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyToServeMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaIsDoneBakingMsg);
			}
		}

		if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime)
		{
			if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaPlaceInTheOvenMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaReadyForBakingMsg);
			}
			else if(OnBoarding.instance.currentBoardingID==InGameBoardingIDs.pizzaInAdvanceDragMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceDragMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancePlaceInOvenMsg);
			}
		}

		if((OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime))
		{
			// Unlike resetSelected, clearing a cheese flag here also displays that tutorial's
			// add-cheese message.
			if(isCheeseOnboarding1)
			{
				isCheeseOnboarding1 = false;

				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaAddSomeCheeseMsg);
			}
			else if(isCheeseOnboarding2)
			{
				isCheeseOnboarding2 = false;
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceAddCheeseMsg);
			}
		}
		else if(OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial)
		{
			if(isCheeseOnboarding3)
			{
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddCheeseMsg);
			}
			if(isOliveOnboarding)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.putOliveOnPizza);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaAddTomatoSauceToPizzaMsg);
			}

			if(OnBoarding.instance.previousBoardingID==InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaDragMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaInOvenMsg);
			}
			if(OnBoarding.instance.previousBoardingID==InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg)
			{
				OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaServeToTheCustomerMsg);
				OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg);
			}
		}
	}
	
	ScaledDeliveryItems CheckProductDelivery(Transform customer,Transform item)
	{
		// A new result is returned even when nothing matches; only a matching child sets
		// objTransform and isScaleCustomer.
		ScaledDeliveryItems ans = new ScaledDeliveryItems ();

		// Children below customerDefaultChildCount are never examined. The loop walks the extra
		// children from last to first and does not stop at a match, so every matching active child
		// is enlarged and the lowest-index match is the one left in ans.
		if (customer.childCount > CustomerHandler.customerDefaultChildCount) {
			for (int i = customer.childCount-1; i > CustomerHandler.customerDefaultChildCount-1; i--) {
				if (customer.GetChild (i).gameObject.activeSelf)
				{
					// Every examined active child must carry a ProductDetails, or this line
					// throws.
					int ID = customer.GetChild (i).GetComponent<ProductDetails> ().ID;
				
					if (item.GetComponent<ProductManager> ()) {
					
						if (ans != null) {
							// For a ProductManager item originalScale is set to entry 0 whether or
							// not any child matches.
							ans.originalScale = deliveryItemOrignalScale[0];
						}
						if (item.GetComponent<ProductManager> ().isItemPrepared && item.GetComponent<ProductManager> ().productID == ID) {						
							// Growth is clamped to [orig, orig*scaleOnDrag], so repeated calls
							// stop at the cap: with orig 0.5 and scaleOnDrag 1.2, 0.5 becomes 0.6,
							// and the next call's 0.72 clamps back to 0.6.
							float scaleEffectX = Mathf.Clamp(customer.GetChild (i).transform.localScale.x * scaleOnDrag,deliveryItemOrignalScale[0],deliveryItemOrignalScale[0]*scaleOnDrag);
							float scaleEffectY = Mathf.Clamp(customer.GetChild (i).transform.localScale.y * scaleOnDrag,deliveryItemOrignalScale[0],deliveryItemOrignalScale[0]*scaleOnDrag);
							customer.GetChild (i).transform.localScale = new Vector3 (scaleEffectX, scaleEffectY, customer.GetChild (i).transform.localScale.z);
							ans.objTransform = customer.GetChild (i).transform;							
							ans.originalScale = deliveryItemOrignalScale [0];
							ans.isScaleCustomer = true;
						}
					} else if (item.GetComponent<ProductDetails> ()) {
						// Each ID has its own deliveryItemOrignalScale entry: 23 uses 1, 24 uses
						// 2, 25 uses 5; the dragged item must carry the same ID as the child.
						switch (ID) {
						case 23:
							if (item.GetComponent<ProductDetails> ().ID == 23) {
								if (ans != null) {							
									ans.originalScale = deliveryItemOrignalScale [1];
								}
								// Here the cap is additive, orig plus maxScaledSizeOfDeliveryItem,
								// rather than a multiple of orig.
								float scaleEffectX = Mathf.Clamp(customer.GetChild (i).transform.localScale.x * scaleOnDrag,deliveryItemOrignalScale[1],deliveryItemOrignalScale[1]+maxScaledSizeOfDeliveryItem);
								float scaleEffectY = Mathf.Clamp(customer.GetChild (i).transform.localScale.y * scaleOnDrag,deliveryItemOrignalScale[1],deliveryItemOrignalScale[1]+maxScaledSizeOfDeliveryItem);
								customer.GetChild (i).transform.localScale = new Vector3 (scaleEffectX, scaleEffectY, customer.GetChild (i).transform.localScale.z);
								ans.objTransform = customer.GetChild (i).transform;			
								ans.originalScale = deliveryItemOrignalScale [1];
								ans.isScaleCustomer = true;
							}
							break;
						case 24:
							if (item.GetComponent<ProductDetails> ().ID == 24) {
								if (ans != null) {
									ans.originalScale = deliveryItemOrignalScale [2];
								}
								// ID 24 jumps straight to orig+0.05 on x and y with no clamp, so
								// repeated calls give the same size.
								customer.GetChild (i).transform.localScale = new Vector3 (deliveryItemOrignalScale [2] + 0.05f, deliveryItemOrignalScale [2] + 0.05f, customer.GetChild (i).transform.localScale.z);
								ans.objTransform = customer.GetChild (i).transform;
								ans.originalScale = deliveryItemOrignalScale [2];
								ans.isScaleCustomer = true;
							}
							break;

						case 25:
							// This writes the field before the ID check, so once any ID 25 child
							// is seen the case 23 cap also uses 0.63 from then on.
							maxScaledSizeOfDeliveryItem = 0.63f;
							if(item.GetComponent<ProductDetails>().ID == 25)
							{
								if (ans != null) {							
									ans.originalScale = deliveryItemOrignalScale [5];
								}
							float scaleEffectX = Mathf.Clamp(customer.GetChild (i).transform.localScale.x * scaleOnDrag,deliveryItemOrignalScale[5],deliveryItemOrignalScale[5]+maxScaledSizeOfDeliveryItem);
							float scaleEffectY = Mathf.Clamp(customer.GetChild (i).transform.localScale.y * scaleOnDrag,deliveryItemOrignalScale[5],deliveryItemOrignalScale[5]+maxScaledSizeOfDeliveryItem);
							customer.GetChild (i).transform.localScale = new Vector3 (scaleEffectX, scaleEffectY, customer.GetChild (i).transform.localScale.z);
								ans.objTransform = customer.GetChild (i).transform;							
								ans.originalScale = deliveryItemOrignalScale [5];
								ans.isScaleCustomer = true;
							}
							break;
						default:
							break;
						}
					}
				}
			}
		}
		return ans;
	}
}
