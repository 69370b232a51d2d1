/*
 * Recomputes the progress and unlock state of one mission in one city from live game state and
 * writes the result into the shared _newMissionLIst table, indexed as [CityID][slot].
 * CheckMissionSetForAllCity picks a branch by CityID (0 to 15), then a case by the Mission value,
 * where MissionN always maps to slot N-1. Each case derives a count, a level or a flag from the
 * Global counters or from the UpgradeManager appliance, ingredient, product and interior arrays.
 * When the goal is met and the mission is still locked, the case calls UnlockCity1Mission (city 0)
 * or UnlockCity2Mission; while the mission stays locked, it copies a value into currentProgress.
 * Every city branch ends with SaveMissions for the same city and mission, even for empty or
 * unlisted cases, while a CityID outside 0 to 15 changes and saves nothing. Most cases read
 * UpgradeManager through Global.cityID rather than CityID, so their results describe whichever
 * city Global.cityID names when the call runs.
 */
using System.Xml.Serialization;
using UnityEngine;

public partial class NewMissionManager : MonoBehaviour
{
	//================================= Check Mission Set For All City =============================================//

	private void CheckMissionSetForAllCity(Mission eMission, int CityID)
	{
		//for city 1
		if (CityID == 0)
		{
			// City 0 cases share a two-step shape: first unlock if the live value meets
			// targetProgress and isUnlocked is false, then, if isUnlocked is still false, copy the
			// live value into currentProgress. City 0 alone calls UnlockCity1Mission, passing true
			// as a third argument. The progress step re-reads isUnlocked after the unlock call, so
			// whatever that call leaves in isUnlocked decides whether progress is still written on
			// the same pass.
			switch (eMission)
			{
				// Mission1 uses slot 0 and measures the running total of red pasta served, held in
				// a Global counter that this method only reads.
				case Mission.Mission1:

					// The >= test lets an overshoot unlock too: with a target of 50 and 53 served,
					// this call unlocks the mission rather than waiting for an exact match.
					if (Global.totalNoOfRedPastaServed >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission1, true);
					}
					// The <= guard keeps copying while the stored progress is at or below the
					// target. If a copy stores more than the target, for example 53 against 50
					// while the mission is still locked, later calls fail the guard and leave
					// currentProgress at 53.
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						// The counter goes through an int cast before it is stored, so
						// currentProgress always receives a whole number.
						_newMissionLIst[CityID][0].currentProgress = (int) Global.totalNoOfRedPastaServed;
					}

					break;
				// Mission2 has the same shape as Mission1 but uses slot 1 and the white pasta
				// served total.
				case Mission.Mission2:

					if (Global.totalNoOfWhitePastaServed >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission2, true);
					}
					if (_newMissionLIst[CityID][1].isUnlocked == false && _newMissionLIst[CityID][1].currentProgress <= _newMissionLIst[CityID][1].targetProgress)
					{
						_newMissionLIst[CityID][1].currentProgress = (int) Global.totalNoOfWhitePastaServed;
					}

					break;
				case Mission.Mission3:

					// Mission3 has no count to compare: it unlocks as soon as the Global flag
					// isEarnedFromStoreFreeSection is true, whatever targetProgress holds.
					if (Global.isEarnedFromStoreFreeSection == true && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission3, true);
					}
					// For this yes/no mission there is no partial measure, so progress is recorded
					// as 0 for as long as the mission stays locked.
					if (_newMissionLIst[CityID][2].isUnlocked == false && _newMissionLIst[CityID][2].currentProgress <= _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = 0;
					}
					break;
				case Mission.Mission4:

					// Mission4 reads appliance 1 of the city named by Global.cityID. The local
					// name saucePanUpgrade stays in scope for the later cases, because all case
					// sections of a C# switch share one block.
					ApplianceUpgrade saucePanUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
					// targetProgress is overwritten from the appliance's maxUpgradeLevel on every
					// call, so any stored target for slot 3 is replaced before the comparison.
					// With a maximum of 5 and a current level of 3, progress becomes 3 of 5, and
					// the unlock needs level 5.
					_newMissionLIst[CityID][3].targetProgress = saucePanUpgrade.maxUpgradeLevel;

					if (saucePanUpgrade.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission4, true);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = saucePanUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission5:

					// Mission5 reuses the saucePanUpgrade variable declared for Mission4, now
					// pointing at appliance 5. Like Mission4, it takes its target from that
					// appliance's maximum level.
					saucePanUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
					_newMissionLIst[CityID][4].targetProgress = saucePanUpgrade.maxUpgradeLevel;

					if (saucePanUpgrade.upgradeLevel >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission5, true);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = saucePanUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission6:

					// Mission6 reads the same appliance 1 as Mission4 but keeps the stored target
					// instead of the maximum. With a stored target of 3, level 3 unlocks Mission6
					// while Mission4 still waits for the maximum.
					ApplianceUpgrade redSaucePanUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];

					if (redSaucePanUpgrade.upgradeLevel >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission6, true);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = redSaucePanUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission7:

					// Mission7 pairs with Mission5 the same way: appliance 5 measured against the
					// stored target for slot 6.
					ApplianceUpgrade whiteSaucePanUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];

					if (whiteSaucePanUpgrade.upgradeLevel >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission7, true);
					}
					if (_newMissionLIst[CityID][6].isUnlocked == false && _newMissionLIst[CityID][6].currentProgress <= _newMissionLIst[CityID][6].targetProgress)
					{
						_newMissionLIst[CityID][6].currentProgress = whiteSaucePanUpgrade.upgradeLevel;
					}

					break;
				case Mission.Mission8:

					// Mission8 compares the coffee served total and stores it without a cast,
					// unlike the pasta totals above.
					if (Global.totalNoOfCoffeeServed >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission8, true);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && _newMissionLIst[CityID][7].currentProgress <= _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = Global.totalNoOfCoffeeServed;
					}
					break;
				case Mission.Mission9:

					// Mission9 measures a product upgrade (product 0) rather than an appliance,
					// against the stored target for slot 8.
					ProductUpgrade coffeeUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];

					if (coffeeUpgrade.upgradeLevel >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission9, true);
					}
					if (_newMissionLIst[CityID][8].isUnlocked == false && _newMissionLIst[CityID][8].currentProgress <= _newMissionLIst[CityID][8].targetProgress)
					{
						_newMissionLIst[CityID][8].currentProgress = coffeeUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission10:

					// Mission10 follows the Mission4 pattern for appliance 3: the target is reset
					// to maxUpgradeLevel each call, so only a fully upgraded appliance unlocks it.
					ApplianceUpgrade breadOvenUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
					_newMissionLIst[CityID][9].targetProgress = breadOvenUpgrade.maxUpgradeLevel;

					if (breadOvenUpgrade.upgradeLevel >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission10, true);
					}
					if (_newMissionLIst[CityID][9].isUnlocked == false && _newMissionLIst[CityID][9].currentProgress <= _newMissionLIst[CityID][9].targetProgress)
					{
						_newMissionLIst[CityID][9].currentProgress = breadOvenUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission11:

					// Mission11 applies the same max-level rule to product 1, writing its
					// maxUpgradeLevel into slot 10's target before comparing.
					ProductUpgrade garlicBreadUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1];

					_newMissionLIst[CityID][10].targetProgress = garlicBreadUpgrade.maxUpgradeLevel;

					if (garlicBreadUpgrade.upgradeLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission11, true);
					}
					if (_newMissionLIst[CityID][10].isUnlocked == false && _newMissionLIst[CityID][10].currentProgress <= _newMissionLIst[CityID][10].targetProgress)
					{
						_newMissionLIst[CityID][10].currentProgress = garlicBreadUpgrade.upgradeLevel;
					}
					break;
				// Mission12 and Mission13 compute nothing for city 0. The call still reaches
				// SaveMissions below, which re-saves whatever those slots already hold.
				case Mission.Mission12:
					break;
				case Mission.Mission13:
					break;
				case Mission.Mission14:

					// Mission14 checks two appliances, 0 and then 4, against one shared target for
					// slot 13. Either one reaching the target unlocks the mission.
					ApplianceUpgrade platesUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					if (platesUpgrade.upgradeLevel >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission14, true);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && _newMissionLIst[CityID][13].currentProgress <= _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].currentProgress = platesUpgrade.upgradeLevel;
					}

					// The second pair of checks runs after the first, so if the mission is still
					// locked and the stored value is still within target, appliance 4's level
					// overwrites what appliance 0 wrote. With levels 3 and 1 and a target of 5,
					// progress ends the call at 1.
					ApplianceUpgrade whitePastaPlatesUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (whitePastaPlatesUpgrade.upgradeLevel >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission14, true);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && _newMissionLIst[CityID][13].currentProgress <= _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].currentProgress = whitePastaPlatesUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission15:
					// Mission15 counts burnt red pasta sauce, using the same overshoot-then-freeze
					// rules as the served-count missions.
					if (Global.totalNumberOfRedPastaSauceBurnt >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission15, true);
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = Global.totalNumberOfRedPastaSauceBurnt;
					}
					break;
				case Mission.Mission16:

					// Mission16 counts owned appliances, meaning any appliance with upgradeLevel
					// of at least 1.
					int ownedApplianceCount = 0;
					int applianceCount = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					// The target is replaced by the appliance array length, so every appliance
					// must be owned. With 6 appliances and 4 owned, progress reads 4 of 6. An
					// empty array gives a target of 0 and a count of 0, and 0 >= 0 unlocks.
					_newMissionLIst[CityID][15].targetProgress = applianceCount;
					for (int i = 0; i < applianceCount; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= 1)
						{
							ownedApplianceCount++;
						}
					}
					if (ownedApplianceCount >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission16, true);
					}
					if (_newMissionLIst[CityID][15].isUnlocked == false && _newMissionLIst[CityID][15].currentProgress <= _newMissionLIst[CityID][15].targetProgress)
					{
						_newMissionLIst[CityID][15].currentProgress = ownedApplianceCount;
					}
					break;
				case Mission.Mission17:

					// Mission17 adds the levels of appliances 0 and 4 into one sum. For example,
					// levels 2 and 3 give 5, which falls short of a target of 6.
					int platesLevelSum = 0;
					ApplianceUpgrade pastaPlatesUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];

					platesLevelSum = pastaPlatesUpgrade.upgradeLevel;
					pastaPlatesUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					platesLevelSum += pastaPlatesUpgrade.upgradeLevel;

					if (platesLevelSum >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission17, true);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && _newMissionLIst[CityID][16].currentProgress <= _newMissionLIst[CityID][16].targetProgress)
					{
						_newMissionLIst[CityID][16].currentProgress = platesLevelSum;
					}


					break;

				case Mission.Mission18:

					// Mission18 is a yes/no mission driven by the Global flag isPastasInAllPlates,
					// with progress held at 0 until it unlocks.
					if (Global.isPastasInAllPlates == true && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission18, true);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false && _newMissionLIst[CityID][17].currentProgress <= _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].currentProgress = 0;
					}
					break;

				// Missions 19 to 24 have no rule for city 0, so passing one of them only re-saves
				// the slot.
				case Mission.Mission19:
					break;
				case Mission.Mission20:
					break;
				case Mission.Mission21:
					break;
				case Mission.Mission22:
					break;
				case Mission.Mission23:
					break;
				case Mission.Mission24:
					break;

			}

			// Saving runs once after the switch for every mission value, including empty cases. It
			// receives the mission's enum value cast to int, not the slot index.
			SaveMissions(CityID, (int)eMission);
		}
		//for city 2 
		else if (CityID == 1)
		{
			// City 1 and the later cities call UnlockCity2Mission with only the city and mission.
			// From Mission7 on, most progress guards use < instead of <=, so once the stored
			// progress equals the target it is no longer rewritten.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 ignores targetProgress and unlocks as soon as appliance 2 has any
					// level above 0. Progress stays 0 until then.
					int lemonTeaDispenserLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
					if (lemonTeaDispenserLevel > 0 && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = 0;
					}

					break;
				case Mission.Mission2:

					// Mission2 also unlocks on ownership (appliance 0 level above 0) rather than
					// on the target. Its progress shows the appliance level while the mission is
					// locked.
					int pizzaPlatesLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					if (pizzaPlatesLevel > 0 && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					if (_newMissionLIst[CityID][1].isUnlocked == false && _newMissionLIst[CityID][1].currentProgress <= _newMissionLIst[CityID][1].targetProgress)
					{
						_newMissionLIst[CityID][1].currentProgress = pizzaPlatesLevel;
					}



					break;
				// Mission3 has no rule for city 1.
				case Mission.Mission3:



					break;
				case Mission.Mission4:

					// isDone starts true and the loop clears it at the first appliance whose level
					// is 0, stopping early. An empty appliance array leaves isDone true, so the
					// mission would unlock.
					bool isDone = true;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						int applianceLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i].upgradeLevel;
						if (applianceLevel == 0)
						{
							isDone = false;
							break;
						}
					}
					if (isDone == true && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					// Progress for this all-owned mission is recorded as 0 rather than a count of
					// owned appliances.
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = 0;
					}
					break;
				case Mission.Mission5:

					// Mission5 unlocks once ingredient 0 of this city has any level, with progress
					// held at 0 until then.
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel > 0 && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = 0;
					}

					break;
				// Mission6 has no rule for city 1.
				case Mission.Mission6:



					break;
				case Mission.Mission7:

					// Mission7 compares the peach iced tea served total. The counter is cast to
					// int when stored.
					if (Global.TotalNoOfPeachIcedTeaServed >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					// This guard tests the stored progress, so after a write that reaches the
					// target the value is no longer rewritten. Assigning isUnlocked = false here
					// leaves it as the guard already required.
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = (int) Global.TotalNoOfPeachIcedTeaServed;
					}

					break;
				case Mission.Mission8:
					// Mission8 adds up the levels of ingredients and then products of city 1,
					// reading UpgradeManager by the fixed index 1 rather than Global.cityID. Each
					// loop stops adding once the running sum reaches slot 7's target.
					int levelSumForMission8 = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel > 0)
						{
							levelSumForMission8 += UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel;
							if (levelSumForMission8 >= _newMissionLIst[CityID][7].targetProgress)
							{
								break;
							}
						}
					}
					// A break in the ingredient loop does not skip this loop, so once the target
					// is already met, the first product with a positive level is still added
					// before this loop breaks. With a target of 5, ingredient levels 2 and 4 give
					// 6, and product levels 1 and 3 then make 7.
					for (int i = 0; i < UpgradeManager.productUpgradePerCity[1].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel > 0)
						{
							levelSumForMission8 += UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel;
							if (levelSumForMission8 >= _newMissionLIst[CityID][7].targetProgress)
							{
								break;
							}
						}
					}


					// The unlock compares the capped sum against the same target that ended the
					// loops, so either loop alone can satisfy it.
					if (levelSumForMission8 >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = levelSumForMission8;
					}

					break;
				case Mission.Mission9:
					break;
				case Mission.Mission10:

					// Mission10 uses the same ingredient-then-product sum with early breaks,
					// measured against slot 9's target instead of slot 7's.
					int levelSumForMission10 = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel > 0)
						{
							levelSumForMission10 += UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel;
							if (levelSumForMission10 >= _newMissionLIst[CityID][9].targetProgress)
							{
								break;
							}
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[1].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel > 0)
						{
							levelSumForMission10 += UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel;
							if (levelSumForMission10 >= _newMissionLIst[CityID][9].targetProgress)
							{
								break;
							}
						}
					}


					if (levelSumForMission10 >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					// This guard tests the freshly computed sum rather than the stored progress.
					// While the sum is below target, progress follows it both up and down.
					if (levelSumForMission10 < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = levelSumForMission10;
					}

					break;
				case Mission.Mission11:

					// Mission11 compares appliance 1's level directly with slot 10's target.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
					}

					break;
				case Mission.Mission12:

					// Mission12 needs both interior items 5 and 6 to have a level above 0.
					// Interiors are reached through exteriorUpgradePerCity[...].interiorUpgrade.
					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[5].upgradeLevel > 0 && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[6].upgradeLevel > 0 && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = 0;
					}

					break;
				case Mission.Mission13:

					// The unlock uses the appliance's own maxUpgradeLevel, while the progress
					// guard uses slot 12's stored target. The two only agree when the stored
					// target equals that maximum.
					ApplianceUpgrade pizzaPlatesUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					if (pizzaPlatesUpgrade.upgradeLevel >= pizzaPlatesUpgrade.maxUpgradeLevel && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = pizzaPlatesUpgrade.upgradeLevel;
					}


					break;
				case Mission.Mission14:
					// Mission14 depends on the Global flag isdifferentPizzaOnTableTop. While the
					// mission is locked, progress is forced back to 0 on every call, with no guard
					// on the stored value.
					if (Global.isdifferentPizzaOnTableTop == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = 0;
					}
					break;
				case Mission.Mission15:

					break;
				case Mission.Mission16:

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
					}


					break;
				case Mission.Mission17:

					if (Global.totalNoOfChickenWingsServed >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = Global.totalNoOfChickenWingsServed;
					}


					break;
				case Mission.Mission18:
					// The ordered-count check rules out a level where no chocolate truffle was
					// ordered: there, 0 served >= 0 ordered would otherwise pass. With 3 ordered
					// and 3 served the mission unlocks; with 3 ordered and 2 served it does not.
					if (Global.noOfChocolateTruffleOrderedInALevel != 0 && Global.noOfChocolateTruffleServedInALevel >= Global.noOfChocolateTruffleOrderedInALevel && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					// Progress is reset to 0 on every call while the mission is locked.
					if (_newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = 0;
					}

					break;
				case Mission.Mission19:


					break;
				case Mission.Mission20:
					// Mission20 for city 1 hands its whole check to ChecktipAmountLevel; no slot
					// is touched here before the save.
					ChecktipAmountLevel();
					break;
				case Mission.Mission21:
					break;
				case Mission.Mission22:
					break;
				case Mission.Mission23:
					break;
				case Mission.Mission24:
					break;

			}

			// The save runs after every city 1 case, including Mission3, Mission6, Mission9,
			// Mission15, Mission19 and Missions 21 to 24, which compute nothing.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 2)
		{
			// City 2 cases all use the stored-progress < guard. Flag-driven missions hold progress
			// at 0, and level or count missions copy the live value.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 unlocks on the Global flag isCollectTipFromEveryCustomerInMexican.
					// The flag is set elsewhere and only read here.
					if (Global.isCollectTipFromEveryCustomerInMexican == true && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = 0;
					}

					break;
				case Mission.Mission2:

					// Mission2 measures appliance 2's level against slot 1's target and mirrors
					// that level into progress.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);

					}
					if (_newMissionLIst[CityID][1].currentProgress < _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						_newMissionLIst[CityID][1].isUnlocked = false;
						_newMissionLIst[CityID][1].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
					}
					break;
				case Mission.Mission3:

					// Mission3 does the same for appliance 1 and slot 2.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						_newMissionLIst[CityID][2].isUnlocked = false;
						_newMissionLIst[CityID][2].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
					}
					break;
				case Mission.Mission4:

					// Mission4 unlocks on appliance 0's level, but while the mission is locked it
					// records progress as 0 rather than that level.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].currentProgress < _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						_newMissionLIst[CityID][3].isUnlocked = false;
						_newMissionLIst[CityID][3].currentProgress = 0;
					}
					break;
				case Mission.Mission5:

					break;
				case Mission.Mission6:

					// Mission6 uses appliance 5, so the appliance array for this city needs at
					// least six entries.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
					}
					break;
				case Mission.Mission7:

					// Mission7 is a yes/no mission on the Global flag
					// isDontLeaveAnyDishOrIngredienBehindAtEndOfLevel.
					if (Global.isDontLeaveAnyDishOrIngredienBehindAtEndOfLevel == true && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = 0;
					}


					break;
				case Mission.Mission8:
					break;
				case Mission.Mission9:


					bool isDone = false;

					// Mission9 needs ingredients 0 and 1 to each reach the target on their own.
					// With a target of 3, levels 3 and 2 do not unlock it.
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel >= _newMissionLIst[CityID][8].targetProgress && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= _newMissionLIst[CityID][8].targetProgress)
					{
						isDone = true;
					}

					if (isDone == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = 0;
					}
					break;
				case Mission.Mission10:


					// Mission10 is driven by the Global flag
					// isCollectMoneyOf4PeopleFromLeftToRight, with progress 0 until it is set.
					if (Global.isCollectMoneyOf4PeopleFromLeftToRight == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = 0;
					}
					break;
				case Mission.Mission11:

					// Mission11 compares product 0's level with slot 10's target.
					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
					}
					break;
				case Mission.Mission12:

					break;
				case Mission.Mission13:

					// Mission13 reads the Global flag isFillTheTabletopWithDifferentDishes. City
					// 14's Mission13 reads the same flag, so one setting can satisfy both cities'
					// missions.
					if (Global.isFillTheTabletopWithDifferentDishes == true && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = 0;
					}


					break;
				case Mission.Mission14:
					// Mission14 measures appliance 3 against slot 13's target.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
					}
					break;
				case Mission.Mission15:

					break;
				case Mission.Mission16:

					// Mission16 counts customers served, using the Global
					// NoOfCustomersServedInTexMex total.
					if (Global.NoOfCustomersServedInTexMex >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = Global.NoOfCustomersServedInTexMex;
					}
					break;
				case Mission.Mission17:
					// Mission17 counts owned entries, meaning ingredients and products with level
					// above 0, reading city index 2 directly. Neither loop stops early, so the
					// count is the full number owned.
					bool isTargetReached = false;

					int ownedIngredientAndProductCount = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[2].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[2].ingredientUpgrade[i].upgradeLevel > 0)
						{
							ownedIngredientAndProductCount++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[2].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[2].productUpgrade[i].upgradeLevel > 0)
						{
							ownedIngredientAndProductCount++;
						}
					}

					// The count is compared with >=, so owning more items than the target still
					// unlocks.
					if (ownedIngredientAndProductCount >= _newMissionLIst[CityID][16].targetProgress)
					{
						isTargetReached = true;
					}

					if (isTargetReached == true && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = ownedIngredientAndProductCount;
					}
					break;
				case Mission.Mission18:

					// Mission18 compares the churros served total.
					if (Global.NoOfChurrosServed >= _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = Global.NoOfChurrosServed;
					}

					break;
				case Mission.Mission19:

					// Mission19 reads the Global MakeEverySingleDish value, which city 14's
					// Mission19 also reads against its own target.
					if (Global.MakeEverySingleDish >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].currentProgress < _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						_newMissionLIst[CityID][18].isUnlocked = false;
						_newMissionLIst[CityID][18].currentProgress = Global.MakeEverySingleDish;
					}
					break;
				case Mission.Mission20:


					// Mission20 counts positive entries in each owned interior's tipValue array,
					// where owned means upgradeLevel above 0.
					int tipValueCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade.Length; i++)
					{
						for (int j = 0; j < UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].tipValue.Length; j++)
						{
							if (UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].tipValue[j] > 0 && UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].upgradeLevel > 0)
							{
								tipValueCount++;

								// The break leaves only the inner tipValue loop, so the outer loop
								// goes on to the next interior. With a target of 3, an owned
								// interior with tips [5,5,0] adds 2 and one with [5,5] adds 1 more
								// before breaking. Each later owned interior adds at most 1 before
								// its own break.
								if (tipValueCount >= _newMissionLIst[CityID][19].targetProgress)
								{
									break;
								}
							}
						}
					}

					if (tipValueCount >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = tipValueCount;
					}

					break;
				case Mission.Mission21:

					// Mission21 reads appliance 7, so this city's appliance array needs at least
					// eight entries.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel >= _newMissionLIst[CityID][20].targetProgress && _newMissionLIst[CityID][20].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission21);
					}
					if (_newMissionLIst[CityID][20].currentProgress < _newMissionLIst[CityID][20].targetProgress && _newMissionLIst[CityID][20].isUnlocked == false)
					{
						_newMissionLIst[CityID][20].isUnlocked = false;
						_newMissionLIst[CityID][20].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel;
					}
					break;
				case Mission.Mission22:

					// Mission22 compares the corn dishes served total.
					if (Global.NoOfCornDishesServed >= _newMissionLIst[CityID][21].targetProgress && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission22);
					}
					if (_newMissionLIst[CityID][21].currentProgress < _newMissionLIst[CityID][21].targetProgress && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						_newMissionLIst[CityID][21].isUnlocked = false;
						_newMissionLIst[CityID][21].currentProgress = Global.NoOfCornDishesServed;
					}
					break;
				case Mission.Mission23:

					bool isDone2 = false;

					// Mission23 needs every interior owned. It counts those with level above 0 and
					// compares the count with the array length for equality. An empty array
					// passes, because 0 equals 0.
					int ownedInteriorCount = 0;
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].upgradeLevel > 0)
						{
							ownedInteriorCount++;
						}
					}

					if (ownedInteriorCount == UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade.Length)
					{
						isDone2 = true;
					}
					if (isDone2 == true && _newMissionLIst[CityID][22].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission23);
					}
					if (_newMissionLIst[CityID][22].currentProgress < _newMissionLIst[CityID][22].targetProgress && _newMissionLIst[CityID][22].isUnlocked == false)
					{
						_newMissionLIst[CityID][22].isUnlocked = false;
						_newMissionLIst[CityID][22].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission24:

					// Mission24 compares the main dishes served total with slot 23's target.
					if (Global.NoOfMainDishesServedInTexMex >= _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission24);
					}
					if (_newMissionLIst[CityID][23].currentProgress < _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						_newMissionLIst[CityID][23].isUnlocked = false;
						_newMissionLIst[CityID][23].currentProgress = Global.NoOfMainDishesServedInTexMex;
					}
					break;

			}


			// Saving follows the city 2 switch, covering the empty Mission5, Mission8, Mission12
			// and Mission15 too.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 3)
		{
			// City 3 lists only some missions. Any other value, such as Mission2, Mission4 or
			// Mission13, skips the switch and is simply saved.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 counts appliances of city index 3 with any level. Only when all of
					// them are owned does it set the Global flag that the unlock below reads.
					int ownedApplianceCount = 0;
					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade.Length; i++)
					{
						if (UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade[i].upgradeLevel > 0)
						{
							ownedApplianceCount++;
						}
					}
					if (ownedApplianceCount >= UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade.Length)
					{
						// This method only ever sets isEveryBakeryAppUpgrdToLv1 to true, never
						// back to false. Once set, it keeps satisfying the unlock on later calls.
						Global.isEveryBakeryAppUpgrdToLv1 = true;
					}


					if (Global.isEveryBakeryAppUpgrdToLv1 == true && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = ownedApplianceCount;
					}
					break;
				case Mission.Mission3:
					// Mission3 uses a fixed threshold of level 2 on appliance 4 instead of
					// targetProgress. The progress guard below still compares against slot 2's
					// stored target.
					if (UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade[4].upgradeLevel >= 2 && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						_newMissionLIst[CityID][2].isUnlocked = false;
						_newMissionLIst[CityID][2].currentProgress = UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade[4].upgradeLevel;
					}
					break;
				case Mission.Mission6:

					// Mission6 compares ingredient 2's level with slot 5's target.
					if (UpgradeManager.ingredientUpgardePerCity[3].ingredientUpgrade[2].upgradeLevel >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = UpgradeManager.ingredientUpgardePerCity[3].ingredientUpgrade[2].upgradeLevel;
					}
					break;
				case Mission.Mission7:

					// Mission7 compares the Global noOfKidServedInALevel value with the target.
					// Progress stays 0 while locked, so partial counts are not shown.
					if (Global.noOfKidServedInALevel >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = 0;
					}
					break;
				case Mission.Mission8:

					// Mission8 is driven by the Global flag
					// isDontLeaveAnyDishOrIngredienBehindAtEndOfLevelInCity4.
					if (Global.isDontLeaveAnyDishOrIngredienBehindAtEndOfLevelInCity4 == true && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = 0;
					}
					break;
				case Mission.Mission9:

					// Mission9 compares the waffles served total with slot 8's target.
					if (Global.totalNoOfWaffleServed >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = Global.totalNoOfWaffleServed;
					}
					break;
				case Mission.Mission10:

					// Mission10 compares the cakes baked total.
					if (Global.totalNoOfCakeBaked >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = Global.totalNoOfCakeBaked;
					}
					break;
				case Mission.Mission11:

					// Mission11 compares the Global waffleKeepOnTableTimeInSec value against the
					// target with >=, so any longer value also unlocks.
					if (Global.waffleKeepOnTableTimeInSec >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = 0;
					}
					break;
				case Mission.Mission12:

					// Mission12 compares TotalNoOfCoinsCollectedFromRTtoLT against the target but
					// records no partial progress.
					if (Global.TotalNoOfCoinsCollectedFromRTtoLT >= _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = 0;
					}
					break;
				case Mission.Mission14:

					// Mission14 counts how many of ingredients 0 and 1 are owned, so the count is
					// always 0, 1 or 2.
					int count = 0;

					if (UpgradeManager.ingredientUpgardePerCity[3].ingredientUpgrade[0].upgradeLevel >= 1)
					{
						count++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[3].ingredientUpgrade[1].upgradeLevel >= 1)
					{
						count++;
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && count >= _newMissionLIst[CityID][13].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					// Here the progress guard tests the live count, not the stored value. Progress
					// is rewritten each call while the count is below the target.
					if (_newMissionLIst[CityID][13].isUnlocked == false && count < _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = count;
					}
					break;
				case Mission.Mission15:

					// Mission15 compares RepetALevelRightAfterPlayingIt with the target, holding
					// progress at 0 until it unlocks.
					if (_newMissionLIst[CityID][14].isUnlocked == false && Global.RepetALevelRightAfterPlayingIt >= _newMissionLIst[CityID][14].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress < _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = 0;
					}

					break;
				case Mission.Mission16:

					// Mission16 is driven by the Global flag isdifferentCakeOnTableTop.
					if (Global.isdifferentCakeOnTableTop == true && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = 0;
					}
					break;
				case Mission.Mission17:

					// count is the variable declared in the Mission14 section, reset to 0 here.
					// Mission17 adds up every ingredient and product level of city index 3 with no
					// early stop. For example, ingredient levels 2 and 1 and product level 3 give
					// 6.
					count = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[3].ingredientUpgrade.Length; i++)
					{
						count += UpgradeManager.ingredientUpgardePerCity[3].ingredientUpgrade[i].upgradeLevel;
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[3].productUpgrade.Length; i++)
					{
						count += UpgradeManager.productUpgradePerCity[3].productUpgrade[i].upgradeLevel;
					}

					if (_newMissionLIst[CityID][16].isUnlocked == false && count >= _newMissionLIst[CityID][16].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && count < _newMissionLIst[CityID][16].targetProgress)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = count;
					}
					break;
				case Mission.Mission18:

					// Mission18 counts interiors of city index 3 with level at least 1 and
					// compares that count with the target.
					int ownedInteriorCount = 0;
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[3].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[3].interiorUpgrade[i].upgradeLevel >= 1)
						{
							ownedInteriorCount++;
						}
					}

					if (_newMissionLIst[CityID][17].isUnlocked == false && ownedInteriorCount >= _newMissionLIst[CityID][17].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false && ownedInteriorCount < _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission19:
					// Mission19 compares noOfCakeServedWithCherry with the target. Progress tracks
					// the live value while that value is below the target.
					if (_newMissionLIst[CityID][18].isUnlocked == false && Global.noOfCakeServedWithCherry >= _newMissionLIst[CityID][18].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && Global.noOfCakeServedWithCherry < _newMissionLIst[CityID][18].targetProgress)
					{
						_newMissionLIst[CityID][18].isUnlocked = false;
						_newMissionLIst[CityID][18].currentProgress = Global.noOfCakeServedWithCherry;
					}
					break;
			}

			// City 3's save runs after any of its mission values, listed or not.
			SaveMissions(CityID, (int)eMission);

		}
		else if (CityID == 4)
		{
			// City 4 mostly uses the <= stored-progress guard, like city 0. Mission13, Mission16
			// and Mission20 switch to the < form.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 compares appliance 2's level with slot 0's target. The variable
					// targetApplianceUpgrade is reused by Mission4 below.
					ApplianceUpgrade targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];



					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = targetApplianceUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission2:



					break;
				case Mission.Mission3:

					// Mission3 compares NoOfMainDishesServedInSandwichStreet with slot 2's target.
					if (Global.NoOfMainDishesServedInSandwichStreet >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].isUnlocked == false && _newMissionLIst[CityID][2].currentProgress <= _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = Global.NoOfMainDishesServedInSandwichStreet;
					}
					break;
				case Mission.Mission4:

					// Mission4 repoints the shared targetApplianceUpgrade variable at appliance 1.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = targetApplianceUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission5:

					// Mission5 compares the per-level kid count
					// noOfKidServedInSandwichStreetALevel with the target.
					if (Global.noOfKidServedInSandwichStreetALevel >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = Global.noOfKidServedInSandwichStreetALevel;
					}
					break;
				case Mission.Mission6:

					// Mission6 needs every appliance owned. isDone2 starts true and the loop
					// clears it at the first level 0, stopping early; an empty array keeps it
					// true.
					bool isDone2 = true;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						int applianceLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i].upgradeLevel;
						if (applianceLevel == 0)
						{
							isDone2 = false;
							break;
						}
					}
					if (isDone2 == true && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = 0;
					}
					break;
				case Mission.Mission7:

					// Mission7 reads interiors 2 and 3, and either one reaching the target level
					// unlocks the mission.
					InteriorUpgrade beanBag1Upgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2];
					InteriorUpgrade beanBag2Upgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[3];

					if (beanBag1Upgrade.upgradeLevel >= _newMissionLIst[CityID][6].targetProgress || beanBag2Upgrade.upgradeLevel >= _newMissionLIst[CityID][6].targetProgress)
					{
						if (_newMissionLIst[CityID][6].isUnlocked == false)
						{
							UnlockCity2Mission(CityID, Mission.Mission7);
						}
					}
					if (_newMissionLIst[CityID][6].isUnlocked == false && _newMissionLIst[CityID][6].currentProgress <= _newMissionLIst[CityID][6].targetProgress)
					{
						// Progress shows interior 2's level whenever it is positive, otherwise
						// interior 3's level, and 0 when both are 0. With levels 1 and 3, progress
						// reads 1.
						if (beanBag1Upgrade.upgradeLevel == 0 && beanBag2Upgrade.upgradeLevel == 0)
						{
							_newMissionLIst[CityID][6].currentProgress = beanBag1Upgrade.upgradeLevel;
						}
						else if (beanBag1Upgrade.upgradeLevel > 0)
						{
							_newMissionLIst[CityID][6].currentProgress = beanBag1Upgrade.upgradeLevel;
						}
						else if (beanBag2Upgrade.upgradeLevel > 0)
						{
							_newMissionLIst[CityID][6].currentProgress = beanBag2Upgrade.upgradeLevel;
						}
					}

					break;
				case Mission.Mission8:

					// Mission8 is driven by the Global flag isSandwichMadewithAllIngredients.
					if (Global.isSandwichMadewithAllIngredients == true && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && _newMissionLIst[CityID][7].currentProgress <= _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = 0;
					}
					break;
				case Mission.Mission9:

					// Mission9 reads ingredient 6, so the ingredient array for this city needs at
					// least seven entries.
					IngredientUpgrade onionUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6];
					if (onionUpgrade.upgradeLevel >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].isUnlocked == false && _newMissionLIst[CityID][8].currentProgress <= _newMissionLIst[CityID][8].targetProgress)
					{
						_newMissionLIst[CityID][8].currentProgress = onionUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission10:

					// Mission10 compares NoOfSandwichWithCheesServedInSandwichStreet with the
					// target.
					if (Global.NoOfSandwichWithCheesServedInSandwichStreet >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].isUnlocked == false && _newMissionLIst[CityID][9].currentProgress <= _newMissionLIst[CityID][9].targetProgress)
					{
						_newMissionLIst[CityID][9].currentProgress = Global.NoOfSandwichWithCheesServedInSandwichStreet;
					}
					break;
				case Mission.Mission12:

					// Mission12 unlocks on the Global flag is4CoinsPickedInASec.
					if (Global.is4CoinsPickedInASec == true && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].isUnlocked == false && _newMissionLIst[CityID][11].currentProgress <= _newMissionLIst[CityID][11].targetProgress)
					{
						_newMissionLIst[CityID][11].currentProgress = 0;
					}
					break;
				case Mission.Mission13:

					// Mission13 compares noOfCookiesServed, switching to the < guard on the stored
					// progress.
					if (Global.noOfCookiesServed >= _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = Global.noOfCookiesServed;
					}
					break;
				case Mission.Mission14:

					// Mission14 needs every appliance at level 2 or more. The <= 1 test fails the
					// whole check at the first appliance at level 0 or 1.
					bool isDone3 = true;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						int applianceLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i].upgradeLevel;
						if (applianceLevel <= 1)
						{
							isDone3 = false;
							break;
						}
					}
					if (isDone3 == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					// This all-appliance mission records progress as 0 rather than a count.
					if (_newMissionLIst[CityID][13].isUnlocked == false && _newMissionLIst[CityID][13].currentProgress <= _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].currentProgress = 0;
					}
					break;
				case Mission.Mission15:

					// Mission15 compares totalNoOfDrinksServedInSandwichStreet with slot 14's
					// target.
					if (Global.totalNoOfDrinksServedInSandwichStreet >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = Global.totalNoOfDrinksServedInSandwichStreet;
					}

					break;
				case Mission.Mission16:

					// Mission16 is driven by the Global flag isdifferentDishesOnTableTop.
					if (Global.isdifferentDishesOnTableTop == true && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = 0;
					}

					break;
				case Mission.Mission17:

					// Mission17 reads interior 9, so at least ten interiors must exist for this
					// city.
					InteriorUpgrade chessBoardUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[9];
					if (chessBoardUpgrade.upgradeLevel >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && _newMissionLIst[CityID][16].currentProgress <= _newMissionLIst[CityID][16].targetProgress)
					{
						_newMissionLIst[CityID][16].currentProgress = chessBoardUpgrade.upgradeLevel;
					}

					break;
				case Mission.Mission20:
					// Mission20 adds up every interior level of city index 4. For example, levels
					// 1, 0 and 3 give 4 against slot 19's target.
					int interiorLevelSum = 0;
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[4].interiorUpgrade.Length; i++)
					{
						interiorLevelSum += UpgradeManager.exteriorUpgradePerCity[4].interiorUpgrade[i].upgradeLevel;
					}

					if (_newMissionLIst[CityID][19].isUnlocked == false && interiorLevelSum >= _newMissionLIst[CityID][19].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].isUnlocked == false && interiorLevelSum < _newMissionLIst[CityID][19].targetProgress)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = interiorLevelSum;
					}

					break;
			}

			// City 4 saves after every value, including the empty Mission2 and the unlisted
			// Mission11, Mission18 and Mission19.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 5)
		{
			// City 5 mixes both guard styles. Its Mission14 checks three whole categories for full
			// upgrades.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 compares appliance 1's level with slot 0's target.
					ApplianceUpgrade tableTopUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];



					if (tableTopUpgrade.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission1);

					}
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = tableTopUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission2:

					break;
				case Mission.Mission3:

					// Mission3 unlocks on the Global flag IsAllCustermerServedInComingOrder.
					if (Global.IsAllCustermerServedInComingOrder == true && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						_newMissionLIst[CityID][2].isUnlocked = false;
						_newMissionLIst[CityID][2].currentProgress = 0;
					}
					break;
				case Mission.Mission4:

					// Mission4 adds ingredient levels and then product levels of city index 5,
					// stopping each loop once the sum reaches slot 3's target. As in city 1, the
					// product loop still adds one positive level after an early ingredient stop.
					int count = 0;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade[i].upgradeLevel > 0)
						{
							count += UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade[i].upgradeLevel;
							if (count >= _newMissionLIst[CityID][3].targetProgress)
							{
								break;
							}
						}
					}


					for (int i = 0; i < UpgradeManager.productUpgradePerCity[5].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[5].productUpgrade[i].upgradeLevel > 0)
						{
							count += UpgradeManager.productUpgradePerCity[5].productUpgrade[i].upgradeLevel;
							if (count >= _newMissionLIst[CityID][3].targetProgress)
							{
								break;
							}
						}
					}

					if (count >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].currentProgress < _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						_newMissionLIst[CityID][3].isUnlocked = false;
						_newMissionLIst[CityID][3].currentProgress = count;
					}

					break;
				case Mission.Mission5:
					// Mission5 reads interior 8 against slot 4's target.
					InteriorUpgrade mahjongUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[8];
					if (mahjongUpgrade.upgradeLevel >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = mahjongUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission7:

					// One is added to product 2's level before comparing, so a level of 2 meets a
					// target of 3.
					if (UpgradeManager.productUpgradePerCity[5].productUpgrade[2].upgradeLevel + 1 >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission7);

					}
					// Progress is written only while Global.AsianPuddingUnlocked equals 1. For any
					// other value the stored progress is left as it was.
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false && Global.AsianPuddingUnlocked == 1)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = UpgradeManager.productUpgradePerCity[5].productUpgrade[2].upgradeLevel + 1;
					}
					break;
				case Mission.Mission8:

					// Mission8 compares TotalDailyCoinCollectInAsianStreat with slot 7's target.
					if (Global.TotalDailyCoinCollectInAsianStreat >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = Global.TotalDailyCoinCollectInAsianStreat;
					}
					break;
				case Mission.Mission10:

					// Mission10 uses a fixed threshold of 15 on MakeEverySingleAsianDish rather
					// than targetProgress, and keeps progress at 0 until it unlocks.
					if (Global.MakeEverySingleAsianDish >= 15 && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = 0;
					}
					break;
				case Mission.Mission11:

					// Mission11 unlocks when either interior 13 or interior 2 has any level.
					// Interior 13 requires at least fourteen interiors.
					InteriorUpgrade mascotsUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[13];
					InteriorUpgrade bonsaiTreeUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2];

					if (mascotsUpgrade.upgradeLevel > 0 || bonsaiTreeUpgrade.upgradeLevel > 0)
					{
						if (_newMissionLIst[CityID][10].isUnlocked == false)
						{
							UnlockCity2Mission(CityID, Mission.Mission11);
						}
					}


					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = 0;
					}
					break;
				case Mission.Mission12:

					// Mission12 compares NoOfAsianFishServed with the target.
					if (Global.NoOfAsianFishServed >= _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].isUnlocked == false && _newMissionLIst[CityID][11].currentProgress <= _newMissionLIst[CityID][11].targetProgress)
					{
						_newMissionLIst[CityID][11].currentProgress = Global.NoOfAsianFishServed;
					}
					break;
				case Mission.Mission13:

					// Mission13 is driven by the Global flag
					// isFillTheTabletopWithDifferentAsianDishes. Progress is reset to 0 on every
					// locked call.
					if (Global.isFillTheTabletopWithDifferentAsianDishes == true && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = 0;
					}
					break;
				case Mission.Mission14:

					// levelSum is the sum of current levels and maxLevelSum the sum of maximum levels. The
					// mission completes if any one group is fully maxed: ingredients, then
					// appliances, then interiors. For example, levels 3+5 against maxima 3+5 gives
					// 8 == 8.
					int levelSum = 0;
					int maxLevelSum = 0;
					bool isDone4 = false;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade.Length; i++)
					{
						levelSum += UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade[i].upgradeLevel;
						maxLevelSum += UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade[i].maxUpgradeLevel;
					}

					// The test compares totals, not each item: ingredient levels 4 and 2 against
					// maxima 3 and 3 also give 6 == 6. An empty array gives 0 == 0 and counts as
					// fully upgraded.
					if (levelSum == maxLevelSum)
					{
						isDone4 = true;
					}
					else
					{
						levelSum = 0;
						maxLevelSum = 0;

						for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[5].applianceUpgrade.Length; i++)
						{
							levelSum += UpgradeManager.applianceUpgradePerCity[5].applianceUpgrade[i].upgradeLevel;
							maxLevelSum += UpgradeManager.applianceUpgradePerCity[5].applianceUpgrade[i].maxUpgradeLevel;
						}

						if (levelSum == maxLevelSum)
						{
							isDone4 = true;
						}

						else
						{
							levelSum = 0;
							maxLevelSum = 0;

							for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade.Length; i++)
							{
								levelSum += UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade[i].upgradeLevel;
								maxLevelSum += UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade[i].maxUpgradeLevel;
							}

							if (levelSum == maxLevelSum)
							{
								isDone4 = true;
							}
						}
					}

					if (isDone4 == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					// Mission14 records progress as 0 while locked, whichever category is closest.
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = 0;
					}
					break;
				case Mission.Mission15:

					// Mission15 only unlocks on the Global flag IsAsianNinePanAreUsedOnce and
					// writes no progress.
					if (Global.IsAsianNinePanAreUsedOnce == true && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}

					break;
				case Mission.Mission16:

					// Mission16 compares NoOfMainDishesServedInAsianStreat with slot 15's target.
					if (Global.NoOfMainDishesServedInAsianStreat >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].isUnlocked == false && _newMissionLIst[CityID][15].currentProgress <= _newMissionLIst[CityID][15].targetProgress)
					{
						_newMissionLIst[CityID][15].currentProgress = Global.NoOfMainDishesServedInAsianStreat;
					}
					break;
				case Mission.Mission17:

					// Mission17 compares NoOfAsianPuddingServed with the target.
					if (Global.NoOfAsianPuddingServed >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && _newMissionLIst[CityID][16].currentProgress <= _newMissionLIst[CityID][16].targetProgress)
					{
						_newMissionLIst[CityID][16].currentProgress = Global.NoOfAsianPuddingServed;
					}
					break;
				case Mission.Mission18:

					// Mission18 compares NoOfAsianSoyGravyServed with the target.
					if (Global.NoOfAsianSoyGravyServed >= _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false && _newMissionLIst[CityID][17].currentProgress <= _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].currentProgress = Global.NoOfAsianSoyGravyServed;
					}
					break;
				case Mission.Mission19:

					// count is the variable from the Mission4 section, reset here. Mission19 adds
					// interior levels of city index 5 and stops once the sum reaches slot 18's
					// target. With a target of 5 and levels 2, 4 and 1, the loop stops at 6.
					count = 0;
					bool isDone5 = false;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade[i].upgradeLevel > 0)
						{
							count += UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade[i].upgradeLevel;
							if (count >= _newMissionLIst[CityID][18].targetProgress)
							{
								break;
							}

						}
					}


					if (count >= _newMissionLIst[CityID][18].targetProgress || isDone5 == true)
					{
						if (_newMissionLIst[CityID][18].isUnlocked == false)
						{
							UnlockCity2Mission(CityID, Mission.Mission19);
						}
					}

					if (_newMissionLIst[CityID][18].currentProgress < _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						_newMissionLIst[CityID][18].isUnlocked = false;
						_newMissionLIst[CityID][18].currentProgress = count;
					}

					break;
			}


			// City 5's save also covers the unlisted Mission6 and Mission9, and the empty
			// Mission2.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 6)
		{
			// City 6 has no Mission1, Mission7, Mission12, Mission17 or Mission18 case. Several of
			// its cases set Global.showOnBoardingForMissions when they unlock.
			switch (eMission)
			{
				case Mission.Mission2:

					// Mission2 is driven by the Global flag isCollectTipFromEveryCustomerInBBQ.
					if (Global.isCollectTipFromEveryCustomerInBBQ == true && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					if (_newMissionLIst[CityID][1].currentProgress < _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						_newMissionLIst[CityID][1].isUnlocked = false;
						_newMissionLIst[CityID][1].currentProgress = 0;
					}
					break;
				case Mission.Mission3:

					// Mission3, Mission9 and Mission14 all read NoOfBBQPorkChopServed. Each
					// unlocks when the counter reaches its own slot's target, so a single counter
					// can unlock all three at different totals.
					if (Global.NoOfBBQPorkChopServed >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						_newMissionLIst[CityID][2].isUnlocked = false;
						_newMissionLIst[CityID][2].currentProgress = Global.NoOfBBQPorkChopServed;
					}
					break;
				case Mission.Mission4:

					// Mission4 compares appliance 0's level with slot 3's target.
					ApplianceUpgrade grillUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					if (grillUpgrade.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = grillUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission5:

					// Mission5 counts appliances with any level, and the target is replaced by the
					// array length. With 7 appliances and 5 owned, progress reads 5 of 7.
					int count = 0;
					int applianceCount = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][4].targetProgress = applianceCount;

					for (int i = 0; i < applianceCount; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= 1)
						{
							count++;
						}
					}
					if (count >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
						// The onboarding flag is raised only on the call that performs the unlock.
						// This method never lowers it.
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = count;
					}
					break;
				case Mission.Mission6:

					// Mission6 counts owned ingredients and products together and compares the
					// total with slot 5's target.
					int ownedIngredientAndProductCount = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= 1)
						{
							ownedIngredientAndProductCount++;
						}

					}
					for (int i = 0; i < UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i].upgradeLevel >= 1)
						{
							ownedIngredientAndProductCount++;
						}
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && ownedIngredientAndProductCount >= _newMissionLIst[CityID][5].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && ownedIngredientAndProductCount < _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = ownedIngredientAndProductCount;
					}

					break;
				case Mission.Mission8:
					// Mission8 counts owned interiors. The two level tests together mean level 1
					// or higher.
					int ownedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0 && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= 1)
						{
							ownedInteriorCount++;
						}
					}
					if (ownedInteriorCount >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission9:

					// Mission9 uses the same pork chop counter as Mission3, with slot 8's target.
					if (Global.NoOfBBQPorkChopServed >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = Global.NoOfBBQPorkChopServed;
					}
					break;
				case Mission.Mission10:

					// Mission10 reads interior 11, so the interior array needs at least twelve
					// entries.
					InteriorUpgrade dartBoardUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11];
					if (dartBoardUpgrade.upgradeLevel >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = dartBoardUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission11:

					// Mission11 reads appliance 4 against slot 10's target.
					ApplianceUpgrade rootBeerDispenserUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (rootBeerDispenserUpgrade.upgradeLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].isUnlocked == false && _newMissionLIst[CityID][10].currentProgress <= _newMissionLIst[CityID][10].targetProgress)
					{
						_newMissionLIst[CityID][10].currentProgress = rootBeerDispenserUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission13:

					// Mission13 compares noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ
					// with the target. Progress mirrors that value while locked.
					if (Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ >= _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyBBQ;
					}
					break;
				case Mission.Mission14:

					// Mission14 is the third check on the pork chop counter, here against slot
					// 13's target.
					if (Global.NoOfBBQPorkChopServed >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = Global.NoOfBBQPorkChopServed;
					}
					break;
				case Mission.Mission15:

					// Mission15 counts appliances at level 2 or higher, with the target replaced
					// by the array length. applianceCount is the variable declared in Mission5's
					// section.
					int appliancesAtLevel2Count = 0;
					applianceCount = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][14].targetProgress = applianceCount;

					for (int i = 0; i < applianceCount; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= 2)
						{
							appliancesAtLevel2Count++;
						}
					}
					if (appliancesAtLevel2Count >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = appliancesAtLevel2Count;
					}
					break;
				case Mission.Mission16:

					// Mission16 counts interiors at level 2 or higher against slot 15's stored
					// target, which is not replaced here.
					int upgradedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0 && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= 2)
						{
							upgradedInteriorCount++;
						}
					}
					if (upgradedInteriorCount >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = upgradedInteriorCount;
					}
					break;
				case Mission.Mission19:

					// Mission19 counts appliances at or above their maxUpgradeLevel. The target
					// becomes the array length, so every appliance must be maxed.
					int maxedApplianceCount = 0;
					applianceCount = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][18].targetProgress = applianceCount;

					for (int i = 0; i < applianceCount; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedApplianceCount++;

						}
					}
					if (maxedApplianceCount >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= _newMissionLIst[CityID][18].targetProgress)
					{
						_newMissionLIst[CityID][18].currentProgress = maxedApplianceCount;
					}
					break;
				case Mission.Mission20:

					// Mission20 counts maxed interiors but skips any interior at level 0 first. An
					// interior whose maximum is 0 therefore never counts.
					upgradedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								upgradedInteriorCount++;
							}

						}
					}
					if (upgradedInteriorCount >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = upgradedInteriorCount;
					}
					break;
			}


			// City 6's save runs for every mission value, listed or not.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 7)
		{
			// City 7 has cases for only part of the mission range; the rest go straight to the
			// save.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 compares noOfWomenServedInALevelBreakFast with the target. Progress
					// stays 0 until it unlocks.
					if (Global.noOfWomenServedInALevelBreakFast >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = 0;
					}
					break;
				case Mission.Mission4:
					// Mission4 unlocks on ownership of appliance 1 (level above 0) and ignores
					// targetProgress, while progress mirrors the level.
					int eggPanLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
					if (eggPanLevel > 0 && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = eggPanLevel;
					}
					break;
				case Mission.Mission5:
					// Mission5 applies the same ownership rule to appliance 2.
					int tabletopLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
					if (tabletopLevel > 0 && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = tabletopLevel;
					}
					break;
				case Mission.Mission6:
					// Mission6 applies the ownership rule to appliance 0.
					int juiceMixerLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					if (juiceMixerLevel > 0 && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = juiceMixerLevel;
					}
					break;

				case Mission.Mission8:
					// Mission8 applies the ownership rule to appliance 5.
					int baconFryPanLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
					if (baconFryPanLevel > 0 && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && _newMissionLIst[CityID][7].currentProgress <= _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = baconFryPanLevel;
					}
					break;
				case Mission.Mission12:

					// Mission12 needs sausageKeepOnTableTimeInSec to equal exactly 5. Any other
					// value, larger or smaller, does not unlock.
					if (Global.sausageKeepOnTableTimeInSec == 5 && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = 0;
					}
					break;
				case Mission.Mission13:
					// Mission13 applies the ownership rule to appliance 7, which requires at least
					// eight appliances.
					int sausagePanLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel;
					if (sausagePanLevel > 0 && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].isUnlocked == false && _newMissionLIst[CityID][12].currentProgress <= _newMissionLIst[CityID][12].targetProgress)
					{
						_newMissionLIst[CityID][12].currentProgress = sausagePanLevel;
					}
					break;
				case Mission.Mission15:
					// Mission15 applies the ownership rule to appliance 3.
					int platesLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
					if (platesLevel > 0 && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = platesLevel;
					}
					break;
				case Mission.Mission16:

					// Mission16 is driven by the Global flag
					// isFillTheTabletopWithDifferentDishesInBreakfastCity.
					if (Global.isFillTheTabletopWithDifferentDishesInBreakfastCity == true && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = 0;
					}
					break;
				case Mission.Mission17:

					// Mission17 counts owned ingredients and then products, stopping each loop
					// once the count reaches slot 16's target. If the ingredient loop stops at a
					// target of 3, the product loop still adds 1 for the first owned product,
					// ending at 4.
					int ownedIngredientAndProductCount = 0;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[7].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[7].ingredientUpgrade[i].upgradeLevel > 0)
						{
							ownedIngredientAndProductCount++;
							if (ownedIngredientAndProductCount >= _newMissionLIst[CityID][16].targetProgress)
							{
								break;
							}
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[7].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[7].productUpgrade[i].upgradeLevel > 0)
						{
							ownedIngredientAndProductCount++;
							if (ownedIngredientAndProductCount >= _newMissionLIst[CityID][16].targetProgress)
							{
								break;
							}
						}
					}
					if (ownedIngredientAndProductCount >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = ownedIngredientAndProductCount;
					}

					break;
				case Mission.Mission18:
					// Mission18 reads interiors 5, 10, 8 and 0, and any one of them having a level
					// unlocks. Progress stays 0 until then.
					int menuStandeeLevel = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[5].upgradeLevel;
					int airHockeyLevel = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].upgradeLevel;
					int magazineRackLevel = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[8].upgradeLevel;
					int mascotLevel = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[0].upgradeLevel;

					if (menuStandeeLevel > 0 || airHockeyLevel > 0 || magazineRackLevel > 0 || mascotLevel > 0)
					{
						if (_newMissionLIst[CityID][17].isUnlocked == false)
						{
							UnlockCity2Mission(CityID, Mission.Mission18);
						}
					}

					if (_newMissionLIst[CityID][17].isUnlocked == false && _newMissionLIst[CityID][17].currentProgress <= _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].currentProgress = 0;
					}
					break;
				case Mission.Mission20:

					// Mission20 compares NoOfBreakfastPanCakeServed with slot 19's target.
					if (Global.NoOfBreakfastPanCakeServed >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = Global.NoOfBreakfastPanCakeServed;
					}
					break;
				case Mission.Mission21:

					// Mission21 compares NoOfBreakfastIngredientsServed with slot 20's target.
					if (Global.NoOfBreakfastIngredientsServed >= _newMissionLIst[CityID][20].targetProgress && _newMissionLIst[CityID][20].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission21);
					}
					if (_newMissionLIst[CityID][20].currentProgress < _newMissionLIst[CityID][20].targetProgress && _newMissionLIst[CityID][20].isUnlocked == false)
					{
						_newMissionLIst[CityID][20].isUnlocked = false;
						_newMissionLIst[CityID][20].currentProgress = Global.NoOfBreakfastIngredientsServed;
					}
					break;
				case Mission.Mission22:
					// Mission22 adds the levels of all interiors of city index 7. Skipping levels
					// of 0 does not change the sum.
					bool isDone9 = false;
					int interiorLevelSum = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[7].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[7].interiorUpgrade[i].upgradeLevel > 0)
						{
							interiorLevelSum += UpgradeManager.exteriorUpgradePerCity[7].interiorUpgrade[i].upgradeLevel;
						}
					}

					if (interiorLevelSum >= _newMissionLIst[CityID][21].targetProgress)
					{
						isDone9 = true;
					}
					if (isDone9 == true && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission22);
					}
					if (_newMissionLIst[CityID][21].currentProgress < _newMissionLIst[CityID][21].targetProgress && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						_newMissionLIst[CityID][21].isUnlocked = false;
						_newMissionLIst[CityID][21].currentProgress = interiorLevelSum;
					}

					break;
			}

			// City 7 saves after every value.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 8)
		{
			// City 8 matches some items by their name strings, so renaming an ingredient or
			// interior in the data changes these results.
			switch (eMission)
			{
				case Mission.Mission1:

					bool isDone10 = false;

					// Mission1 unlocks when any ingredient named exactly "Chocolate Syrup",
					// "Strawberry Syrup" or "Blueberry Syrup" is owned. The loop stops at the
					// first match.
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Chocolate Syrup") || UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Strawberry Syrup") || UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Blueberry Syrup"))
						{
							if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= 1)
							{
								isDone10 = true;
								break;
							}
						}
					}
					if (isDone10 == true && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = 0;
					}
					break;
				case Mission.Mission2:

					// Mission2 compares NoOfIceCreamDishesMade with slot 1's target.
					if (Global.NoOfIceCreamDishesMade >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					if (_newMissionLIst[CityID][1].currentProgress < _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						_newMissionLIst[CityID][1].isUnlocked = false;
						_newMissionLIst[CityID][1].currentProgress = Global.NoOfIceCreamDishesMade;
					}
					break;
				case Mission.Mission3:

					// Mission3 also requires Global.levelNumber to be 10. The same flag on any
					// other level does not unlock.
					if (Global.isLevelCompleteUsingOneTableTop == true && _newMissionLIst[CityID][2].isUnlocked == false && Global.levelNumber == 10)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						_newMissionLIst[CityID][2].isUnlocked = false;
						_newMissionLIst[CityID][2].currentProgress = 0;
					}
					break;
				case Mission.Mission4:

					bool isDone11 = false;
					// Mission4 needs every interior owned: the count must equal the array length,
					// and an empty array passes.
					int ownedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= 1)
							{
								ownedInteriorCount++;
							}
						}
					}
					if (ownedInteriorCount == UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length)
					{
						isDone11 = true;
					}
					if (isDone11 == true && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].currentProgress < _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						_newMissionLIst[CityID][3].isUnlocked = false;
						_newMissionLIst[CityID][3].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission5:

					bool isDone12 = false;

					// Mission5 unlocks when appliance 3 reaches its own maxUpgradeLevel.
					if ((UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel) >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].maxUpgradeLevel)
					{
						isDone12 = true;
					}
					if (isDone12 == true && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].currentProgress < _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						_newMissionLIst[CityID][4].isUnlocked = false;
						// Progress is stored as the level plus one. A level of 2 shows as 3
						// against the stored target.
						_newMissionLIst[CityID][4].currentProgress = (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel) + 1;
					}
					break;
				case Mission.Mission7:

					bool isDone13 = false;

					// Mission7 checks interiors named basketballHoop, flowerPot, newspaperRack and
					// pogoStick. Any one of them above level 1 unlocks. The loop does not break,
					// so it visits all interiors.
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("basketballHoop") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("flowerPot") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("newspaperRack") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("pogoStick"))
						{
							if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 1)
							{
								isDone13 = true;

							}
						}
					}

					if (isDone13 == true && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = 0;
					}
					break;
				case Mission.Mission8:

					bool isDone15 = false;

					// Mission8 unlocks when ingredient 0 reaches its maximum. Progress mirrors its
					// level.
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].maxUpgradeLevel)
					{
						isDone15 = true;
					}
					if (isDone15 == true && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
					}
					break;
				case Mission.Mission9:
					// Mission9 compares NoOfVanillaShakesServed with slot 8's target.
					if (Global.NoOfVanillaShakesServed >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = Global.NoOfVanillaShakesServed;
					}
					break;
				case Mission.Mission12:
					bool isDone16 = false;

					// Mission12 unlocks when appliance 4 reaches its maxUpgradeLevel.
					if ((UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel) >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].maxUpgradeLevel)
					{
						isDone16 = true;
					}
					if (isDone16 == true && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;
					}
					break;
				case Mission.Mission13:

					// Mission13 unlocks on the Global flag isAlldoomFilled.
					if (Global.isAlldoomFilled == true && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (Global.isAlldoomFilled == false && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].currentProgress = 0;
					}
					break;
				case Mission.Mission14:

					bool isDone17 = false;
					// Mission14 counts syrups that are at their maximum level, matching the same
					// three names as Mission1, and needs a fixed 3 rather than targetProgress.
					int maxedSyrupCount = 0;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].maxUpgradeLevel && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Chocolate Syrup"))
						{
							maxedSyrupCount++;
						}
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].maxUpgradeLevel && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Strawberry Syrup"))
						{
							maxedSyrupCount++;
						}
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].maxUpgradeLevel && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Blueberry Syrup"))
						{
							maxedSyrupCount++;
						}
					}

					if (maxedSyrupCount >= 3)
					{

						isDone17 = true;
					}

					if (isDone17 == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = maxedSyrupCount;
					}
					break;
				case Mission.Mission15:

					// Mission15 compares NoOfCupCakesServed with slot 14's target.
					if (Global.NoOfCupCakesServed >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].currentProgress < _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = Global.NoOfCupCakesServed;
					}
					break;
				case Mission.Mission16:

					// Mission16 and Mission17 both read NoOfWafflesMade against the targets of
					// slots 15 and 16, so the smaller target unlocks first.
					if (Global.NoOfWafflesMade >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = Global.NoOfWafflesMade;
					}
					break;
				case Mission.Mission17:

					if (Global.NoOfWafflesMade >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = Global.NoOfWafflesMade;
					}
					break;
				case Mission.Mission18:

					// Mission18 needs every appliance, ingredient and product at its maximum. For
					// example, with 5 appliances, 4 ingredients and 3 products, all 12 must be
					// maxed. Progress shows how many are.
					bool isDone18 = true;
					int maxedApplianceCount = 0;
					int maxedIngredientAndProductCount = 0;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedApplianceCount++;
						}
					}

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
						if (ingredientUpgrade.upgradeLevel >= ingredientUpgrade.maxUpgradeLevel)
						{
							maxedIngredientAndProductCount++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length; i++)
					{
						ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i];
						if (productUpgrade.upgradeLevel >= productUpgrade.maxUpgradeLevel)
						{
							maxedIngredientAndProductCount++;
						}
					}

					if ((maxedApplianceCount + maxedIngredientAndProductCount) == UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length)
					{
						isDone18 = true;
					}
					else
					{
						isDone18 = false;
					}

					if (isDone18 == true && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = (maxedApplianceCount + maxedIngredientAndProductCount);
					}
					break;
				case Mission.Mission19:

					int maxedInteriorCount = 0;

					// Mission19 counts maxed interiors among the owned ones and compares the count
					// with slot 18's target.
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								maxedInteriorCount++;
							}
						}
					}
					if (maxedInteriorCount >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].currentProgress < _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						_newMissionLIst[CityID][18].isUnlocked = false;
						_newMissionLIst[CityID][18].currentProgress = maxedInteriorCount;
					}
					break;
			}

			// City 8 saves after every value.
			SaveMissions(CityID, (int)eMission);

		}
		else if (CityID == 9)
		{
			// City 9 replaces some targets with an appliance's maximum, or with the interior
			// count, on each call.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 and Mission7 both read NoOfCandyFlossIceCreamServed. Mission1 keeps
					// progress at 0, while Mission7 shows the live count.
					if (Global.NoOfCandyFlossIceCreamServed >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = 0;
					}
					break;
				case Mission.Mission2:

					bool isDone19 = false;

					// Mission2 compares appliance 0's level with slot 1's target, keeping progress
					// at 0 until it unlocks.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel >= _newMissionLIst[CityID][1].targetProgress)
					{
						isDone19 = true;
					}
					if (isDone19 == true && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					if (_newMissionLIst[CityID][1].currentProgress < _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						_newMissionLIst[CityID][1].isUnlocked = false;
						_newMissionLIst[CityID][1].currentProgress = 0;
					}
					break;
				case Mission.Mission3:

					// Mission3 and Mission16 both read NoOfIceCreamSmoothiesServed, each against
					// its own target.
					if (Global.NoOfIceCreamSmoothiesServed >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						_newMissionLIst[CityID][2].isUnlocked = false;
						_newMissionLIst[CityID][2].currentProgress = Global.NoOfIceCreamSmoothiesServed;
					}
					break;
				case Mission.Mission4:

					bool isDone20 = false;

					// Mission4 compares appliance 1's level with slot 3's target, with progress
					// held at 0.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel >= _newMissionLIst[CityID][3].targetProgress)
					{
						isDone20 = true;
					}
					if (isDone20 == true && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].currentProgress < _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						_newMissionLIst[CityID][3].isUnlocked = false;
						_newMissionLIst[CityID][3].currentProgress = 0;
					}
					break;
				case Mission.Mission5:

					// Mission5 compares NoOfIceCreamsSmoothieInTheRecycleBin with the target.
					if (Global.NoOfIceCreamsSmoothieInTheRecycleBin >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].currentProgress < _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						_newMissionLIst[CityID][4].isUnlocked = false;
						_newMissionLIst[CityID][4].currentProgress = 0;
					}
					break;
				case Mission.Mission6:

					// Mission6 counts how many of ingredients 1, 3, 5 and 7 are owned, so the
					// count runs from 0 to 4. At least eight ingredients must exist.
					int count = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= 1)
					{
						count++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= 1)
					{
						count++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel >= 1)
					{
						count++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel >= 1)
					{
						count++;
					}

					if (count >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = count;
					}
					break;
				case Mission.Mission7:

					if (Global.NoOfCandyFlossIceCreamServed >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					// The guard tests the live counter, so progress keeps following it while it is
					// below the target.
					if (Global.NoOfCandyFlossIceCreamServed < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = Global.NoOfCandyFlossIceCreamServed;
					}
					break;
				case Mission.Mission9:

					bool isDone21 = false;
					// Mission9 measures appliance 0 against its own maximum. The maximum is read
					// once and reused for the unlock, the stored target and the progress guard.
					int iceCreamMakerLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					int iceCreamMakerMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].maxUpgradeLevel;

					if (iceCreamMakerLevel >= iceCreamMakerMaxLevel)
					{
						isDone21 = true;
					}

					// The target is replaced with the maximum on every call, so with level 4 and a
					// maximum of 6 the mission shows 4 of 6.
					_newMissionLIst[CityID][8].targetProgress = iceCreamMakerMaxLevel;
					if (isDone21 == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < iceCreamMakerMaxLevel && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = iceCreamMakerLevel;
					}
					break;
				case Mission.Mission10:

					bool isDone22 = false;
					// Mission10 repeats the Mission9 pattern for appliance 1 and slot 9.
					int candyFlossMakerLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
					int candyFlossMakerMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].maxUpgradeLevel;

					if (candyFlossMakerLevel >= candyFlossMakerMaxLevel)
					{
						isDone22 = true;
					}

					_newMissionLIst[CityID][9].targetProgress = candyFlossMakerMaxLevel;
					if (isDone22 == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < candyFlossMakerMaxLevel && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = candyFlossMakerLevel;
					}
					break;
				case Mission.Mission11:

					bool isDone23 = false;
					// Mission11 needs every interior owned. Its target is set to the interior
					// count after counting, so progress reads owned out of total.
					int ownedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= 1)
							{
								ownedInteriorCount++;
							}
						}
					}
					if (ownedInteriorCount == UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length)
					{
						isDone23 = true;
					}

					_newMissionLIst[CityID][10].targetProgress = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (isDone23 == true && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission12:

					// Mission12 and Mission17 both read NoOfIceCreamsServedInIceCreamStreet
					// against different targets.
					if (Global.NoOfIceCreamsServedInIceCreamStreet >= _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = Global.NoOfIceCreamsServedInIceCreamStreet;
					}
					break;
				case Mission.Mission13:

					int iceCreamLevelSum = 0;

					// Mission13 adds the levels of ingredients 1, 3, 5 and 7. For example, levels
					// 2, 1, 0 and 3 give 6.
					iceCreamLevelSum = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel;

					if (iceCreamLevelSum >= _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = iceCreamLevelSum;
					}
					break;
				case Mission.Mission14:

					int ownedSmoothieCount = 0;

					// Mission14 counts which of products 0, 1 and 2 are owned, giving 0 to 3.
					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel >= 1)
					{
						ownedSmoothieCount++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel >= 1)
					{
						ownedSmoothieCount++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel >= 1)
					{
						ownedSmoothieCount++;
					}


					if (ownedSmoothieCount >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = ownedSmoothieCount;
					}
					break;
				case Mission.Mission15:

					// Mission15 counts maxed interiors among indices 0, 3, 5, 10 and 11, so the
					// interior array needs at least twelve entries.
					int maxedListedInteriorCount = 0;

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[0].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[0].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[3].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[3].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[5].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[5].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}



					if (maxedListedInteriorCount >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].currentProgress < _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = maxedListedInteriorCount;
					}
					break;
				case Mission.Mission16:

					if (Global.NoOfIceCreamSmoothiesServed >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = Global.NoOfIceCreamSmoothiesServed;
					}
					break;
				case Mission.Mission17:

					if (Global.NoOfIceCreamsServedInIceCreamStreet >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = Global.NoOfIceCreamsServedInIceCreamStreet;
					}

					break;
				case Mission.Mission18:
					// Mission18 counts how many of products 0 to 2 are at their maximum level.
					int maxedSmoothieCount = 0;

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].maxUpgradeLevel)
					{
						maxedSmoothieCount++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].maxUpgradeLevel)
					{
						maxedSmoothieCount++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].maxUpgradeLevel)
					{
						maxedSmoothieCount++;
					}

					if (maxedSmoothieCount >= _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = maxedSmoothieCount;
					}
					break;
				case Mission.Mission19:

					bool isDone24 = false;

					// Mission19 unlocks when appliance 3 reaches its maximum. Progress mirrors its
					// current level.
					if ((UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel) >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].maxUpgradeLevel)
					{
						isDone24 = true;
					}
					if (isDone24 == true && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].currentProgress < _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						_newMissionLIst[CityID][18].isUnlocked = false;
						_newMissionLIst[CityID][18].currentProgress = (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel);
					}
					break;
				case Mission.Mission20:

					// Mission20 compares interior 7's level with slot 19's target.
					int gliderPlaneLevel = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[7].upgradeLevel;
					if (gliderPlaneLevel >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = gliderPlaneLevel;
					}
					break;
				case Mission.Mission22:

					// Mission22 compares NoOfIceCreamsCandyPopsServed with slot 21's target.
					if (Global.NoOfIceCreamsCandyPopsServed >= _newMissionLIst[CityID][21].targetProgress && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission22);
					}
					if (_newMissionLIst[CityID][21].currentProgress < _newMissionLIst[CityID][21].targetProgress && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						_newMissionLIst[CityID][21].isUnlocked = false;
						_newMissionLIst[CityID][21].currentProgress = Global.NoOfIceCreamsCandyPopsServed;
					}
					break;
				case Mission.Mission23:

					bool isDone25 = false;
					int maxedApplianceCount = 0;
					// Mission23 replaces the target with the appliance count and needs every
					// appliance maxed. It raises the onboarding flag when it unlocks.
					int applianceCount = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;

					_newMissionLIst[CityID][22].targetProgress = applianceCount;
					for (int i = 0; i < applianceCount; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedApplianceCount++;
						}
					}
					if (maxedApplianceCount >= _newMissionLIst[CityID][22].targetProgress && _newMissionLIst[CityID][22].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission23);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][22].isUnlocked == false && _newMissionLIst[CityID][22].currentProgress <= _newMissionLIst[CityID][22].targetProgress)
					{
						_newMissionLIst[CityID][22].currentProgress = maxedApplianceCount;
					}
					break;
				case Mission.Mission24:

					// Mission24 counts maxed interiors among owned ones against slot 23's stored
					// target.
					int maxedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								maxedInteriorCount++;
							}
						}
					}
					if (maxedInteriorCount >= _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission24);
					}
					if (_newMissionLIst[CityID][23].currentProgress < _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						_newMissionLIst[CityID][23].isUnlocked = false;
						_newMissionLIst[CityID][23].currentProgress = maxedInteriorCount;
					}
					break;
			}


			// City 9 saves after every value.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 10)
		{
			// City 10 uses fixed lists of ingredient indices for its flavour missions, and most
			// progress guards here use <.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 counts owned entries among ingredients 3, 6, 1, 4, 7 and 2.
					int ownedFlavourCountForMission1 = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission1++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission1++;
					}
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission1++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission1++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission1++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission1++;
					}

					// The unlock needs only one owned flavour, a fixed threshold rather than
					// targetProgress. Progress still shows the count against the stored target.
					if (ownedFlavourCountForMission1 >= 1 && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = ownedFlavourCountForMission1;
					}
					break;
				case Mission.Mission3:

					// Mission3 unlocks on ownership of appliance 2, and progress mirrors its level
					// while it is below the target.
					int tabletopLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;

					if (tabletopLevel > 0 && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].isUnlocked == false && _newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = tabletopLevel;
					}
					break;
				case Mission.Mission4:
					// Mission4 applies the ownership rule to appliance 3.
					int bobaSteamerLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;

					if (bobaSteamerLevel > 0 && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress < _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = bobaSteamerLevel;
					}
					break;
				case Mission.Mission6:

					// Mission6 applies the ownership rule to appliance 0. Mission13 later measures
					// the same appliance against a level target.
					int blenderLevelForMission6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;

					if (blenderLevelForMission6 > 0 && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = blenderLevelForMission6;
					}
					break;
				case Mission.Mission7:

					// Mission7 and Mission16 both read NoOfBubbleTeaServed. Their guards test the
					// live counter, not the stored progress.
					if (Global.NoOfBubbleTeaServed >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].isUnlocked == false && Global.NoOfBubbleTeaServed < _newMissionLIst[CityID][6].targetProgress)
					{
						_newMissionLIst[CityID][6].currentProgress = Global.NoOfBubbleTeaServed;
					}
					break;
				case Mission.Mission8:

					// Mission8 unlocks on ownership of appliance 4, which Mission15 later measures
					// against a level target.
					int pretzelOvenLevelForMission8 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;

					if (pretzelOvenLevelForMission8 >= 1 && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && _newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = pretzelOvenLevelForMission8;
					}
					break;
				case Mission.Mission9:

					// Mission9 counts the same six flavour ingredients as Mission1 but compares
					// the count with slot 8's target instead of 1.
					int ownedFlavourCountForMission9 = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission9++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission9++;
					}
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission9++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission9++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission9++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= 1)
					{
						ownedFlavourCountForMission9++;
					}

					if (ownedFlavourCountForMission9 >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = ownedFlavourCountForMission9;
					}
					break;
				case Mission.Mission10:
					// Mission10 counts owned interiors against slot 9's target.
					int ownedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							ownedInteriorCount++;
						}
					}
					if (ownedInteriorCount >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission11:

					// Mission11 compares ingredient 0's level with slot 10's target.
					int whippedCreamLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;

					if (whippedCreamLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = whippedCreamLevel;
					}
					break;
				case Mission.Mission12:
					// Mission12 compares ingredient 5's level with slot 11's target.
					int fruitGarnishLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel;

					if (fruitGarnishLevel >= _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = fruitGarnishLevel;
					}
					break;
				case Mission.Mission13:
					// Mission13 compares appliance 0's level with slot 12's target, using the <=
					// guard.
					int blenderLevelForMission13 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;

					if (blenderLevelForMission13 >= _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].isUnlocked == false && _newMissionLIst[CityID][12].currentProgress <= _newMissionLIst[CityID][12].targetProgress)
					{
						_newMissionLIst[CityID][12].currentProgress = blenderLevelForMission13;
					}
					break;
				case Mission.Mission14:

					// Mission14 counts how many of the six flavour ingredients are at their
					// maximum, from 0 to 6.
					int maxedFlavourCount = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].maxUpgradeLevel)
					{
						maxedFlavourCount++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].maxUpgradeLevel)
					{
						maxedFlavourCount++;
					}
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].maxUpgradeLevel)
					{
						maxedFlavourCount++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].maxUpgradeLevel)
					{
						maxedFlavourCount++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].maxUpgradeLevel)
					{
						maxedFlavourCount++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].maxUpgradeLevel)
					{
						maxedFlavourCount++;
					}

					if (maxedFlavourCount >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = maxedFlavourCount;
					}
					break;
				case Mission.Mission15:

					// Mission15 compares appliance 4's level with slot 14's target.
					int pretzelOvenLevelForMission15 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;

					if (pretzelOvenLevelForMission15 >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = pretzelOvenLevelForMission15;
					}
					break;
				case Mission.Mission16:

					if (Global.NoOfBubbleTeaServed >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].isUnlocked == false && Global.NoOfBubbleTeaServed < _newMissionLIst[CityID][15].targetProgress)
					{
						_newMissionLIst[CityID][15].currentProgress = Global.NoOfBubbleTeaServed;
					}
					break;
				case Mission.Mission17:

					// Mission17 reads product 3's level, so at least four products must exist.
					int pretzelLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel;

					if (pretzelLevel >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = pretzelLevel;
					}
					break;
				case Mission.Mission18:

					// Mission18 compares NoOfBubbleTeaFortuneCookiesServed with the target.
					if (Global.NoOfBubbleTeaFortuneCookiesServed >= _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false && Global.NoOfBubbleTeaFortuneCookiesServed < _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].currentProgress = Global.NoOfBubbleTeaFortuneCookiesServed;
					}
					break;
				case Mission.Mission19:


					// Mission19 counts maxed appliances against slot 18's stored target, which is
					// not replaced here, and raises the onboarding flag on unlock.
					int maxedItemCount = 0;
					int itemCount = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;

					for (int i = 0; i < itemCount; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedItemCount++;

						}
					}
					if (maxedItemCount >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= _newMissionLIst[CityID][18].targetProgress)
					{
						_newMissionLIst[CityID][18].currentProgress = maxedItemCount;
					}
					break;
				case Mission.Mission20:
					// maxedItemCount and itemCount are the variables from Mission19's section,
					// reused for interiors. Mission20 needs every interior maxed, with the
					// interior count standing in for targetProgress.
					maxedItemCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								maxedItemCount++;
							}
						}
					}
					itemCount = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (maxedItemCount >= itemCount && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < itemCount && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = maxedItemCount;
					}
					break;
			}


			// City 10 saves after every value.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 11)
		{
			// City 11 lists its cases out of numeric order. Case order does not matter in a
			// switch, since each value jumps straight to its own label.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 compares appliance 3's level with the target and writes no
					// progress. The second assignment sets the same reference again.
					ApplianceUpgrade targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];

					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					break;
				case Mission.Mission2:
					// Mission2 checks appliance 2 the same way, with no progress update.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];

					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					break;
				case Mission.Mission3:

					// Mission3, Mission8 and Mission16 all read NoOfCodServed, each unlocking at
					// its own slot's target.
					if (Global.NoOfCodServed >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].isUnlocked == false && Global.NoOfCodServed < _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = Global.NoOfCodServed;
					}
					break;
				case Mission.Mission18:

					// Mission18 compares NoOfCherryTartServed with slot 17's target.
					if (Global.NoOfCherryTartServed >= _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false && Global.NoOfCherryTartServed < _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].currentProgress = Global.NoOfCherryTartServed;
					}
					break;
				case Mission.Mission8:

					if (Global.NoOfCodServed >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && Global.NoOfCodServed < _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = Global.NoOfCodServed;
					}
					break;
				case Mission.Mission16:

					if (Global.NoOfCodServed >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].isUnlocked == false && Global.NoOfCodServed < _newMissionLIst[CityID][15].targetProgress)
					{
						_newMissionLIst[CityID][15].currentProgress = Global.NoOfCodServed;
					}
					break;
				case Mission.Mission11:

					// Mission11 compares NoOfCrumpetServed with slot 10's target.
					if (Global.NoOfCrumpetServed >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].isUnlocked == false && Global.NoOfCrumpetServed < _newMissionLIst[CityID][10].targetProgress)
					{
						_newMissionLIst[CityID][10].currentProgress = Global.NoOfCrumpetServed;
					}

					break;
				case Mission.Mission4:

					// Mission4 compares appliance 4's level with slot 3's target and records no
					// progress.
					ApplianceUpgrade beerBatterUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (beerBatterUpgrade.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					break;
				case Mission.Mission6:
					// Mission6 counts how many of ingredients 0 and 3 are owned, giving 0, 1 or 2.
					int ownedSauceCount = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel >= 1)
					{
						ownedSauceCount++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= 1)
					{
						ownedSauceCount++;
					}

					if (ownedSauceCount >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = ownedSauceCount;
					}
					break;
				case Mission.Mission9:

					bool isDone27 = false;
					// Mission9 takes its target from appliance 0's maximum on every call. Level 2
					// of a maximum of 5 shows as 2 of 5.
					int ciderDispenserLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					int ciderDispenserMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].maxUpgradeLevel;

					if (ciderDispenserLevel >= ciderDispenserMaxLevel)
					{
						isDone27 = true;
					}

					_newMissionLIst[CityID][8].targetProgress = ciderDispenserMaxLevel;
					if (isDone27 == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < ciderDispenserMaxLevel && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = ciderDispenserLevel;
					}
					break;
				case Mission.Mission15:

					bool isDone28 = false;
					// Mission15 applies the max-level target to appliance 7, which requires at
					// least eight appliances.
					int crumpetPanLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel;
					int crumpetPanMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].maxUpgradeLevel;

					if (crumpetPanLevel >= crumpetPanMaxLevel)
					{
						isDone28 = true;
					}

					_newMissionLIst[CityID][14].targetProgress = crumpetPanMaxLevel;
					if (isDone28 == true && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].currentProgress < crumpetPanMaxLevel && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = crumpetPanLevel;
					}
					break;
				case Mission.Mission17:

					bool isDone29 = false;
					// Mission17 applies the max-level target to appliance 3.
					int skilletPanLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
					int skilletPanMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].maxUpgradeLevel;

					if (skilletPanLevel >= skilletPanMaxLevel)
					{
						isDone29 = true;
					}

					_newMissionLIst[CityID][16].targetProgress = skilletPanMaxLevel;
					if (isDone29 == true && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < skilletPanMaxLevel && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = skilletPanLevel;
					}

					// Once the mission is unlocked, progress is pinned to the maximum on every
					// call. With a maximum of 5, an unlocked slot always shows 5.
					if (_newMissionLIst[CityID][16].isUnlocked == true)
					{
						_newMissionLIst[CityID][16].currentProgress = skilletPanMaxLevel;
					}

					break;
				case Mission.Mission10:

					bool isDone30 = false;

					// Mission10 unlocks when appliance 2 is maxed, while its progress guard uses
					// slot 9's stored target.
					if ((UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel) >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].maxUpgradeLevel)
					{
						isDone30 = true;
					}
					if (isDone30 == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
					}
					break;
				case Mission.Mission14:
					// Mission14 counts how many of ingredients 0 and 3 are at their maximum.
					int maxedItemCount = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].maxUpgradeLevel)
					{
						maxedItemCount++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].maxUpgradeLevel)
					{
						maxedItemCount++;
					}

					if (maxedItemCount >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = maxedItemCount;
					}
					break;
				case Mission.Mission20:
					// maxedItemCount comes from Mission14's section. Mission20 needs every
					// interior maxed, measured against the interior count.
					maxedItemCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								maxedItemCount++;
							}
						}
					}
					int interiorCount = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (maxedItemCount >= interiorCount && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < interiorCount && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = maxedItemCount;
					}
					break;
				case Mission.Mission19:

					int maxedApplianceCount = 0;
					// Mission19 counts maxed appliances against slot 18's stored target and raises
					// the onboarding flag on unlock.
					int applianceCount = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;

					for (int i = 0; i < applianceCount; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedApplianceCount++;

						}
					}
					if (maxedApplianceCount >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					// The progress guard uses a fixed bound of 5 rather than the target: progress
					// is rewritten while the stored value is at most 5.
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= 5)
					{
						_newMissionLIst[CityID][18].currentProgress = maxedApplianceCount;
					}
					break;
				case Mission.Mission5:

					// Mission5 checks the interiors named speakers, jetSki, cutOutBoard, signBoard
					// and lifeguardTower. Any one at or above the target level unlocks.
					bool isDone31 = false;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("speakers") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("jetSki") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("cutOutBoard") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("signBoard") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("lifeguardTower"))
						{
							if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= _newMissionLIst[CityID][4].targetProgress)
							{
								isDone31 = true;

							}
						}
					}

					if (isDone31 == true && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].currentProgress < _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						_newMissionLIst[CityID][4].isUnlocked = false;
						_newMissionLIst[CityID][4].currentProgress = 0;
					}

					break;
				case Mission.Mission7:

					bool isDone34 = false;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						// Mission7 checks beachLounge, menuBoard, boat and beachHouse with a
						// strict > test. With a target of 2, one of them must reach level 3.
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("beachLounge") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("menuBoard") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("boat") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("beachHouse"))
						{
							if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > _newMissionLIst[CityID][6].targetProgress)
							{
								isDone34 = true;

							}
						}
					}

					if (isDone34 == true && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = 0;
					}
					break;
				case Mission.Mission13:
					bool isDone35 = false;

					// Mission13 looks for the interior named sandCastle at or above the target
					// level.
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("sandCastle") && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= _newMissionLIst[CityID][12].targetProgress)
						{
							isDone35 = true;

						}
					}

					if (isDone35 == true && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = 0;
					}
					break;
			}


			// City 11 saves after every value.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 12)
		{
			// City 12 adds three-star level checks that read Global.starsAchievedPerLevel.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 compares NoOfPotSServed with slot 0's target. Progress follows the
					// live value while it is below the target.
					if (Global.NoOfPotSServed >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].isUnlocked == false && Global.NoOfPotSServed < _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = Global.NoOfPotSServed;
					}

					break;
				case Mission.Mission2:
					// Mission2 compares appliance 0's level with the target and records no
					// progress. targetApplianceUpgrade is reused by Missions 3 to 5.
					ApplianceUpgrade targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];

					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					break;
				case Mission.Mission3:

					// Mission3 checks appliance 4, which Mission10 also measures against its
					// maximum.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					break;
				case Mission.Mission4:

					// Mission4 checks appliance 2 against slot 3's target.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}

					break;
				case Mission.Mission5:
					// Mission5 checks appliance 5, which Mission13 also measures against its
					// maximum.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					break;
				case Mission.Mission6:

					// Mission6 needs every interior owned. The target is set to the interior count
					// before the loop.
					int ownedInteriorCount = 0;
					int interiorCountForMission6 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					_newMissionLIst[CityID][5].targetProgress = interiorCountForMission6;

					for (int i = 0; i < interiorCountForMission6; i++)
					{
						InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
						if (interiorUpgrade.upgradeLevel >= 1)
						{
							ownedInteriorCount++;
						}
					}
					if (ownedInteriorCount >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission8:

					// Mission8 counts how many of interiors 2, 7, 10 and 11 are maxed, from 0 to
					// 4.
					int maxedListedInteriorCount = 0;
					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[7].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[7].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].maxUpgradeLevel)
					{
						maxedListedInteriorCount++;
					}
					if (maxedListedInteriorCount >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = maxedListedInteriorCount;
					}
					break;
				case Mission.Mission9:

					// Mission9 unlocks when the Global flag isCollectTipFromEveryCustomerInAlpine
					// is true.
					if (Global.isCollectTipFromEveryCustomerInAlpine == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);

					}
					// While the flag is false and the mission is locked, progress is reset to 0.
					if (Global.isCollectTipFromEveryCustomerInAlpine == false && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = 0;
					}
					break;
				case Mission.Mission10:

					bool isDone36 = false;
					// Mission10 replaces slot 9's target with appliance 4's maximum and unlocks
					// when the appliance reaches it.
					int ovenLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;
					int ovenMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].maxUpgradeLevel;

					if (ovenLevel >= ovenMaxLevel)
					{
						isDone36 = true;
					}

					_newMissionLIst[CityID][9].targetProgress = ovenMaxLevel;
					if (isDone36 == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < ovenMaxLevel && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = ovenLevel;
					}
					break;
				case Mission.Mission12:

					bool isDone37 = false;
					// Mission12 applies the same rule to appliance 0 and slot 11.
					int sausagePanLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					int sausagePanMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].maxUpgradeLevel;

					if (sausagePanLevel >= sausagePanMaxLevel)
					{
						isDone37 = true;
					}

					_newMissionLIst[CityID][11].targetProgress = sausagePanMaxLevel;
					if (isDone37 == true && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < sausagePanMaxLevel && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = sausagePanLevel;
					}
					break;
				case Mission.Mission13:

					bool isDone38 = false;
					// Mission13 applies the same rule to appliance 5 and slot 12.
					int rostiPanLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
					int rostiPanMaxLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].maxUpgradeLevel;

					if (rostiPanLevel >= rostiPanMaxLevel)
					{
						isDone38 = true;
					}

					_newMissionLIst[CityID][12].targetProgress = rostiPanMaxLevel;
					if (isDone38 == true && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < rostiPanMaxLevel && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = rostiPanLevel;
					}
					break;
				case Mission.Mission14:

					int threeStarLevelCount = 0;
					// The city's levels are taken as a block in starsAchievedPerLevel starting at
					// cityID times this city's level count. With cityID 12 and 20 levels per city,
					// the block starts at 240.
					int firstLevelIndex = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int levelsToCheck = _newMissionLIst[CityID][13].targetProgress;
					// Only the first targetProgress levels of the block are checked. With a target
					// of 10, levels 240 to 249 must each have 3 or more stars.
					int endLevelIndex = firstLevelIndex + levelsToCheck;

					for (int i = firstLevelIndex; i < endLevelIndex; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							threeStarLevelCount++;
						}
					}
					if (threeStarLevelCount >= levelsToCheck && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && threeStarLevelCount < levelsToCheck)
					{
						_newMissionLIst[CityID][13].currentProgress = threeStarLevelCount;
					}
					break;
				case Mission.Mission15:

					// Mission15 compares NoOfBlackForestCakeServed with slot 14's target.
					if (Global.NoOfBlackForestCakeServed >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}

					if (_newMissionLIst[CityID][14].isUnlocked == false && Global.NoOfBlackForestCakeServed < _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = Global.NoOfBlackForestCakeServed;
					}
					break;
				case Mission.Mission17:


					// Mission17 counts maxed interiors and needs all of them, comparing against
					// the interior count.
					int maxedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								maxedInteriorCount++;
							}
						}
					}
					int interiorCountForMission17 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (maxedInteriorCount >= interiorCountForMission17 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < interiorCountForMission17 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = maxedInteriorCount;
					}

					break;
				case Mission.Mission18:

					// Mission18 needs every appliance, ingredient and product maxed. Here the
					// total is compared with >= rather than equality.
					bool isDone39 = true;
					int maxedApplianceCount = 0;
					int maxedIngredientAndProductCount = 0;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedApplianceCount++;
						}
					}

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						IngredientUpgrade ingredientUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
						if (ingredientUpgrade.upgradeLevel >= ingredientUpgrade.maxUpgradeLevel)
						{
							maxedIngredientAndProductCount++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length; i++)
					{
						ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i];
						if (productUpgrade.upgradeLevel >= productUpgrade.maxUpgradeLevel)
						{
							maxedIngredientAndProductCount++;
						}
					}

					if ((maxedApplianceCount + maxedIngredientAndProductCount) >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length)
					{
						isDone39 = true;
					}
					else
					{
						isDone39 = false;
					}

					if (isDone39 == true && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = (maxedApplianceCount + maxedIngredientAndProductCount);
					}
					break;
				case Mission.Mission19:

					// Mission19 reuses the Mission14 variables to check the first slot-18-target
					// levels of this city's block for three stars.
					threeStarLevelCount = 0;
					firstLevelIndex = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					levelsToCheck = _newMissionLIst[CityID][18].targetProgress;
					endLevelIndex = firstLevelIndex + levelsToCheck;

					for (int i = firstLevelIndex; i < endLevelIndex; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							threeStarLevelCount++;
						}
					}
					if (threeStarLevelCount >= levelsToCheck && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && threeStarLevelCount < levelsToCheck)
					{
						_newMissionLIst[CityID][18].currentProgress = threeStarLevelCount;
					}
					break;
			}

			// City 12 saves after every value.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 13)
		{
			// City 13 mixes level targets, max-level checks, Global counters and three-star
			// checks.
			switch (eMission)
			{
				case Mission.Mission1:
					// Mission1 compares appliance 0's level with slot 0's target and records no
					// progress.
					ApplianceUpgrade targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];


					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}

					break;
				case Mission.Mission2:
					// Mission2 checks appliance 2 the same way.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];


					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}

					break;
				case Mission.Mission3:

					// Mission3 compares ingredient 2's level with the target. Mission14 later
					// needs the same ingredient at its maximum.
					IngredientUpgrade marinatedOliveUpgrade = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];

					if (marinatedOliveUpgrade.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}

					break;
				case Mission.Mission4:

					// Mission4 compares NoOfCucumberFrescaServed with slot 3's target.
					if (Global.NoOfCucumberFrescaServed >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);

					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && Global.NoOfCucumberFrescaServed < _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = Global.NoOfCucumberFrescaServed;
					}
					break;
				case Mission.Mission5:

					// Mission5 and Mission8 both read noOfLevelsClearedWithoutLosingCustomerTapas,
					// each against its own target.
					if (Global.noOfLevelsClearedWithoutLosingCustomerTapas >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].currentProgress < _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						_newMissionLIst[CityID][4].isUnlocked = false;
						_newMissionLIst[CityID][4].currentProgress = Global.noOfLevelsClearedWithoutLosingCustomerTapas;
					}
					break;
				case Mission.Mission6:

					// Mission6 counts owned appliances against a target replaced by the appliance
					// count, and raises the onboarding flag on unlock.
					int count = 0;
					int applianceCountForMission6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][5].targetProgress = applianceCountForMission6;

					for (int i = 0; i < applianceCountForMission6; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= 1)
						{
							count++;
						}
					}
					if (count >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = count;
					}
					break;
				case Mission.Mission7:

					bool isDone40 = false;

					// Mission7 compares ingredient 1's level with slot 6's target, read once into
					// targetLevel.
					int patatasBravasLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
					int targetLevel = _newMissionLIst[CityID][6].targetProgress;

					if (patatasBravasLevel >= targetLevel)
					{
						isDone40 = true;
					}

					if (isDone40 == true && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < targetLevel && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = patatasBravasLevel;
					}

					break;
				case Mission.Mission8:

					if (Global.noOfLevelsClearedWithoutLosingCustomerTapas >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = Global.noOfLevelsClearedWithoutLosingCustomerTapas;
					}
					break;
				case Mission.Mission9:

					// Mission9 reads appliance 5 against slot 8's target.
					int pineappleFrescaDispenserLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;

					if (pineappleFrescaDispenserLevel >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = pineappleFrescaDispenserLevel;
					}
					break;
				case Mission.Mission10:

					// Mission10 is driven by the Global flag isCollectTipFromEveryCustomerInTapas.
					if (Global.isCollectTipFromEveryCustomerInTapas == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = 0;
					}
					break;
				case Mission.Mission11:

					// Mission11 reads appliance 8, so this city needs at least nine appliances.
					int tamarindFrescaDispenserLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[8].upgradeLevel;

					if (tamarindFrescaDispenserLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = tamarindFrescaDispenserLevel;
					}
					break;
				case Mission.Mission14:

					bool isDone41 = false;
					// Mission14 unlocks when ingredient 2 reaches its maximum. The progress guard
					// uses that maximum rather than the stored target.
					int marinatedOliveLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
					int marinatedOliveMaxLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].maxUpgradeLevel;

					if (marinatedOliveLevel >= marinatedOliveMaxLevel)
					{
						isDone41 = true;
					}
					if (isDone41 == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < marinatedOliveMaxLevel && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = marinatedOliveLevel;
					}
					break;
				case Mission.Mission15:

					// Mission15 compares ingredient 3's level with slot 14's target.
					int lemonSliceLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel;

					if (lemonSliceLevel >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].currentProgress < _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = lemonSliceLevel;
					}
					break;
				case Mission.Mission16:

					// Mission16 compares ingredient 6's level with slot 15's target.
					int chilliAioliLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel;

					if (chilliAioliLevel >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = chilliAioliLevel;
					}
					break;
				case Mission.Mission17:

					// Mission17 checks the first slot-16-target levels of this city's block in
					// starsAchievedPerLevel for three or more stars.
					int threeStarLevelCount = 0;
					int firstLevelIndex = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int levelsToCheck = _newMissionLIst[CityID][16].targetProgress;
					int endLevelIndex = firstLevelIndex + levelsToCheck;

					for (int i = firstLevelIndex; i < endLevelIndex; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							threeStarLevelCount++;
						}
					}
					if (threeStarLevelCount >= levelsToCheck && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && threeStarLevelCount < levelsToCheck)
					{
						_newMissionLIst[CityID][16].currentProgress = threeStarLevelCount;
					}
					break;
				case Mission.Mission18:
					// Mission18 needs every interior maxed, compared against the interior count.
					int maxedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								maxedInteriorCount++;
							}
						}
					}
					int interiorCount = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (maxedInteriorCount >= interiorCount && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < interiorCount && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = maxedInteriorCount;
					}
					break;
				case Mission.Mission19:

					// Mission19 counts maxed appliances against slot 18's stored target. Its
					// progress guard uses the appliance count.
					int maxedApplianceCount = 0;
					int applianceCountForMission19 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					for (int i = 0; i < applianceCountForMission19; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedApplianceCount++;

						}
					}
					if (maxedApplianceCount >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= applianceCountForMission19)
					{
						_newMissionLIst[CityID][18].currentProgress = maxedApplianceCount;
					}
					break;
				case Mission.Mission20:
					// Mission20 reuses the Mission17 star-check variables with slot 19's target.
					threeStarLevelCount = 0;
					firstLevelIndex = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					levelsToCheck = _newMissionLIst[CityID][19].targetProgress;
					endLevelIndex = firstLevelIndex + levelsToCheck;

					for (int i = firstLevelIndex; i < endLevelIndex; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{

							threeStarLevelCount++;
						}
					}
					if (threeStarLevelCount >= levelsToCheck && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].isUnlocked == false && threeStarLevelCount < levelsToCheck)
					{
						_newMissionLIst[CityID][19].currentProgress = threeStarLevelCount;
					}
					break;
			}


			// City 13 saves after every value.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 14)
		{
			// City 14 repeats several city 2 rules with its own Global counters and flags.
			switch (eMission)
			{
				case Mission.Mission1:

					// Mission1 is driven by the Global flag
					// isCollectTipFromEveryCustomerInSpaceStreet.
					if (Global.isCollectTipFromEveryCustomerInSpaceStreet == true && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = 0;
					}

					break;
				case Mission.Mission2:
					// Mission2 compares appliance 2's level with the target and records no
					// progress.
					ApplianceUpgrade targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}

					break;
				case Mission.Mission3:
					// Mission3 checks appliance 1 the same way.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}

					break;
				case Mission.Mission4:

					// Mission4 compares appliance 0's level with the target, holding progress at 0
					// while locked.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].currentProgress < _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						_newMissionLIst[CityID][3].isUnlocked = false;
						_newMissionLIst[CityID][3].currentProgress = 0;
					}

					break;
				case Mission.Mission6:

					// Mission6 checks appliance 5 with no progress update.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}

					break;
				case Mission.Mission7:

					// Mission7 is driven by the Global flag
					// isDontLeaveAnyDishOrIngredienBehindAtEndOfLevelInSpaceStreet.
					if (Global.isDontLeaveAnyDishOrIngredienBehindAtEndOfLevelInSpaceStreet == true && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = 0;
					}
					break;
				case Mission.Mission9:

					bool isDone42 = false;

					// Mission9 needs both ingredients 1 and 2 owned. If exactly one is owned,
					// progress is set to 1 directly; if neither is, progress is left as it was.
					if ((UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= 1 && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= 1))
					{
						isDone42 = true;
					}
					else if ((UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= 1 || UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= 1))
					{
						_newMissionLIst[CityID][8].currentProgress = 1;
					}
					if (isDone42 == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
					}
					break;
				case Mission.Mission10:

					// Mission10 is driven by the Global flag
					// isCollectMoneyOf4PeopleFromLeftToRightSpaceStreet.
					if (Global.isCollectMoneyOf4PeopleFromLeftToRightSpaceStreet == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = 0;
					}
					break;
				case Mission.Mission11:
					// Mission11 compares product 0's level with slot 10's target.
					int targetItemLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;

					if (targetItemLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = targetItemLevel;
					}

					break;
				case Mission.Mission13:

					// Mission13 reads the same isFillTheTabletopWithDifferentDishes flag as city
					// 2's Mission13.
					if (Global.isFillTheTabletopWithDifferentDishes == true && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = 0;
					}
					break;
				case Mission.Mission14:
					// Mission14 reuses targetItemLevel for appliance 3's level.
					targetItemLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;

					if (targetItemLevel >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = targetItemLevel;
					}
					break;
				case Mission.Mission16:

					// Mission16 compares NoOfCustomerServedInSpaceStreet with slot 15's target.
					if (Global.NoOfCustomerServedInSpaceStreet >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = Global.NoOfCustomerServedInSpaceStreet;
					}
					break;
				case Mission.Mission17:

					// Mission17 counts every owned ingredient and product of city index 14 with no
					// early stop.
					bool isDone43 = false;

					int ownedIngredientAndProductCount = 0;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[14].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[14].ingredientUpgrade[i].upgradeLevel > 0)
						{
							ownedIngredientAndProductCount++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[14].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[14].productUpgrade[i].upgradeLevel > 0)
						{
							ownedIngredientAndProductCount++;
						}
					}


					if (ownedIngredientAndProductCount >= _newMissionLIst[CityID][16].targetProgress)
					{
						isDone43 = true;
					}
					if (isDone43 == true && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = ownedIngredientAndProductCount;
					}
					break;
				case Mission.Mission18:

					// Mission18 compares NoOfTessaractChurrosServed with slot 17's target.
					if (Global.NoOfTessaractChurrosServed >= _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = Global.NoOfTessaractChurrosServed;
					}

					break;
				case Mission.Mission19:

					// Mission19 reads the same MakeEverySingleDish value as city 2, against this
					// city's slot 18 target.
					if (Global.MakeEverySingleDish >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].currentProgress < _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						_newMissionLIst[CityID][18].isUnlocked = false;
						_newMissionLIst[CityID][18].currentProgress = Global.MakeEverySingleDish;
					}
					break;
				case Mission.Mission20:
					// Mission20 counts positive tip entries of owned interiors for city index 14.
					// As in city 2, the break leaves only the inner loop.
					int tipValueCount = 0;


					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade.Length; i++)
					{
						for (int j = 0; j < UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].tipValue.Length; j++)
						{
							if (UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].tipValue[j] > 0 && UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].upgradeLevel > 0)
							{

								tipValueCount++;

								if (tipValueCount >= _newMissionLIst[CityID][19].targetProgress)
								{
									break;
								}
							}
						}
					}

					if (tipValueCount >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = tipValueCount;
					}

					break;
				case Mission.Mission21:

					// Mission21 reads appliance 7, so at least eight appliances must exist.
					if (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel >= _newMissionLIst[CityID][20].targetProgress && _newMissionLIst[CityID][20].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission21);
					}
					if (_newMissionLIst[CityID][20].currentProgress < _newMissionLIst[CityID][20].targetProgress && _newMissionLIst[CityID][20].isUnlocked == false)
					{
						_newMissionLIst[CityID][20].isUnlocked = false;
						_newMissionLIst[CityID][20].currentProgress = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel;
					}
					break;
				case Mission.Mission22:

					// Mission22 compares NoOfSpaceKababServed with slot 21's target.
					if (Global.NoOfSpaceKababServed >= _newMissionLIst[CityID][21].targetProgress && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission22);
					}
					if (_newMissionLIst[CityID][21].currentProgress < _newMissionLIst[CityID][21].targetProgress && _newMissionLIst[CityID][21].isUnlocked == false)
					{
						_newMissionLIst[CityID][21].isUnlocked = false;
						_newMissionLIst[CityID][21].currentProgress = Global.NoOfSpaceKababServed;
					}
					break;
				case Mission.Mission23:

					// Mission23 needs every interior owned, with the count compared to the array
					// length for equality.
					bool isDone44 = false;
					int ownedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].upgradeLevel > 0)
						{
							ownedInteriorCount++;
						}
					}
					if (ownedInteriorCount == UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade.Length)
					{
						isDone44 = true;
					}
					if (isDone44 == true && _newMissionLIst[CityID][22].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission23);
					}
					if (_newMissionLIst[CityID][22].currentProgress < _newMissionLIst[CityID][22].targetProgress && _newMissionLIst[CityID][22].isUnlocked == false)
					{
						_newMissionLIst[CityID][22].isUnlocked = false;
						_newMissionLIst[CityID][22].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission24:

					// Mission24 compares NoOfMainDishesServedInSpaceStreet with slot 23's target.
					if (Global.NoOfMainDishesServedInSpaceStreet >= _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission24);
					}
					if (_newMissionLIst[CityID][23].currentProgress < _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						_newMissionLIst[CityID][23].isUnlocked = false;
						_newMissionLIst[CityID][23].currentProgress = Global.NoOfMainDishesServedInSpaceStreet;
					}
					break;
			}


			// City 14 saves after every value.
			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 15)
		{
			// City 15 uses the same patterns, including three-star checks and all-appliance
			// counts.
			switch (eMission)
			{

				case Mission.Mission1:
					// Mission1 and Mission3 both read appliance 0. Mission1 writes no progress,
					// while Mission3 mirrors the level.
					ApplianceUpgrade targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];


					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}

					break;
				case Mission.Mission2:

					// Mission2 is driven by the Global flag
					// isCollectTipFromEveryCustomerInRamenStreet.
					if (Global.isCollectTipFromEveryCustomerInRamenStreet == true && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					if (_newMissionLIst[CityID][1].currentProgress < _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						_newMissionLIst[CityID][1].isUnlocked = false;
						_newMissionLIst[CityID][1].currentProgress = 0;
					}
					break;
				case Mission.Mission3:

					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];


					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].isUnlocked == false && _newMissionLIst[CityID][2].currentProgress <= _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = targetApplianceUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission4:
					// Mission4 and Mission6 both read appliance 4. Only Mission6 writes progress.
					targetApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];


					if (targetApplianceUpgrade.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					break;
				case Mission.Mission5:
					// Mission5 compares NoOfKobuchaTeaServed with slot 4's target.
					if (Global.NoOfKobuchaTeaServed >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && Global.NoOfKobuchaTeaServed < _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = Global.NoOfKobuchaTeaServed;
					}
					break;
				case Mission.Mission6:

					int kombuchaTeaDispenserLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;

					if (kombuchaTeaDispenserLevel >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = kombuchaTeaDispenserLevel;
					}
					break;
				case Mission.Mission7:
					// Mission7 compares appliance 2's level with slot 6's target.
					int brothPotLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;

					if (brothPotLevel >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = brothPotLevel;
					}
					break;

				case Mission.Mission8:

					// Mission8 compares NoOfRamenServed with slot 7's target.
					if (Global.NoOfRamenServed >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && Global.NoOfRamenServed < _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = Global.NoOfRamenServed;
					}
					break;
				case Mission.Mission9:

					// Mission9 reads interior 2's level against slot 8's target.
					InteriorUpgrade taikoDrumUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2];

					if (taikoDrumUpgrade.upgradeLevel >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].isUnlocked == false && _newMissionLIst[CityID][8].currentProgress <= _newMissionLIst[CityID][8].targetProgress)
					{
						_newMissionLIst[CityID][8].currentProgress = taikoDrumUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission10:
					bool isDone45 = false;
					// Mission10 compares ingredient 3's level with slot 9's target.
					int boiledEggLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel;
					int targetLevel = _newMissionLIst[CityID][9].targetProgress;

					if (boiledEggLevel >= targetLevel)
					{
						isDone45 = true;
					}

					if (isDone45 == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < targetLevel && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = boiledEggLevel;
					}
					break;
				case Mission.Mission12:

					// Mission12 reads appliance 5 against slot 11's target.
					ApplianceUpgrade gyozaOvenUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];

					if (gyozaOvenUpgrade.upgradeLevel >= _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].isUnlocked == false && _newMissionLIst[CityID][11].currentProgress <= _newMissionLIst[CityID][11].targetProgress)
					{
						_newMissionLIst[CityID][11].currentProgress = gyozaOvenUpgrade.upgradeLevel;
					}
					break;
				case Mission.Mission14:
					// Mission14 compares
					// noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet with slot
					// 13's target.
					if (Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = Global.noOfLevelsClearedWithoutLosingCustomerConsecutivelyRamenStreet;
					}

					break;
				case Mission.Mission15:

					// Mission15 counts owned appliances against a target replaced by the appliance
					// count, and raises the onboarding flag on unlock.
					int ownedApplianceCount = 0;
					int applianceCountForMission15 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][14].targetProgress = applianceCountForMission15;

					for (int i = 0; i < applianceCountForMission15; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (applianceUpgrade.upgradeLevel >= 1)
						{
							ownedApplianceCount++;
						}
					}
					if (ownedApplianceCount >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = ownedApplianceCount;
					}
					break;
				case Mission.Mission16:

					// Mission16 counts interiors with level 1 or more against slot 15's target.
					int ownedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0 && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= 1)
						{
							ownedInteriorCount++;
						}
					}
					if (ownedInteriorCount >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = ownedInteriorCount;
					}
					break;
				case Mission.Mission17:

					// Mission17 checks the first slot-16-target levels of this city's block for
					// three stars. With cityID 15, 20 levels per city and a target of 5, levels
					// 300 to 304 are read.
					int threeStarLevelCountForMission17 = 0;
					int firstLevelIndexForMission17 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int levelsToCheckForMission17 = _newMissionLIst[CityID][16].targetProgress;
					int endLevelIndexForMission17 = firstLevelIndexForMission17 + levelsToCheckForMission17;

					for (int i = firstLevelIndexForMission17; i < endLevelIndexForMission17; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							threeStarLevelCountForMission17++;
						}
					}
					if (threeStarLevelCountForMission17 >= levelsToCheckForMission17 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && threeStarLevelCountForMission17 < levelsToCheckForMission17)
					{
						_newMissionLIst[CityID][16].currentProgress = threeStarLevelCountForMission17;
					}

					break;
				case Mission.Mission18:

					// Mission18 needs every interior maxed, compared against the interior count.
					int maxedInteriorCount = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade interiorUpgrade = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (interiorUpgrade.upgradeLevel >= interiorUpgrade.maxUpgradeLevel)
							{
								maxedInteriorCount++;
							}
						}
					}
					int interiorCount = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;

					if (maxedInteriorCount >= interiorCount && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < interiorCount && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = maxedInteriorCount;
					}
					break;
				case Mission.Mission19:

					// Mission19 replaces the target with the appliance count and needs every
					// appliance maxed.
					int maxedApplianceCount = 0;
					int applianceCountForMission19 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][18].targetProgress = applianceCountForMission19;

					for (int i = 0; i < applianceCountForMission19; i++)
					{
						ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (applianceUpgrade.upgradeLevel >= applianceUpgrade.maxUpgradeLevel)
						{
							maxedApplianceCount++;

						}
					}
					if (maxedApplianceCount >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= _newMissionLIst[CityID][18].targetProgress)
					{
						_newMissionLIst[CityID][18].currentProgress = maxedApplianceCount;
					}
					break;
				case Mission.Mission20:
					// Mission20 applies the three-star check with slot 19's target.
					int threeStarLevelCountForMission20 = 0;
					int firstLevelIndexForMission20 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int levelsToCheckForMission20 = _newMissionLIst[CityID][19].targetProgress;
					int endLevelIndexForMission20 = firstLevelIndexForMission20 + levelsToCheckForMission20;

					for (int i = firstLevelIndexForMission20; i < endLevelIndexForMission20; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{

							threeStarLevelCountForMission20++;
						}
					}
					if (threeStarLevelCountForMission20 >= levelsToCheckForMission20 && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].isUnlocked == false && threeStarLevelCountForMission20 < levelsToCheckForMission20)
					{
						_newMissionLIst[CityID][19].currentProgress = threeStarLevelCountForMission20;
					}

					break;


			}
			// City 15 saves after every value, including the unlisted Mission11, Mission13 and
			// Missions 21 to 24.
			SaveMissions(CityID, (int)eMission);
		}

	}
}
