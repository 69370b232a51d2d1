using System;
using UnityEngine;

/// <summary>
/// What the upgrade screen's buttons buy: the next level of an appliance, ingredient or product
/// row, the gem unlock of the city's special item, the city's auto-cooker and its on/off switch,
/// and the gem refills of the pasta, pizza and Tex-Mex special items. Each takes the price the row
/// shows, with the check the row shows (UpgradeManager.Buy).
/// </summary>
public partial class UpgradeMenuState : MenuState
{
	public void OnClickUpgradeAppliance(int itemID)
	{
		ApplianceUpgrade upgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[itemID];
		UpgradeDetailsForKitchen row = kitchenUpgradeDetails[0].upgradeDetailsForKitchen[itemID];
		if (BuyNextLevel(row.itemInfo, upgrade.upgradeLevel, upgrade.maxUpgradeLevel, upgrade.upgradeCostCoins, upgrade.upgradeCostGolds, row.name))
		{
			upgrade.upgradeLevel++;
			UpgradeManager.SaveLevel("AUL", itemID, upgrade.upgradeLevel);
			Upgraded(upgrade.xpRewarded[upgrade.upgradeLevel], row.upgradeEffect);
		}
	}

	public void OnClickUpgradeIngredient(int itemID)
	{
		IngredientUpgrade upgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[itemID];
		UpgradeDetailsForIngredients row = ingredientUpgradeDetails[0].upgradeDetailsForIngredients[itemID];
		if (BuyNextLevel(row.itemInfo, upgrade.upgradeLevel, upgrade.maxUpgradeLevel, upgrade.upgradeCostCoins, upgrade.upgradeCostGolds, upgrade.ingredientName))
		{
			upgrade.upgradeLevel++;
			UpgradeManager.SaveLevel("IUL", itemID, upgrade.upgradeLevel);
			Upgraded(upgrade.xpRewarded[upgrade.upgradeLevel], row.upgradeEffect);
		}
	}

	public void OnClickUpgradeProduct(int itemID)
	{
		ProductUpgrade upgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[itemID];
		UpgradeDetailsForProduct row = productUpgradeDetails[0].upgradeDetailsForProduct[itemID];
		if (BuyNextLevel(row.itemInfo, upgrade.upgradeLevel, upgrade.maxUpgradeLevel, upgrade.upgradeCostCoins, upgrade.upgradeCostGolds, upgrade.productName))
		{
			upgrade.upgradeLevel++;
			UpgradeManager.SaveLevel("PUL", itemID, upgrade.upgradeLevel);
			Upgraded(upgrade.xpRewarded[upgrade.upgradeLevel], row.upgradeEffect);
		}
	}

	/// <summary>
	/// The locked special item's gem price (the first gem cost of its row, which the row shows
	/// while it is locked) unlocks it before its level does: the flag its kitchen and SpecialItem2
	/// read is set.
	/// </summary>
	public void OnClickUnlockSpecialItem()
	{
		int itemID = UpgradeManager.specialProductIndex[Global.cityID];
		ProductUpgrade upgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[itemID];
		if (SpecialItemUnlocked != 0)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		if (UpgradeManager.Buy(0, upgrade.upgradeCostGolds[0], upgrade.productName, upgrade.upgradeLevel, "Special Item Unlock"))
		{
			SpecialItemUnlocked = 1;
			Global.totalNumberOfItemsUnlocked++;
			Upgraded(upgrade.xpRewarded[upgrade.upgradeLevel], productUpgradeDetails[0].upgradeDetailsForProduct[itemID].upgradeEffect);
		}
	}

	/// <summary>
	/// A row offers its next level while its info panel shows (unlocked, below the cap); that
	/// level's coin and gem price is taken when the wallet holds both.
	/// </summary>
	bool BuyNextLevel(GameObject itemInfo, int level, int maxLevel, int[] coins, int[] gems, string itemName)
	{
		if (!itemInfo.activeSelf || level >= maxLevel)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return false;
		}
		return UpgradeManager.Buy(coins[level + 1], gems[level + 1], itemName, level + 1, "Upgrade");
	}

	/// <summary>
	/// After a row is bought: the tutorial's upgrade step is done, the XP is granted, the upgrade is
	/// counted and the city kept for the cloud, the missions that read the levels are checked, and
	/// the rows and the HUD show the new levels and wallet.
	/// </summary>
	void Upgraded(int xp, ParticleSystem effect)
	{
		if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tapOnTheUpgradeBtn)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tapOnTheUpgradeBtn);
			OnBoarding.instance.onBoardingPlaying = false;
			OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
			Global.isUpgradeScreenOnBoardingDone = true;
		}
		PlayerExperience.PX += xp;
		PlayerExperience.IncreaseXPForSourceAndSync();
		CalculateTotalUpgradesNumber();
		GoogleCloudSave.instance.SaveCityDataOnCloud(Global.cityID);
		MissionSystemManager.instance.CheckMissions();
		effect.Play();
		SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
		MainMenuState.instance.UpdateTreasury();
		CheckLockedItems();
		UpdateUpgradeItems();
	}

	/// <summary>
	/// The unlock flag of the current city's special item, as SpecialItem2 reads it per city.
	/// </summary>
	static int SpecialItemUnlocked
	{
		get
		{
			switch (Global.cityID)
			{
				case 0: return Global.IsSpecialItem_2_Unlocked;
				case 1: return Global.ChocolateTruffleUnlocked;
				case 2: return Global.ChurrosUnlocked;
				case 3: return Global.DonutUnlocked;
				case 4: return Global.CookiesUnlocked;
				case 5: return Global.AsianPuddingUnlocked;
				case 6: return Global.BBQKeyLimePieUnlock;
				case 7: return Global.BreakfastDanishPastryUnlock;
				case 8: return Global.CupCakeUnlocked;
				case 9: return Global.CakePopUnlock;
				case 10: return Global.BubbleTeaFortuneCookiesUnlock;
				case 11: return Global.FishAndChipsCherryTratUnlock;
				case 12: return Global.AlpineBlackForestCakeUnlocked;
				case 13: return Global.IsTapasTresLechesCakeUnlock;
				case 14: return Global.TessaractChurrosUnlocked;
				case 15: return Global.RamenMochiUnlock;
				default: return Global.TacoFlanUnlocked;
			}
		}
		set
		{
			switch (Global.cityID)
			{
				case 0: Global.IsSpecialItem_2_Unlocked = value; break;
				case 1: Global.ChocolateTruffleUnlocked = value; break;
				case 2: Global.ChurrosUnlocked = value; break;
				case 3: Global.DonutUnlocked = value; break;
				case 4: Global.CookiesUnlocked = value; break;
				case 5: Global.AsianPuddingUnlocked = value; break;
				case 6: Global.BBQKeyLimePieUnlock = value; break;
				case 7: Global.BreakfastDanishPastryUnlock = value; break;
				case 8: Global.CupCakeUnlocked = value; break;
				case 9: Global.CakePopUnlock = value; break;
				case 10: Global.BubbleTeaFortuneCookiesUnlock = value; break;
				case 11: Global.FishAndChipsCherryTratUnlock = value; break;
				case 12: Global.AlpineBlackForestCakeUnlocked = value; break;
				case 13: Global.IsTapasTresLechesCakeUnlock = value; break;
				case 14: Global.TessaractChurrosUnlocked = value; break;
				case 15: Global.RamenMochiUnlock = value; break;
				default: Global.TacoFlanUnlocked = value; break;
			}
		}
	}

	/// <summary>
	/// The auto-cooker panel's unlock button: the gem price it shows buys the city's auto-cooker,
	/// which is then switched on and takes over its pans from the next level start.
	/// </summary>
	public void OnClickUnlockAutoCooker()
	{
		int cost = AutoCookerCost();
		if (cost == 0 || AutoCookerPurchased)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		if (UpgradeManager.Buy(0, cost, "AutoCooker", 0, "Auto Cooker Purchase"))
		{
			AutoCookerPurchased = true;
			AutoCookerEnabled = true;
			GoogleCloudSave.instance.SaveCityDataOnCloud(Global.cityID);
			SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
			MainMenuState.instance.UpdateTreasury();
			isToggleClicked = true;
			SetUIForAutoCooker(true);
			UpdateUpgradeItems();
		}
	}

	/// <summary>
	/// The on/off toggle that replaces the unlock button once the auto-cooker is bought.
	/// </summary>
	public void OnClickAutoCookerToggle()
	{
		if (!AutoCookerPurchased)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		AutoCookerEnabled = !AutoCookerEnabled;
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		isToggleClicked = true;
		SetUIForAutoCooker(AutoCookerEnabled);
		UpdateUpgradeItems();
	}

	/// <summary>
	/// Gem price of the current city's auto-cooker, as the panel shows it; 0 where the city has none.
	/// </summary>
	public static int AutoCookerCost()
	{
		switch (Global.cityID)
		{
			case 0: case 6: case 15: return 15;
			case 7: return 27;
			case 9: case 10: return 28;
			case 2: case 5: case 12: case 13: case 14: return 30;
			case 16: return 40;
			default: return 0;
		}
	}

	/// <summary>
	/// The current city's auto-cooker is bought; and switched on (below).
	/// </summary>
	public static bool AutoCookerPurchased
	{
		get
		{
			switch (Global.cityID)
			{
				case 0: return Global.isAutoCookerPurchased;
				case 2: return Global.isAutoCookerPurchasedForLorrara;
				case 5: return Global.isAutoCookerPurchasedForAsian;
				case 6: return Global.isAutoOvenPurchasedForBBQ;
				case 7: return Global.isAutoCookerPurchasedForBreakFast;
				case 9: return Global.isAutoCookerPurchasedForIceCream;
				case 10: return Global.isAutoCookerPurchasedForBubbleTea;
				case 12: return Global.isAutoCookerPurchasedForAlpine;
				case 13: return Global.isAutoCookerPurchasedForTapas;
				case 14: return Global.isAutoCookerPurchasedForSpaceStreet;
				case 15: return Global.isAutoOvenPurchasedForRamen;
				default: return Global.isAutoCookerPurchasedForTaco;
			}
		}
		set
		{
			switch (Global.cityID)
			{
				case 0: Global.isAutoCookerPurchased = value; break;
				case 2: Global.isAutoCookerPurchasedForLorrara = value; break;
				case 5: Global.isAutoCookerPurchasedForAsian = value; break;
				case 6: Global.isAutoOvenPurchasedForBBQ = value; break;
				case 7: Global.isAutoCookerPurchasedForBreakFast = value; break;
				case 9: Global.isAutoCookerPurchasedForIceCream = value; break;
				case 10: Global.isAutoCookerPurchasedForBubbleTea = value; break;
				case 12: Global.isAutoCookerPurchasedForAlpine = value; break;
				case 13: Global.isAutoCookerPurchasedForTapas = value; break;
				case 14: Global.isAutoCookerPurchasedForSpaceStreet = value; break;
				case 15: Global.isAutoOvenPurchasedForRamen = value; break;
				default: Global.isAutoCookerPurchasedForTaco = value; break;
			}
		}
	}

	public static bool AutoCookerEnabled
	{
		get
		{
			switch (Global.cityID)
			{
				case 0: return Global.isAutoCookerEnabledForPasta;
				case 2: return Global.isAutoCookerEnabledForLorrara;
				case 5: return Global.isAutoCookerEnabledForAsian;
				case 6: return Global.isAutoOvenEnabledForBBQ;
				case 7: return Global.isAutoCookerEnabledForBreakfast;
				case 9: return Global.isAutoCookerEnabledForIceCream;
				case 10: return Global.isAutoCookerEnabledForBubbleTea;
				case 12: return Global.isAutoCookerEnabledForAlpine;
				case 13: return Global.isAutoCookerEnabledForTapas;
				case 14: return Global.isAutoCookerEnabledForSpaceStreet;
				case 15: return Global.isAutoOvenEnabledForRamen;
				default: return Global.IsAutoCookerEnabledForTacoStreet;
			}
		}
		set
		{
			switch (Global.cityID)
			{
				case 0: Global.isAutoCookerEnabledForPasta = value; break;
				case 2: Global.isAutoCookerEnabledForLorrara = value; break;
				case 5: Global.isAutoCookerEnabledForAsian = value; break;
				case 6: Global.isAutoOvenEnabledForBBQ = value; break;
				case 7: Global.isAutoCookerEnabledForBreakfast = value; break;
				case 9: Global.isAutoCookerEnabledForIceCream = value; break;
				case 10: Global.isAutoCookerEnabledForBubbleTea = value; break;
				case 12: Global.isAutoCookerEnabledForAlpine = value; break;
				case 13: Global.isAutoCookerEnabledForTapas = value; break;
				case 14: Global.isAutoCookerEnabledForSpaceStreet = value; break;
				case 15: Global.isAutoOvenEnabledForRamen = value; break;
				default: Global.IsAutoCookerEnabledForTacoStreet = value; break;
			}
		}
	}

	public void RefillSI2()
	{
		RefillSpecialItem(Global.SI_2_Count, UpgradeManager.maxCountSI2, UpgradeManager.refillCostSI2, 5, "Loc1_CheeseCake", "cheese_cake",
			count => { Global.SI_2_Count = count; refilledOnceSI1 = true; });
	}

	public void RefillChocolateTruffle()
	{
		RefillSpecialItem(Global.ChocolateTruffleCount, UpgradeManager.maxCountChocolateTruffle, UpgradeManager.refillCostChoclateTruffle, 2, "Loc2_ChocolateTruffle", "chocolate_truffle",
			count => Global.ChocolateTruffleCount = count);
	}

	public void RefillChurros()
	{
		RefillSpecialItem(Global.ChurrosCount, UpgradeManager.maxCountChurros, UpgradeManager.refillCostChurros, 2, "Loc3_Churros", "churros",
			count => { Global.ChurrosCount = count; refilledOnceChurros = true; });
	}

	/// <summary>
	/// RefillCookies' flow for a special item given by its stock, stock after a refill, gem prices
	/// by level and product slot: nothing while the tutorial plays or the stock is full; with the
	/// gems the stock is filled (the tray too in a level), the gems taken and the sink reported;
	/// without them the not-enough-gems popup, with play paused in a level.
	/// </summary>
	void RefillSpecialItem(int count, int max, int[] costs, int product, string upgradeName, string swrveName, Action<int> fill)
	{
		if (OnBoarding.instance.onBoardingPlaying || count >= max)
		{
			return;
		}
		int level = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[product].upgradeLevel;
		if (GameManager.TG >= costs[level])
		{
			if (GetComponent<InGameState>().refillSpecialItem2.activeSelf)
			{
				GetComponent<InGameState>().refillSpecialItem2.SetActive(false);
			}
			fill(max);
			if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
			{
				SpecialItem2.instance.Fill();
			}
			GameManager.TG -= costs[level];
			PlayerExperience.IncreaseXPForSourceAndSync();

			Global.sinkType = "Special Item Purchase During Gameplay";
			Global.gcSunk = "0";
			Global.pcSunk = costs[level].ToString();
			Global.pcSunkDouble = costs[level];
			Global.gcSunkDouble = 0;
			Global.upgradeName = upgradeName;
			Global.itemCurrentUpgradeLevel = level;
			Global.currencySunkNameForSwrve = "special_item." + AnalyticsManager.instance.GetCityNameBasedOnID(Global.cityID) + "." + swrveName + ".during_gameplay";
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sunk);
			AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.special_item_purchased);
			Global.totalGemsSpent += costs[level];

			InGameState.instance.refillPopup.SetActive(false);
			EnableDustBinCollider();
			CheckAchievement();
			MainMenuState.instance.UpdateTreasury();
			SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
			CheckLockedItems();
			UpdateUpgradeItems();
		}
		else
		{
			if (MenuSystem.instance.CurrentStateID == MenuSystem.StateID.InGameState)
			{
				Time.timeScale = 0;
				SoundManager.instance.MuteAllSFXFromList(true);
			}
			MainMenuState.instance.xForLooping = 0;
			MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
			CitySelectionState.instance.storeID = 1;
			Global.ctaSource = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[product].productName + "_";
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
		}
	}
}
