/*
 * Handles a dragged item dropped on the dust bin and the helpers around a drag in this kitchen.
 * HandleDustBin picks a branch from the name of selectedObject. It charges that item's price into
 * GameManager.coinsLost, counts the discard, resets the source the item came from (pan, storage
 * slot, dispenser or plate) and then clears the selection. The selection fields selectedObject,
 * itemSelected and isItemSelected, the saved scale in scaleX and scaleY, and the slab plates are
 * shared by HandleDustBin, resetSelected, resetSelected1, DestroySelected and EnableItem. The
 * remaining members feed mission and achievement checks from what is on the plates, pans and
 * storage, and start the coin-collect onboarding.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class LorraraKitchenManager : MonoBehaviour {

	public static int selectedSlab = -1;
	public static float[] increaseWaitingTime = { 0, 10, 15 };

	/// <summary>
	/// Each Awake overwrites the static instance, so if several managers are awake in a scene, the
	/// last one to wake is the one other code reaches.
	/// </summary>
	void Awake()
	{
		instance = this;
	}

    /// <summary>
    /// Each branch below is tried in order and only the first match runs. The "Item" branch has to
    /// stay after the SpecialItem branches, because "SpecialItem1" also contains "Item". If nothing
    /// is selected, or no branch matches the name, nothing is charged, but the two achievement
    /// checks at the end still run.
    /// </summary>
    public void HandleDustBin() {
		if (selectedObject != null) {

            // Cleared before the name is tested, so a drop on the bin clears it even when no
            // branch below matches.
            wrongDelivery = false;
            SoundManager.instance.PlaySFX(SoundState.SFX_DUST_BIN_DUMP);
           
			// Equals needs an exact name, so these six are the pan-cooked dishes, burnt or not. A
			// renamed object such as "Quesadilla(Clone)" would not enter this branch.
			if (selectedObject.name.Equals ("Quesadilla") ||
				selectedObject.name.Equals ("Quesadilla_Burnt") ||
				selectedObject.name.Equals ("ChickenSteak") ||
				selectedObject.name.Equals ("ChickenSteak_Burnt") ||
				selectedObject.name.Equals ("Chimichanga") ||
				selectedObject.name.Equals ("Chimichanga_Burnt")) {

				// Contains "Quesadilla" already covers "Quesadilla_Burnt", so a burnt dish is
				// charged the same price as a good one.
				if (selectedObject.name.Contains ("Quesadilla") || selectedObject.name.Contains ("Quesadilla_Burnt")) {
					// The zero-coin achievement fires on any discard made at zero or negative
					// coins, once per discard.
					if (GameManager.coinsCollected <= 0) {
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;
					// Upgrade index 0 of the current city is the Quesadilla ingredient. Its price
					// is read at the current upgrade level: at level 2 the text becomes "-" +
					// price[2].
					IngredientUpgrade ingredientQuesadilla = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
					scoreDeduction.text = "-" + ingredientQuesadilla.price[ingredientQuesadilla.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					// Assigned rather than added, so coinsLost holds only the price of the most
					// recent discard.
					GameManager.coinsLost = ingredientQuesadilla.price[ingredientQuesadilla.upgradeLevel];


				} else if (selectedObject.name.Contains ("ChickenSteak") || selectedObject.name.Contains ("ChickenSteak_Burnt")) {
					if (GameManager.coinsCollected <= 0) {
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;
					// Same steps as the Quesadilla case, with upgrade index 1.
					IngredientUpgrade ingredientChickenSteak = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
					scoreDeduction.text = "-" + ingredientChickenSteak.price[ingredientChickenSteak.upgradeLevel];
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientChickenSteak.price[ingredientChickenSteak.upgradeLevel];

				} else if (selectedObject.name.Contains ("Chimichanga") || selectedObject.name.Contains ("Chimichanga_Burnt")) {
					if (GameManager.coinsCollected <= 0) {
						Global.isDishDumpInDustbinWhileEarningZero = true;
						GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
					}
					Global.discardDishesIntoDustbinInALevel++;
					// Same steps again, with upgrade index 2.
					IngredientUpgrade ingredientChimichanga = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
					scoreDeduction.text = "-" + ingredientChimichanga.price[ingredientChimichanga.upgradeLevel] ;
					scoreDeductionAnimator.SetTrigger("DeductTrigger");
					GameManager.coinsLost = ingredientChimichanga.price[ingredientChimichanga.upgradeLevel] ;
				}

				// A dish still sitting on a pan goes back to itemPos before the pan resets its own
				// state.
				if(selectedObject.transform.parent.GetComponent<FryingPanDetails>()){
					selectedObject.transform.position = itemPos;
					selectedObject.transform.parent.GetComponent<FryingPanDetails> ().ResetAfterPuttingInRightPlace ();

				}else if(selectedObject.transform.parent != null && selectedObject.transform.parent.name.Contains ("Storage")) {
					// A dish held in a storage slot empties that slot. Sprite null, ID -1 and
					// price 0 mark the slot empty, and re-enabling the parent's collider lets it
					// be used again. The object is renamed and deactivated instead of destroyed,
					// so the slot object is kept.
					selectedObject.transform.position = itemPos;

					selectedObject.GetComponent<SpriteRenderer>().sprite = null;
					selectedObject.transform.parent.GetComponent<BoxCollider> ().enabled = true;
					selectedObject.GetComponent<IngredientDetails> ().ID = -1;
					selectedObject.GetComponent<IngredientDetails> ().price = 0;
					selectedObject.name = "Cooked Ingredients";
					selectedObject.SetActive (false);

				}
				// The auto cooker slots 0, 1 and 2 follow the same dish order as the upgrade
				// indices above.
				if (Global.isAutoCookerEnabledForLorrara && selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>()) {
					if (selectedObject.name.Contains ("Quesadilla")) {
						AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (0);
					}
					if (selectedObject.name.Contains ("ChickenSteak")) {
						AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (1);
					}
					if (selectedObject.name.Contains ("Chimichanga")) {
						AutoCookerManager.instance.ResetAfterPuttingOnRightPlace (2);
					}
				}

				// The scale saved in scaleX and scaleY is written back before those fields are
				// zeroed. Reversing the order would shrink the item to zero on x and y.
				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);

				scaleX = 0;
				scaleY = 0;
				doScale = true;
				// Clearing selectedObject ends the drag, so later code that checks it for null
				// skips this item.
				selectedObject = null;

			} else if (
				selectedObject.name.Contains ("SourCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel) ||
				selectedObject.name.Contains ("Salad_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) ||
				selectedObject.name.Contains ("Rice_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel)) {
            
				// Reaching here needs the name to carry the current upgrade level. For Salad at
				// level 1 only names containing "Salad_1" match, and a different suffix falls
				// through to the later branches.
				selectedObject.GetComponent<SpriteRenderer> ().sprite = null;
				int ID = selectedObject.GetComponent<IngredientDetails> ().ID;

				// The name, not the component, decides the upgrade index: SourCream 3, Salad 4,
				// Rice 5. The outer condition guarantees one of the three matches.
				if (selectedObject.name.Contains ("SourCream_" )) {
					ID = 3;	
				} else if (selectedObject.name.Contains ("Salad_" )) {
					ID = 4;	
				} else if (selectedObject.name.Contains ("Rice_")) {
					ID = 5;	
				}
                
				IngredientUpgrade ingredient = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [ID];
				if (GameManager.coinsCollected <= 0) {
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}

				Global.discardDishesIntoDustbinInALevel ++;
				scoreDeduction.text = "-" + ingredient.price [ingredient.upgradeLevel];
				scoreDeductionAnimator.SetTrigger ("DeductTrigger");

				GameManager.coinsLost = ingredient.price [ingredient.upgradeLevel];

				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);

				// Unlike the pan dishes above, these items are destroyed, not returned to a slot.
				Destroy (selectedObject);

                scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;

			} else if (selectedObject.name.Equals ("Main Beverage")) {

				// Both beverage branches need itemSelected to be the dispenser the drink was taken
				// from. Its ID picks the dispenser that the grandparent's manager resets.
				if (GameManager.coinsCollected <= 0) {
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}

				Global.discardDishesIntoDustbinInALevel ++;

				// The charge comes from ProductDetails on the dragged object itself, not from an
				// upgrade table.
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails> ().price;
				scoreDeductionAnimator.SetTrigger ("DeductTrigger");

				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails> ().price;

				itemSelected.transform.parent.parent.GetComponent<BeverageManager>().ResetAfterRightDelivery(itemSelected.GetComponent<BeverageDispenser>().ID);
				
				// The dispenser cup is shown again because the drink it held is gone.
				itemSelected.SetActive (true);
				itemSelected.GetComponent<SpriteRenderer> ().enabled = true;

				itemSelected = null;

				isItemSelected = false;

				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);

				Destroy (selectedObject);

				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;

				// Cleared in the beverage, appetizer and special-item branches, but not in the
				// dish branches.
				canMatchWithCustomers = false;

			} 
			else if (selectedObject.name.Equals ("Side Beverage1") || selectedObject.name.Equals ("Side Beverage2")) {
				// Same steps as Main Beverage, using the IcedTea manager and the IcedTeaDispencer
				// ID.
				if (GameManager.coinsCollected <= 0) {
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails> ().price;
				scoreDeductionAnimator.SetTrigger ("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails> ().price;
				itemSelected.transform.parent.parent.GetComponent<IcedTea>().ResetAfterRightDelivery(itemSelected.GetComponent<IcedTeaDispencer>().ID);
				itemSelected.SetActive (true);
				itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy (selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			} 
			else if (selectedObject.name.Contains ("Appetizer")) {
				// Here itemSelected is deactivated instead of shown again. The wedges manager on
				// its grandparent resets, and the parent's sprite is re-enabled.
				if (GameManager.coinsCollected <= 0) {
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails> ().price;
				scoreDeductionAnimator.SetTrigger ("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails> ().price;
				itemSelected.SetActive (false);
				itemSelected.transform.parent.parent.GetComponent<PotatoWedgesManager>().ResetAfterRightDelivery();
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy (selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			} else if (selectedObject.name.Contains ("SpecialItem1")) {
				// The SpecialItem1 component sits on the direct parent of itemSelected, not on the
				// grandparent.
				if (GameManager.coinsCollected <= 0) {
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails> ().price;
				scoreDeductionAnimator.SetTrigger ("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails> ().price;
				itemSelected.SetActive (false);
				itemSelected.transform.parent.GetComponent<SpecialItem1>().ResetAfterRightDelivery();
				itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy (selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			} else if (selectedObject.name.Contains ("SpecialItem2")) {
				// Same steps as SpecialItem1, using the SpecialItem2 component on the parent.
				if (GameManager.coinsCollected <= 0) {
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}
				Global.discardDishesIntoDustbinInALevel++;
				scoreDeduction.text = "-" + selectedObject.GetComponent<ProductDetails> ().price;
				scoreDeductionAnimator.SetTrigger ("DeductTrigger");
				GameManager.coinsLost = selectedObject.GetComponent<ProductDetails> ().price;
				itemSelected.SetActive (false);
				itemSelected.transform.parent.GetComponent<SpecialItem2>().ResetAfterRightDelivery();
				itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
				itemSelected = null;
				isItemSelected = false;
				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);
				Destroy (selectedObject);
				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
				canMatchWithCustomers = false;
			} else if (selectedObject.name.Contains ("Item") && (itemSelected != null)) {

				// The plate item is emptied in place: its sprite is cleared and each child is
				// hidden, while the item itself stays active and visible for reuse.
				itemSelected.GetComponent<SpriteRenderer> ().sprite = null;
				itemSelected.SetActive (true);

				for (int j = 0; j < itemSelected.transform.childCount; j++) {
					itemSelected.transform.GetChild (j).gameObject.SetActive (false);
				}

				itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
				if (GameManager.coinsCollected <= 0) 
				{
					Global.isDishDumpInDustbinWhileEarningZero = true;
					GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel);
				}

				Global.discardDishesIntoDustbinInALevel ++;
				// The charge is the productPrice on the plate item, read here before ResetPlate
				// and Reset run on it.
				scoreDeduction.text = "-" + itemSelected.GetComponent<ProductManager> ().productPrice;
				scoreDeductionAnimator.SetTrigger ("DeductTrigger");

				GameManager.coinsLost = itemSelected.GetComponent<ProductManager> ().productPrice;

				itemSelected.transform.parent.GetComponent<PlateDetails> ().ResetPlate ();
				itemSelected.GetComponent<ProductManager> ().Reset (); 
				itemSelected = null;
				isItemSelected = false;

				selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);

				Destroy (selectedObject);

				scaleX = 0;
				scaleY = 0;
				doScale = true;
				selectedObject = null;
			}
		}

        // These run after every call, whether or not a discard was counted above.
        CustomAchievementsManager.instance.CheckAchievements(CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel);
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel);
    }


    /// <summary>
    /// Counts coin objects that are active and have a placeID other than -1. Onboarding starts only
    /// when the count is exactly 3: with 2 or with 4 such coins, nothing happens.
    /// </summary>
    void CheckAllCoinsCollected()
    {
        if (!Global.isCollectAllCoinsOnBoardingDone)
        {
            int coinsCollected = 0;

            for (int i = 0; i < CustomerSpawnHandler.instance.coinObj.Length; i++)
            {
                if (CustomerSpawnHandler.instance.coinObj[i].GetComponent<CoinValue>().placeID != -1 && CustomerSpawnHandler.instance.coinObj[i].gameObject.activeSelf == true)
                {
                    coinsCollected++;
                }
            }

            if (coinsCollected == 3)
            {
                if (!Global.isCollectAllCoinsOnBoardingDone)
                {
                    // After this starts, DelayCoinCollect freezes Time.timeScale. The OnBoarding
                    // fields set next mark the onboarding as running and record when it began.
                    StartCoroutine(DelayCoinCollect());
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.disableTimer = true;
                    OnBoarding.instance.timeBeforeOnBoarding = Time.time;
                }
            }
        }
    }

    /// <summary>
    /// This coroutine only waits one second and does nothing with id: this kitchen has no ready
    /// effect on its plates.
    /// </summary>
    IEnumerator StopParticle(int id)
    {
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Moves selectedObject toward destinationPos by traverseBackSpeed units per second, one step
    /// per frame. At speed 10 and 60 frames per second, each step is about 0.17. It stops within
    /// 0.5 of the target without snapping onto it, then hands over to OnMouseUpCustom1.
    /// </summary>
    IEnumerator TraverseBack()
    {
        if (selectedObject != null)
        {
            while (Vector2.Distance(selectedObject.transform.position, destinationPos) > 0.5f)
            {
                selectedObject.transform.position = Vector2.MoveTowards(selectedObject.transform.position, destinationPos, Time.deltaTime * Global.traverseBackSpeed);
                yield return new WaitForEndOfFrame();
            }

            OnMouseUpCustom1();
        }
    }

    /// <summary>
    /// Shows the source the item was taken from again and clears the selection. isItemSelected is
    /// set false even when itemSelected is already null.
    /// </summary>
    public void EnableItem()
    {
		
		if (itemSelected != null) {

			
			// A plate item gets its parent plate sprite back.
			if(itemSelected.transform.name.Equals ("Item")) {
				itemSelected.transform.parent.GetComponent<SpriteRenderer> ().enabled = true;
			}			
			if (itemSelected.transform.name.Equals ("Quesadilla")) {
            }
            // For the main beverage, the Shadow child of its parent is shown, if the parent and
            // that child exist.
            if (itemSelected.name.Equals ("Main Beverage")) {
                if(itemSelected.transform.parent!=null && itemSelected.transform.parent.Find ("Shadow") !=null)
                    itemSelected.transform.parent.Find ("Shadow").gameObject.SetActive(true);
            }
            if (itemSelected.name.Contains ("SpecialItem2")) {
                
                // The shadow index counts down as ChurrosCount grows and is floored at 0. With 6
                // slices and 2 churros it is 4; with 2 slices and 5 churros, -3 becomes 0.
                int indexToShow = Global.totalCakeSlices - Global.ChurrosCount;
                if (indexToShow < 0)
                    indexToShow = 0;
                SpecialItem2.instance.shadowObj [indexToShow].gameObject.SetActive (true);
				SoundManager.instance.PlaySFX (SoundState.SFX_PICK1);
            }
            itemSelected.SetActive (true);
            itemSelected.GetComponent<SpriteRenderer> ().enabled = true;
            itemSelected = null;
		}

		isItemSelected = false;

	
	}

	/// <summary>
	/// Cooked dishes from the pans, burnt or not, are always sent back by setting shouldMove. Other
	/// items are destroyed only when both ProductManager.added and checkWithPlate are set. Both
	/// flags are consumed here so they cannot trigger a second destroy.
	/// </summary>
	private void resetSelected()
	{
		if (selectedObject.name.Equals("Quesadilla") || selectedObject.name.Equals("Quesadilla_Burnt") || selectedObject.name.Equals("ChickenSteak") || selectedObject.name.Equals("ChickenSteak_Burnt") || selectedObject.name.Equals("Chimichanga") || selectedObject.name.Equals("Chimichanga_Burnt"))
		{
			shouldMove = true;
		}
		else
		{
			if (ProductManager.added && checkWithPlate)
			{
				ProductManager.added = false;
				checkWithPlate = false;
				DestroySelected();
			}
			else
			{
				shouldMove = true;
			}
			// Every plate goes back to platesOrignalScale, undoing any enlargement made while
			// dragging over the plates.
			for (int i = 0; i < slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}

	/// <summary>
	/// Cooked dishes are returned to itemPos, and the pan is reset with the coaster sound when they
	/// came from a pan. Any other item is destroyed. Plates are restored only in the destroy case.
	/// </summary>
	private void resetSelected1()
	{
		if (selectedObject.name.Equals("Quesadilla") || selectedObject.name.Equals("Quesadilla_Burnt") || selectedObject.name.Equals("ChickenSteak") || selectedObject.name.Equals("ChickenSteak_Burnt") || selectedObject.name.Equals("Chimichanga") || selectedObject.name.Equals("Chimichanga_Burnt"))
		{
			// Only a dish taken from a pan resets the pan and plays the coaster sound. A dish from
			// storage just returns to itemPos.
			if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
			{
				selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
				SoundManager.instance.PlaySFX(SoundState.SFX_MEX_COSTER);
			}
			selectedObject.transform.position = itemPos;
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			scaleX = 0;
			scaleY = 0;
			selectedObject = null;
			doScale = true;
		}
		else
		{
			selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
			Destroy(selectedObject);
			scaleX = 0;
			scaleY = 0;
			selectedObject = null;
			doScale = true;
			for (int i = 0; i < slab.Length; i++)
			{
				slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
			}
		}
	}

	/// <summary>
	/// Does nothing when nothing is selected. The saved scale is written back first, while the
	/// object can still be reached this frame, and then every plate returns to platesOrignalScale.
	/// </summary>
	public void DestroySelected(){

		if (selectedObject != null) {
			selectedObject.transform.localScale = new Vector3 (scaleX, scaleY, selectedObject.transform.localScale.z);

			Destroy (selectedObject);

			scaleX = 0;
			scaleY = 0;
			doScale = true;
			selectedObject = null;

			for (int i = 0; i < slab.Length; i++) {
				slab [i].transform.localScale = new Vector3 (platesOrignalScale, platesOrignalScale, slab [i].transform.localScale.z);
			}
		}

	}

	void DisablePlateParticle(){
	}

	/// <summary>
	/// Turns on the steam particle at the same index as each visible cola dispenser whose
	/// ProductDetails.ID is 4. This needs steamParticle to be at least as long as colaDispencer. It
	/// only switches particles on; DisableAllParticles switches all of them off.
	/// </summary>
	void EnablePlateParticle(){

		for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++) {

			if (BeverageManager.instance.colaDispencer [i].GetComponent<ProductDetails> ().ID == 4 && BeverageManager.instance.colaDispencer [i].GetComponent<SpriteRenderer> ().enabled) {

				BeverageManager.instance.steamParticle [i].gameObject.SetActive (true);

			}

		}


	}


     public void DisableAllParticles()
    {
        for (int i = 0; i < BeverageManager.instance.steamParticle.Length; i++)
        {
            BeverageManager.instance.steamParticle[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Only the BoxCollider is switched; the dust bin object stays active in both of these calls.
    /// </summary>
    public void EnableDustBinCollider(){
	
		dustbin.GetComponent<BoxCollider> ().enabled = true;
	}

	public void DisableDustBinCollider(){

		dustbin.GetComponent<BoxCollider> ().enabled = false;

	}

	/// <summary>
	/// This and the four methods after it forward straight to the mission or achievement manager
	/// and keep no state of their own.
	/// </summary>
	void CheckNoOfQuesadillServedIn4Seconds(){
		
		MissionSystemManager.instance.ChecknoOfQuesadillaServedIn4Seconds ();

	}

	void CheckNoOfQuesadillServedIn10Seconds() {

		MissionSystemManager.instance.ChecknoOfQuesadillaServedIn10Seconds();
	}

	void CheckNoOfSmoothiesServedIn7Seconds() {

		MissionSystemManager.instance.CheckNoOfSmoothiesServedIn7Seconds();
	}

	void CheckNoOfChimichangaServedIn6Seconds() {
		MissionSystemManager.instance.CheckNoOfChimichangaServedIn6Seconds();
	}

    void CheckNoOfCustomerServedIn3Secs()
    {
        CustomAchievementsManager.instance.CheckCustomerServedIn3Sec();
    }


    //Mission for Mexican Cuisine
    bool CheckForMainDishMade(){

		// Returns true at the first plate whose first child holds a product ID other than -1. With
		// no plates, or all plates empty, it returns false. Each plate needs a ProductManager on
		// child 0.
		for (int i = 0; i < slab.Length; i++) {

			ProductManager checkItemProductID = slab [i].transform.GetChild (0).GetComponent<ProductManager> ();
			if (checkItemProductID.productID != -1) {
				return true;
			}

		}
		return false;
	}



	/// <summary>
	/// Saved in PlayerPrefs under the key "itemIDTexMex", so it outlasts the level. The value is a
	/// list of product IDs, each followed by "|", and it reads as an empty string before anything
	/// is stored.
	/// </summary>
	public static string itemIDTexMex
	{ 
		get
		{
			return PlayerPrefs.GetString ("itemIDTexMex", string.Empty);
		}
		set
		{
			PlayerPrefs.SetString ("itemIDTexMex", value);
		}
	}

	void CheckForMainDishTexMex(){

		for (int i = 0; i < slab.Length; i++) {

			ProductManager checkItemProductID = slab [i].transform.GetChild (0).GetComponent<ProductManager> ();
			// Prefixing "|" keeps IDs apart: when the list is "13|", the test string "|13|" does
			// not contain "|3|", so ID 3 is still appended.
			if (checkItemProductID.productID != -1)
			{
				// Each product ID is appended with a trailing "|" only if that ID is not already
				// listed.
				if (!("|" + itemIDTexMex).Contains("|" + checkItemProductID.productID + "|"))
					itemIDTexMex +=checkItemProductID.productID + "|";
			}

		}

		// The trailing "|" leaves one empty entry after the split. "3|7|" splits into "3", "7" and
		// "", so MakeEverySingleDish becomes 2. An empty list splits into one entry and gives 0.
		var SplitArray = itemIDTexMex.Split (new char[]{ '|' });
		Global.MakeEverySingleDish = SplitArray.Length - 1;
		MissionSystemManager.instance.CheckMissions ();

	}



	/// <summary>
	/// Returns true only when every plate holds a dish and no two IDs match. For plates 2, 5, 2,
	/// the list is [2, 5] and the count of 2 falls short of 3, so the result is false. With no
	/// plates, 0 equals 0 and the result is true.
	/// </summary>
	bool CheckTableTopForDifferentDishesl(){
	
		List<int> nos = new List<int> ();

		for (int i = 0; i < slab.Length; i++) {
			
			Transform itemParent = slab [i].Find ("Item");
			int itemID = itemParent.GetComponent<ProductManager> ().productID;
			if (itemID != -1) {
				if (nos.Count == 0) {
					nos.Add (itemID);
				} else if (!nos.Contains (itemID)) {
					nos.Add (itemID);
				}
			}
		}
		if (nos.Count == slab.Length) {
			
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Checks plates, smoothies, corn, pans and storage in that order and stops at the first one
	/// that is not empty. -1 marks an empty plate, smoothie, corn or storage slot. A pan counts
	/// only when both the pan and its first child are active. The result is false only when every
	/// one of them is empty.
	/// </summary>
	public bool CheckForDishRemainAtLevelEnd(){

		bool flag = false;
		for (int i = 0; i < slab.Length; i++) {
			ProductManager checkItemProductID = slab [i].Find ("Item").GetComponent<ProductManager> ();
			if (checkItemProductID.productID != -1) {
				flag = true;
				break;
			}
		}

		if (!flag) {
			for (int i = 0; i < smoothiesForCheckMission.Length; i++) {
				if (smoothiesForCheckMission [i].GetComponent<ProductDetails> ().ID != -1) {
					flag = true;
					break;
				}
			}
		}
		if (!flag) {
			for (int i = 0; i < cornForCheckMission.Length; i++) {
				if (cornForCheckMission [i].GetComponent<ProductDetails> ().ID != -1) {
					flag = true;
					break;
				}
			}
		}
		if (!flag) {
			for (int i = 0; i < fryingPan.Length; i++) {
				if (fryingPan [i].gameObject.activeSelf && fryingPan[i].GetChild(0).gameObject.activeSelf) {
					flag = true; break;
				}
			}
		}
		if (!flag) {
			for (int i = 0; i < storage.Length; i++) {
				IngredientDetails storageDetails = storage [i].GetChild (0).GetComponent<IngredientDetails> ();
				if (storageDetails.ID != -1) {
					flag = true;
					break;
				}
			}
		}
		return flag;
	}


	/// <summary>
	/// WaitForSeconds runs on scaled time, so the 0.25 second wait finishes before timeScale is set
	/// to 0. That freezes scaled time for the whole game until something sets it back.
	/// </summary>
	IEnumerator DelayCoinCollect()
	{
		StartCoroutine (OnBoarding.instance.DisplayOnBoardingAfterDelay (InGameBoardingIDs.collectAllCoins,1f));
		yield return new WaitForSeconds (0.25f);
		Time.timeScale = 0;
	}
}
