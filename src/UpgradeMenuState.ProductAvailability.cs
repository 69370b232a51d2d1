/*
 * Refreshes one product's row in the upgrade menu for the city in Global.cityID, switching it
 * between a locked look and an available look. Every widget it touches lives in
 * productUpgradeDetails[0].upgradeDetailsForProduct[productID]. The numbers it shows come from
 * UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[productID] and from
 * UpgradeManager's per-product refill cost arrays. A locked row shows a lock icon and a localized
 * unlock-level label, and one product per city also shows a price from upgradeCostGolds[0]. An
 * available row clears that label; for one product per city it shows a refill cost only while that
 * product's Global stock counter is zero, and it moves the info panel to make room. Global.cityID
 * and Global.oldLanguageSelected are read on every call, so they must already hold the current
 * city and language.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using ArabicSupport;


public partial class UpgradeMenuState : MenuState
{
    /// <summary>
    /// productID indexes both the UI detail list and the city's productUpgrade list, so it must be
    /// a valid index in both. Passing true shows the product as usable, and false shows it as
    /// locked. The method only writes UI state: it reads UpgradeManager, Global and refilledOnceSI1
    /// but changes none of them, so calling it again with the same inputs gives the same display.
    /// </summary>
    private void SetProductAvailabilty(int productID, bool availability)
	{
		// The info panel and product picture are toggled only while upgradeLevel is at most
		// maxUpgradeLevel. For example, level 3 with max 3 still toggles them, while level 4 with
		// max 3 leaves both objects in whatever state an earlier call gave them.
		if (UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel <= 
			UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].maxUpgradeLevel)
		{
			productUpgradeDetails[0].upgradeDetailsForProduct[productID].itemInfo.SetActive(availability);
			productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemImage.gameObject.SetActive (availability);
		}
		
        // The lock icon and the unlock label always take the opposite of availability, whatever
        // the level check above decided. A locked row therefore always shows them, and an
        // available row always hides them.
        productUpgradeDetails[0].upgradeDetailsForProduct[productID].lockImgObj.SetActive(!availability);
        productUpgradeDetails[0].upgradeDetailsForProduct[productID].unlockLevelText.gameObject.SetActive(!availability);


        // Locked branch: it fills the unlock label, then the optional unlock price for the city's
        // special product.
        if (!availability)
        {
			
			// The language test is an exact, case-sensitive string match. For Arabic, the label, a
			// space and the unlock level are joined first and then passed to ArabicFixer.Fix in
			// one call, so the number is converted together with the words.
			if(Global.oldLanguageSelected == "Arabic")
			{
				productUpgradeDetails [0].upgradeDetailsForProduct [productID].unlockLevelText.text = ArabicFixer.Fix (Localization.Get ("itemUnlockLvl") + " " +
					UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].unlockLevel, false, false);

				// Alignment is only ever switched from MiddleLeft to MiddleRight. No path in this
				// method switches it back, so once an Arabic pass has run, the label stays
				// right-aligned on later calls that take the other language branch.
				if (productUpgradeDetails [0].upgradeDetailsForProduct [productID].unlockLevelText.alignment == TextAnchor.MiddleLeft) {
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].unlockLevelText.alignment = TextAnchor.MiddleRight;
				}

			}
			else
			{
				// Other languages get the plain joined string. For example, unlockLevel 7 gives
				// the localized itemUnlockLvl text followed by a space and 7.
				productUpgradeDetails [0].upgradeDetailsForProduct [productID].unlockLevelText.text = Localization.Get ("itemUnlockLvl") + " " +
					UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].unlockLevel;
			}

			// Each city has at most one product whose locked row shows an unlock price, and that
			// price is the product's own upgradeCostGolds[0] written into gemForUnlock, so that
			// array needs at least one entry. For any other product, for cities 8 and 17 to 23,
			// and for a city ID outside 0 to 23, the gemForUnlock text is left untouched.
			switch (Global.cityID) 
			{
			// City 0 is the only city where two products, 4 and 5, get the unlock price.
			case 0:
				if (productID == 4 || productID == 5) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// Cities 1 to 5 each use product 2 for the unlock price.
			case 1:
				if (productID == 2) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			case 2:
				if (productID == 2) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			case 3:
				if (productID == 2) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			case 4:
				if (productID == 2)
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			case 5:
				if (productID == 2) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// Cities 6 and 7 each use product 0 for the unlock price.
			case 6:
				if (productID == 0) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			case 7:
				if (productID == 0) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// City 8 writes no unlock price here, although its product 3 does get refill handling
			// in the available branch below.
			case 8:
				
				break;
			// City 9 uses product 3, the same slot that gets its cake pop refill handling below.
			case 9:
				if (productID == 3) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// City 10 uses product 5 for the unlock price, matching its refill product below.
			case 10:
				if (productID == 5) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// Cities 11 and 12 each use product 2 for the unlock price.
			case 11:
				if (productID == 2) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			case 12:
				if (productID == 2) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// City 13 uses product 4 for the unlock price, matching its refill product below.
			case 13:
				if (productID == 4) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// City 14 uses product 2 for the unlock price.
			case 14:
				if (productID == 2) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// Cities 15 and 16 each use product 0 for the unlock price.
			case 15:
				if (productID == 0) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			case 16:
				if (productID == 0) 
				{
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForUnlock.text = 
						UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeCostGolds [0].ToString ();
				}
				break;
			// Cities 17 to 23 show no unlock price for any product.
			case 17:
				break;
			case 18:
				break;
			case 19:
				break;
			case 20:
				break;
			case 21:
				break;
			case 22:
				break;
			case 23:
				break;
			
			}
        }
        else
        {
			// The label is already hidden by the toggle above, so clearing its text here only
			// matters for what a later locked call starts from.
			productUpgradeDetails [0].upgradeDetailsForProduct [productID].unlockLevelText.text = "";

			// Each city has one product tied to a stock counter in Global. When that counter is
			// zero, the row shows the refill cost and the info panel sits at y -37. Otherwise the
			// refill box is hidden and the panel sits lower, at y -55. Each refill array is
			// indexed by the product's upgradeLevel, so it needs an entry for every level that
			// product can reach.
			switch (Global.cityID) 
			{
			case 0:
				if (productID == 5) 
				{
					// _temp starts at zero, but both branches overwrite it, so the panel always
					// ends at x -42 with y set to either -37 or -55.
					Vector2 _temp = Vector2.zero;

					// City 0, product 5, uses SI_2_Count with refillCostSI2. For example,
					// upgradeLevel 1 with a count of 0 shows refillCostSI2[1].
					if (Global.SI_2_Count == 0) 
					{
						// The parent of the refill text is toggled rather than the text itself, so
						// the whole refill box appears or disappears along with the price.
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostSI2[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}

					// The info panel is reached as the parent of itemInfoText and is moved through
					// its RectTransform localPosition.
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				// In city 0, every product from 1 upward also drives the last child of itemInfo,
				// found through childCount - 1. The indicator must therefore remain the last child
				// in the hierarchy, and itemInfo must have at least one child.
				if (productID >= 1) 
				{
					
					// The indicator is shown only at upgradeLevel 0 and is hidden at any higher
					// level.
					if (UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel == 0)
					{
						
						if (productID == 5) { 
							
							// For product 5 at level 0 the refilledOnceSI1 field decides instead:
							// the indicator is shown while the field is false and hidden once it
							// is true.
							if (!refilledOnceSI1) {
								productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.GetChild (productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.childCount - 1).gameObject.SetActive (true);
							} else
							{
								productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.GetChild (productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.childCount - 1).gameObject.SetActive (false);
							}
							
						} else
						{
							// Products 1 to 4, and any higher ID other than 5, show the indicator
							// at level 0 with no further condition.
							productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.GetChild (productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.childCount - 1).gameObject.SetActive (true);
						}
						
					} else 
					{
						// Any level above 0 hides the indicator for every product in this group,
						// product 5 included.
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.GetChild (productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfo.transform.childCount - 1).gameObject.SetActive (false);
					}
				}
				break;
			// City 1, product 2, uses ChocolateTruffleCount with refillCostChoclateTruffle. For
			// example, a count of 0 at upgradeLevel 2 shows refillCostChoclateTruffle[2] with the
			// panel at y -37, while a count of 4 hides the box and uses y -55.
			case 1:
				if (productID == 2) 
				{
					Vector2 _temp = Vector2.zero;

					if (Global.ChocolateTruffleCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostChoclateTruffle[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}

					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 2, product 2, uses ChurrosCount with refillCostChurros indexed by upgradeLevel.
			case 2:
				if (productID == 2) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.ChurrosCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostChurros[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 3, product 2, uses DonutCount with refillCostDonuts indexed by upgradeLevel.
			case 3:
				if (productID == 2) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.DonutCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostDonuts[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 4, product 2, uses CookiesCount with refillCostCookies indexed by upgradeLevel.
			case 4:
				if (productID == 2) 
				{
					

					Vector2 _temp = Vector2.zero;

					if (Global.CookiesCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostCookies[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}

					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 5, product 2, uses AsianPuddingCount with refillCostAsianPudding indexed by
			// upgradeLevel.
			case 5:
				if (productID == 2) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.AsianPuddingCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 6, product 0, uses BBQKeyLimePieCount with refillCostBBQ_KeyLime indexed by
			// upgradeLevel.
			case 6:
				if (productID == 0) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.BBQKeyLimePieCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostBBQ_KeyLime[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 7, product 0, uses BreakfastDanishPastryCount with refillCostDanishPastry
			// indexed by upgradeLevel.
			case 7:
				if (productID == 0) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.BreakfastDanishPastryCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostDanishPastry[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 8, product 3, uses CupCakeCount with refillCostCupcake. This is the only
			// handling city 8 gets in either branch.
			case 8:
				if (productID == 3) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.CupCakeCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostCupcake[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 9 also uses product 3, with the cake pop counter and refill costs.
			case 9:
				if (productID == 3) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.CakePopCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostCakePop[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 10, product 5, uses BubbleTeaFortuneCookiesCount with
			// refillBubbleTeaFortuneCookies indexed by upgradeLevel.
			case 10:
				if (productID == 5) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.BubbleTeaFortuneCookiesCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillBubbleTeaFortuneCookies[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 11, product 2, uses FishAndChipsCherryTratCount with refillCostCherryTrat
			// indexed by upgradeLevel.
			case 11:
				if (productID == 2) 
				{
					Vector2 _temp = Vector2.zero;

					if (Global.FishAndChipsCherryTratCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostCherryTrat[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 12, product 2, uses AlpineBlackForestCakeCount with refillCostBlackForestCake
			// indexed by upgradeLevel.
			case 12:
				if (productID == 2) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.AlpineBlackForestCakeCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostBlackForestCake[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 13, product 4, uses TapasTresLechesCakeCount with refillCostTresLechesCake
			// indexed by upgradeLevel.
			case 13:
				if (productID == 4) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.TapasTresLechesCakeCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostTresLechesCake[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 14, product 2, uses TessaractChurrosCount with refillCostTessaractChurros
			// indexed by upgradeLevel.
			case 14:
				if (productID == 2) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.TessaractChurrosCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostTessaractChurros[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 15, product 0, uses RamenMochiCount with refillCostRamen_Mochi indexed by
			// upgradeLevel.
			case 15:
				if (productID == 0) 
				{
					Vector2 _temp = Vector2.zero;

					if (Global.RamenMochiCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostRamen_Mochi[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// City 16, product 0, uses TacoFlanCount with refillCostTaco_Flan indexed by
			// upgradeLevel.
			case 16:
				if (productID == 0) 
				{
					
					Vector2 _temp = Vector2.zero;

					if (Global.TacoFlanCount == 0) 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (true);
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.text = UpgradeManager.refillCostTaco_Flan[UpgradeManager.productUpgradePerCity [Global.cityID].productUpgrade [productID].upgradeLevel].ToString ();
						_temp = new Vector2 (-42f, -37);
					} else 
					{
						productUpgradeDetails [0].upgradeDetailsForProduct [productID].gemForRefill.transform.parent.gameObject.SetActive (false);
						_temp = new Vector2 (-42f, -55);
					}
					productUpgradeDetails [0].upgradeDetailsForProduct [productID].itemInfoText.transform.parent.GetComponent<RectTransform> ().localPosition = _temp;
				}
				break;
			// Cities 17 to 23 do nothing here, so on an available row they keep whatever refill
			// box and panel position earlier calls left.
			case 17:
				break;
			case 18:
				break;
			case 19:
				break;
			case 20:
				break;
			case 21:
				break;
			case 22:
				break;
			case 23:
				break;
			
			}

        }
    }

}
