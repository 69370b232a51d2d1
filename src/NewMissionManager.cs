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
			// The switch only covers this city's own missions. Each case compares a live value
			// with the mission's target, calls the unlock method once, and otherwise copies the
			// live value into currentProgress for display.
			switch (eMission)
			{
				case Mission.Mission1:

					// The unlock test comes before the progress update. The update re-reads
					// isUnlocked, so any change the unlock call makes to it is seen there within
					// this same pass.
					if (Global.totalNoOfRedPastaServed >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission1, true);
					}
					// currentProgress is only refreshed while it is at or below the target, so it
					// follows the served count up to and including the target value.
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = (int) Global.totalNoOfRedPastaServed;
					}

					break;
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

					// This is a one-off flag, not a count. Progress stays 0 until the flag unlocks
					// the mission.
					if (Global.isEarnedFromStoreFreeSection == true && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission3, true);
					}
					if (_newMissionLIst[CityID][2].isUnlocked == false && _newMissionLIst[CityID][2].currentProgress <= _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = 0;
					}
					break;
				case Mission.Mission4:

					// The target is taken from this appliance's maxUpgradeLevel on every check.
					// This means the mission completes only at full upgrade, whatever target the
					// mission list held before.
					ApplianceUpgrade ss = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
					_newMissionLIst[CityID][3].targetProgress = ss.maxUpgradeLevel;

					if (ss.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission4, true);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = ss.upgradeLevel;
					}
					break;
				case Mission.Mission5:

					ss = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
					_newMissionLIst[CityID][4].targetProgress = ss.maxUpgradeLevel;

					if (ss.upgradeLevel >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission5, true);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = ss.upgradeLevel;
					}
					break;
				case Mission.Mission6:

					// This reads the same appliance as Mission4 but keeps the target stored in the
					// mission list, so it can complete before full upgrade.
					ApplianceUpgrade dd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];

					if (dd.upgradeLevel >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission6, true);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = dd.upgradeLevel;
					}
					break;
				case Mission.Mission7:

					ApplianceUpgrade ss1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];

					if (ss1.upgradeLevel >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission7, true);
					}
					if (_newMissionLIst[CityID][6].isUnlocked == false && _newMissionLIst[CityID][6].currentProgress <= _newMissionLIst[CityID][6].targetProgress)
					{
						_newMissionLIst[CityID][6].currentProgress = ss1.upgradeLevel;
					}

					break;
				case Mission.Mission8:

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

					ProductUpgrade ss2 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];

					if (ss2.upgradeLevel >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission9, true);
					}
					if (_newMissionLIst[CityID][8].isUnlocked == false && _newMissionLIst[CityID][8].currentProgress <= _newMissionLIst[CityID][8].targetProgress)
					{
						_newMissionLIst[CityID][8].currentProgress = ss2.upgradeLevel;
					}
					break;
				case Mission.Mission10:

					ApplianceUpgrade dd1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
					_newMissionLIst[CityID][9].targetProgress = dd1.maxUpgradeLevel;

					if (dd1.upgradeLevel >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission10, true);
					}
					if (_newMissionLIst[CityID][9].isUnlocked == false && _newMissionLIst[CityID][9].currentProgress <= _newMissionLIst[CityID][9].targetProgress)
					{
						_newMissionLIst[CityID][9].currentProgress = dd1.upgradeLevel;
					}
					break;
				case Mission.Mission11:

					ProductUpgrade ss3 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1];

					_newMissionLIst[CityID][10].targetProgress = ss3.maxUpgradeLevel;

					if (ss3.upgradeLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission11, true);
					}
					if (_newMissionLIst[CityID][10].isUnlocked == false && _newMissionLIst[CityID][10].currentProgress <= _newMissionLIst[CityID][10].targetProgress)
					{
						_newMissionLIst[CityID][10].currentProgress = ss3.upgradeLevel;
					}
					break;
				case Mission.Mission12:
					break;
				case Mission.Mission13:
					break;
				case Mission.Mission14:

					// Either of two appliances can complete this mission. If both are below
					// target, the second write wins, so the displayed progress is always appliance
					// 4's level.
					ApplianceUpgrade xx = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					if (xx.upgradeLevel >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission14, true);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && _newMissionLIst[CityID][13].currentProgress <= _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].currentProgress = xx.upgradeLevel;
					}

					// This second check runs even when the first one unlocked the mission. The
					// isUnlocked guard is what stops a second unlock call.
					ApplianceUpgrade ffc = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (ffc.upgradeLevel >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission14, true);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && _newMissionLIst[CityID][13].currentProgress <= _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].currentProgress = ffc.upgradeLevel;
					}
					break;
				case Mission.Mission15:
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

					// Counts appliances that have at least one level. The target is reset to the
					// appliance count, so every appliance must be bought. With 6 appliances and 5
					// owned, progress shows 5 of 6.
					int ll = 0;
					// An empty appliance array sets both target and count to 0. The mission would
					// then unlock as soon as it is checked.
					int count31 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][15].targetProgress = count31;
					for (int i = 0; i < count31; i++)
					{
						ApplianceUpgrade ggc = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (ggc.upgradeLevel >= 1)
						{
							ll++;
						}
					}
					if (ll >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission16, true);
					}
					if (_newMissionLIst[CityID][15].isUnlocked == false && _newMissionLIst[CityID][15].currentProgress <= _newMissionLIst[CityID][15].targetProgress)
					{
						_newMissionLIst[CityID][15].currentProgress = ll;
					}
					break;
				case Mission.Mission17:

					// Combined level of appliances 0 and 4. For example, levels 3 and 2 give 5
					// toward the target.
					int ll2 = 0;
					ApplianceUpgrade ffcd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];

					ll2 = ffcd.upgradeLevel;
					ffcd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					ll2 += ffcd.upgradeLevel;

					if (ll2 >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission17, true);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && _newMissionLIst[CityID][16].currentProgress <= _newMissionLIst[CityID][16].targetProgress)
					{
						_newMissionLIst[CityID][16].currentProgress = ll2;
					}


					break;

				case Mission.Mission18:

					// This is a flag-driven mission, so progress stays 0 until it unlocks.
					if (Global.isPastasInAllPlates == true && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity1Mission(CityID, Mission.Mission18, true);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false && _newMissionLIst[CityID][17].currentProgress <= _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].currentProgress = 0;
					}
					break;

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

			// Saving runs for every mission value, including the empty cases, so even a check that
			// changed nothing is written back for this city and mission index.
			SaveMissions(CityID, (int)eMission);
		}
		//for city 2 
		else if (CityID == 1)
		{
			switch (eMission)
			{
				case Mission.Mission1:

					// Any level above 0 unlocks this mission, and the stored target is not
					// consulted.
					int dd2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
					if (dd2 > 0 && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = 0;
					}

					break;
				case Mission.Mission2:

					int ff1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					if (ff1 > 0 && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					if (_newMissionLIst[CityID][1].isUnlocked == false && _newMissionLIst[CityID][1].currentProgress <= _newMissionLIst[CityID][1].targetProgress)
					{
						_newMissionLIst[CityID][1].currentProgress = ff1;
					}



					break;
				case Mission.Mission3:



					break;
				case Mission.Mission4:

					// Starts as true and turns false at the first appliance still at level 0. An
					// empty array therefore counts as done.
					bool isDone = true;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						int ssc = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i].upgradeLevel;
						if (ssc == 0)
						{
							isDone = false;
							break;
						}
					}
					if (isDone == true && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = 0;
					}
					break;
				case Mission.Mission5:

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel > 0 && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = 0;
					}

					break;
				case Mission.Mission6:



					break;
				case Mission.Mission7:

					if (Global.TotalNoOfPeachIcedTeaServed >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					// From here on most cases refresh progress only while it is strictly below the
					// target. Once a stored value equals the target, it stops following the live
					// count.
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						// Writing false here has no effect, because the guard already requires
						// isUnlocked to be false. The state is left the same.
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = (int) Global.TotalNoOfPeachIcedTeaServed;
					}

					break;
				case Mission.Mission8:
					// Sums ingredient levels and then product levels for city 1, stopping as soon
					// as the running total reaches the target. With a target of 5 and levels 3, 4,
					// the sum stops at 7.
					int ll3 = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel > 0)
						{
							ll3 += UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel;
							if (ll3 >= _newMissionLIst[CityID][7].targetProgress)
							{
								break;
							}
						}
					}
					// The running total carries over from the ingredient loop. This loop's break
					// leaves only this loop, so a total already at target can still grow by one
					// more product.
					for (int i = 0; i < UpgradeManager.productUpgradePerCity[1].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel > 0)
						{
							ll3 += UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel;
							if (ll3 >= _newMissionLIst[CityID][7].targetProgress)
							{
								break;
							}
						}
					}


					if (ll3 >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = ll3;
					}

					break;
				case Mission.Mission9:
					break;
				case Mission.Mission10:

					int ggf = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel > 0)
						{
							ggf += UpgradeManager.ingredientUpgardePerCity[1].ingredientUpgrade[i].upgradeLevel;
							if (ggf >= _newMissionLIst[CityID][9].targetProgress)
							{
								break;
							}
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[1].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel > 0)
						{
							ggf += UpgradeManager.productUpgradePerCity[1].productUpgrade[i].upgradeLevel;
							if (ggf >= _newMissionLIst[CityID][9].targetProgress)
							{
								break;
							}
						}
					}


					if (ggf >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					// Here the progress gate uses the fresh sum, not the stored progress, so the
					// display keeps tracking the sum until the mission unlocks.
					if (ggf < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = ggf;
					}

					break;
				case Mission.Mission11:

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

					// Both interior items 5 and 6 must be owned. The stored target plays no part
					// in the unlock.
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

					ApplianceUpgrade qwq = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					// Unlocks at this appliance's own maximum level, while progress is still shown
					// against the stored target.
					if (qwq.upgradeLevel >= qwq.maxUpgradeLevel && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = qwq.upgradeLevel;
					}


					break;
				case Mission.Mission14:
					if (Global.isdifferentPizzaOnTableTop == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					// This mission has no partial state, so progress is forced to 0 on every check
					// until it unlocks.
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
					// A level with no truffle orders would pass a plain served-versus-ordered test
					// as 0 >= 0. The non-zero check rules that out.
					if (Global.noOfChocolateTruffleOrderedInALevel != 0 && Global.noOfChocolateTruffleServedInALevel >= Global.noOfChocolateTruffleOrderedInALevel && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = 0;
					}

					break;
				case Mission.Mission19:


					break;
				case Mission.Mission20:
					// Mission 20 for this city is handled entirely inside ChecktipAmountLevel. The
					// save below still runs after it.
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

			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 2)
		{
			switch (eMission)
			{
				case Mission.Mission1:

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

					// Both ingredients 0 and 1 must reach the target on their own. Progress is not
					// counted up and stays 0 until the unlock.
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
					// Counts how many ingredients and products for city 2 have at least one level.
					// Each one adds 1 whatever its level.
					bool dd3 = false;

					int qzq = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[2].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[2].ingredientUpgrade[i].upgradeLevel > 0)
						{
							qzq++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[2].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[2].productUpgrade[i].upgradeLevel > 0)
						{
							qzq++;
						}
					}

					if (qzq >= _newMissionLIst[CityID][16].targetProgress)
					{
						dd3 = true;
					}

					if (dd3 == true && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = qzq;
					}
					break;
				case Mission.Mission18:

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


					int vv = 0;

					// Counts one for every positive tip value of each owned interior item, so a
					// single item can add several. The break leaves only the inner loop, and the
					// outer loop goes on to the next item, so the count can pass the target.
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade.Length; i++)
					{
						for (int j = 0; j < UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].tipValue.Length; j++)
						{
							if (UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].tipValue[j] > 0 && UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].upgradeLevel > 0)
							{
								vv++;

								if (vv >= _newMissionLIst[CityID][19].targetProgress)
								{
									break;
								}
							}
						}
					}

					if (vv >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = vv;
					}

					break;
				case Mission.Mission21:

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

					int zz = 0;
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade[i].upgradeLevel > 0)
						{
							zz++;
						}
					}

					// All interior items must be owned. An empty array gives 0 == 0, which counts
					// as done.
					if (zz == UpgradeManager.exteriorUpgradePerCity[2].interiorUpgrade.Length)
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
						_newMissionLIst[CityID][22].currentProgress = zz;
					}
					break;
				case Mission.Mission24:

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


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 3)
		{
			switch (eMission)
			{
				case Mission.Mission1:

					int zz2 = 0;
					// Counts appliances with at least one level, and sets a global flag once every
					// appliance qualifies.
					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade.Length; i++)
					{
						if (UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade[i].upgradeLevel > 0)
						{
							zz2++;
						}
					}
					if (zz2 >= UpgradeManager.applianceUpgradePerCity[3].applianceUpgrade.Length)
					{
						// The flag is only ever set to true here, so once it is set, later checks
						// keep unlocking even if the count were lower.
						Global.isEveryBakeryAppUpgrdToLv1 = true;
					}


					if (Global.isEveryBakeryAppUpgrdToLv1 == true && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = zz2;
					}
					break;
				case Mission.Mission3:
					// The threshold is a fixed level 2 rather than the stored target. Progress
					// still shows the raw level against the target.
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

					// One point each for ingredients 0 and 1 having any level, so the value ranges
					// from 0 to 2.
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
					if (_newMissionLIst[CityID][13].isUnlocked == false && count < _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = count;
					}
					break;
				case Mission.Mission15:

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

					// This reuses count from Mission14's scope as a total of all ingredient and
					// product levels. Every level counts, not just ownership.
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

					int zzd = 0;
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[3].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[3].interiorUpgrade[i].upgradeLevel >= 1)
						{
							zzd++;
						}
					}

					if (_newMissionLIst[CityID][17].isUnlocked == false && zzd >= _newMissionLIst[CityID][17].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].isUnlocked == false && zzd < _newMissionLIst[CityID][17].targetProgress)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = zzd;
					}
					break;
				case Mission.Mission19:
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

			SaveMissions(CityID, (int)eMission);

		}
		else if (CityID == 4)
		{
			switch (eMission)
			{
				case Mission.Mission1:

					// For cities 1 to 15 the unlock goes through UnlockCity2Mission.
					// UnlockCity1Mission is used only for city 0.
					ApplianceUpgrade ssw = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];



					if (ssw.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = ssw.upgradeLevel;
					}
					break;
				case Mission.Mission2:



					break;
				case Mission.Mission3:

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

					ssw = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
					if (ssw.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = ssw.upgradeLevel;
					}
					break;
				case Mission.Mission5:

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

					bool isDone2 = true;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						int ssc = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i].upgradeLevel;
						if (ssc == 0)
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

					// Either interior item 2 or 3 at target level unlocks this mission.
					InteriorUpgrade ddg = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2];
					InteriorUpgrade ggdd = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[3];

					if (ddg.upgradeLevel >= _newMissionLIst[CityID][6].targetProgress || ggdd.upgradeLevel >= _newMissionLIst[CityID][6].targetProgress)
					{
						if (_newMissionLIst[CityID][6].isUnlocked == false)
						{
							UnlockCity2Mission(CityID, Mission.Mission7);
						}
					}
					if (_newMissionLIst[CityID][6].isUnlocked == false && _newMissionLIst[CityID][6].currentProgress <= _newMissionLIst[CityID][6].targetProgress)
					{
						// Progress shows item 2's level when it has one, falls back to item 3's
						// level, and shows 0 when neither is owned.
						if (ddg.upgradeLevel == 0 && ggdd.upgradeLevel == 0)
						{
							_newMissionLIst[CityID][6].currentProgress = ddg.upgradeLevel;
						}
						else if (ddg.upgradeLevel > 0)
						{
							_newMissionLIst[CityID][6].currentProgress = ddg.upgradeLevel;
						}
						else if (ggdd.upgradeLevel > 0)
						{
							_newMissionLIst[CityID][6].currentProgress = ggdd.upgradeLevel;
						}
					}

					break;
				case Mission.Mission8:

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

					// Ingredient index 6 must exist for this city, or the array access throws.
					IngredientUpgrade ccw = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6];
					if (ccw.upgradeLevel >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].isUnlocked == false && _newMissionLIst[CityID][8].currentProgress <= _newMissionLIst[CityID][8].targetProgress)
					{
						_newMissionLIst[CityID][8].currentProgress = ccw.upgradeLevel;
					}
					break;
				case Mission.Mission10:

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

					bool isDone3 = true;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						int ssc = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i].upgradeLevel;
						// Each appliance needs a level of at least 2. A level of 1 or 0 blocks the
						// unlock.
						if (ssc <= 1)
						{
							isDone3 = false;
							break;
						}
					}
					if (isDone3 == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && _newMissionLIst[CityID][13].currentProgress <= _newMissionLIst[CityID][13].targetProgress)
					{
						_newMissionLIst[CityID][13].currentProgress = 0;
					}
					break;
				case Mission.Mission15:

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

					InteriorUpgrade dgg = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[9];
					if (dgg.upgradeLevel >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && _newMissionLIst[CityID][16].currentProgress <= _newMissionLIst[CityID][16].targetProgress)
					{
						_newMissionLIst[CityID][16].currentProgress = dgg.upgradeLevel;
					}

					break;
				case Mission.Mission20:
					// Sums every interior level in city 4. For example, three items at levels 1, 2
					// and 2 give 5.
					int bnv = 0;
					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[4].interiorUpgrade.Length; i++)
					{
						bnv += UpgradeManager.exteriorUpgradePerCity[4].interiorUpgrade[i].upgradeLevel;
					}

					if (_newMissionLIst[CityID][19].isUnlocked == false && bnv >= _newMissionLIst[CityID][19].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].isUnlocked == false && bnv < _newMissionLIst[CityID][19].targetProgress)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = bnv;
					}

					break;
			}

			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 5)
		{
			switch (eMission)
			{
				case Mission.Mission1:

					ApplianceUpgrade zz3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];



					if (zz3.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission1);

					}
					if (_newMissionLIst[CityID][0].isUnlocked == false && _newMissionLIst[CityID][0].currentProgress <= _newMissionLIst[CityID][0].targetProgress)
					{
						_newMissionLIst[CityID][0].currentProgress = zz3.upgradeLevel;
					}
					break;
				case Mission.Mission2:

					break;
				case Mission.Mission3:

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

					// Sums ingredient levels, then product levels, for city 5. Each loop breaks
					// once the running total reaches the target, as in city 1's Mission8.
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
					InteriorUpgrade jsd = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[8];
					if (jsd.upgradeLevel >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = jsd.upgradeLevel;
					}
					break;
				case Mission.Mission7:

					// The product level is shifted up by one before the compare, so stored level 2
					// counts as 3. Progress shows the same shifted value.
					if (UpgradeManager.productUpgradePerCity[5].productUpgrade[2].upgradeLevel + 1 >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission7);

					}
					// Progress for this mission only moves once AsianPuddingUnlocked is 1. Until
					// then it keeps its saved value.
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false && Global.AsianPuddingUnlocked == 1)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = UpgradeManager.productUpgradePerCity[5].productUpgrade[2].upgradeLevel + 1;
					}
					break;
				case Mission.Mission8:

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

					// The threshold is a fixed 15 dishes, separate from the stored target.
					// Progress stays 0 until the unlock.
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

					// Owning either interior item 13 or item 2 is enough.
					InteriorUpgrade jgd1 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[13];
					InteriorUpgrade jgd2 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2];

					if (jgd1.upgradeLevel > 0 || jgd2.upgradeLevel > 0)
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

					// kk is the sum of current levels and ll4 the sum of maximum levels. The
					// mission completes if any one group is fully maxed: ingredients, then
					// appliances, then interiors. For example, levels 3+5 against maxima 3+5 gives
					// 8 == 8.
					int kk = 0;
					int ll4 = 0;
					bool isDone4 = false;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade.Length; i++)
					{
						kk += UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade[i].upgradeLevel;
						ll4 += UpgradeManager.ingredientUpgardePerCity[5].ingredientUpgrade[i].maxUpgradeLevel;
					}

					// Comparing sums only works because no level is above its maximum. One item
					// over its maximum could balance out another item below it.
					if (kk == ll4)
					{
						isDone4 = true;
					}
					else
					{
						kk = 0;
						ll4 = 0;

						for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[5].applianceUpgrade.Length; i++)
						{
							kk += UpgradeManager.applianceUpgradePerCity[5].applianceUpgrade[i].upgradeLevel;
							ll4 += UpgradeManager.applianceUpgradePerCity[5].applianceUpgrade[i].maxUpgradeLevel;
						}

						if (kk == ll4)
						{
							isDone4 = true;
						}

						else
						{
							kk = 0;
							ll4 = 0;

							for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade.Length; i++)
							{
								kk += UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade[i].upgradeLevel;
								ll4 += UpgradeManager.exteriorUpgradePerCity[5].interiorUpgrade[i].maxUpgradeLevel;
							}

							if (kk == ll4)
							{
								isDone4 = true;
							}
						}
					}

					if (isDone4 == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = 0;
					}
					break;
				case Mission.Mission15:

					// This mission has no progress update, so its stored progress is never touched
					// here.
					if (Global.IsAsianNinePanAreUsedOnce == true && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}

					break;
				case Mission.Mission16:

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


					// isDone5 is never set to true in this case, so only the count decides the
					// unlock.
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


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 6)
		{
			switch (eMission)
			{
				case Mission.Mission2:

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

					ApplianceUpgrade zzv = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					if (zzv.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = zzv.upgradeLevel;
					}
					break;
				case Mission.Mission5:

					int count = 0;
					int count1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					// The target is reset to the appliance count. Every appliance needs at least
					// level 1.
					_newMissionLIst[CityID][4].targetProgress = count1;

					for (int i = 0; i < count1; i++)
					{
						ApplianceUpgrade fff = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (fff.upgradeLevel >= 1)
						{
							count++;
						}
					}
					if (count >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
						// Completing this mission also raises a global flag for mission
						// onboarding. That flag is set only on the unlock path.
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = count;
					}
					break;
				case Mission.Mission6:

					int ccx = 0;
					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= 1)
						{
							ccx++;
						}

					}
					for (int i = 0; i < UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i].upgradeLevel >= 1)
						{
							ccx++;
						}
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && ccx >= _newMissionLIst[CityID][5].targetProgress)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && ccx < _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = ccx;
					}

					break;
				case Mission.Mission8:
					int fdv = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						// The two conditions are equivalent for integer levels, so the count is
						// simply of owned interior items.
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0 && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= 1)
						{
							fdv++;
						}
					}
					if (fdv >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = fdv;
					}
					break;
				case Mission.Mission9:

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

					InteriorUpgrade gffs = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11];
					if (gffs.upgradeLevel >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = gffs.upgradeLevel;
					}
					break;
				case Mission.Mission11:

					ApplianceUpgrade hfds = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (hfds.upgradeLevel >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].isUnlocked == false && _newMissionLIst[CityID][10].currentProgress <= _newMissionLIst[CityID][10].targetProgress)
					{
						_newMissionLIst[CityID][10].currentProgress = hfds.upgradeLevel;
					}
					break;
				case Mission.Mission13:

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

					int fd = 0;
					count1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][14].targetProgress = count1;

					for (int i = 0; i < count1; i++)
					{
						ApplianceUpgrade fffs = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						// Every appliance must reach level 2. The target becomes the appliance
						// count.
						if (fffs.upgradeLevel >= 2)
						{
							fd++;
						}
					}
					if (fd >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = fd;
					}
					break;
				case Mission.Mission16:

					int fdv2 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0 && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= 2)
						{
							fdv2++;
						}
					}
					if (fdv2 >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = fdv2;
					}
					break;
				case Mission.Mission19:

					int dfv = 0;
					count1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][18].targetProgress = count1;

					for (int i = 0; i < count1; i++)
					{
						ApplianceUpgrade dd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						// Counts appliances at or above their maximum level, against a target
						// reset to the appliance count.
						if (dd.upgradeLevel >= dd.maxUpgradeLevel)
						{
							dfv++;

						}
					}
					if (dfv >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= _newMissionLIst[CityID][18].targetProgress)
					{
						_newMissionLIst[CityID][18].currentProgress = dfv;
					}
					break;
				case Mission.Mission20:

					fdv2 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						// Only owned interior items that are also at their maximum level are
						// counted.
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade dd = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (dd.upgradeLevel >= dd.maxUpgradeLevel)
							{
								fdv2++;
							}

						}
					}
					if (fdv2 >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = fdv2;
					}
					break;
			}


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 7)
		{
			switch (eMission)
			{
				case Mission.Mission1:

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
					int ddd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
					if (ddd > 0 && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress <= _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = ddd;
					}
					break;
				case Mission.Mission5:
					int ddd2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;
					if (ddd2 > 0 && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					if (_newMissionLIst[CityID][4].isUnlocked == false && _newMissionLIst[CityID][4].currentProgress <= _newMissionLIst[CityID][4].targetProgress)
					{
						_newMissionLIst[CityID][4].currentProgress = ddd2;
					}
					break;
				case Mission.Mission6:
					int ddd3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					if (ddd3 > 0 && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = ddd3;
					}
					break;

				case Mission.Mission8:
					int ddd4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
					if (ddd4 > 0 && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && _newMissionLIst[CityID][7].currentProgress <= _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = ddd4;
					}
					break;
				case Mission.Mission12:

					// This needs exactly 5 seconds. Any other value, higher or lower, does not
					// unlock.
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
					int ddd5 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel;
					if (ddd5 > 0 && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].isUnlocked == false && _newMissionLIst[CityID][12].currentProgress <= _newMissionLIst[CityID][12].targetProgress)
					{
						_newMissionLIst[CityID][12].currentProgress = ddd5;
					}
					break;
				case Mission.Mission15:
					int ddd6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
					if (ddd6 > 0 && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = ddd6;
					}
					break;
				case Mission.Mission16:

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

					int count5 = 0;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[7].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[7].ingredientUpgrade[i].upgradeLevel > 0)
						{
							count5++;
							// Ownership is counted across ingredients and then products, and each
							// loop stops once the target is reached.
							if (count5 >= _newMissionLIst[CityID][16].targetProgress)
							{
								break;
							}
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[7].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[7].productUpgrade[i].upgradeLevel > 0)
						{
							count5++;
							if (count5 >= _newMissionLIst[CityID][16].targetProgress)
							{
								break;
							}
						}
					}
					if (count5 >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = count5;
					}

					break;
				case Mission.Mission18:
					int vv4 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[5].upgradeLevel;
					int vv3 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].upgradeLevel;
					int vv2 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[8].upgradeLevel;
					int vv1 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[0].upgradeLevel;

					// Owning any one of interior items 5, 10, 8 or 0 unlocks this mission.
					if (vv4 > 0 || vv3 > 0 || vv2 > 0 || vv1 > 0)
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
					bool isDone9 = false;
					int bbn = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[7].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[7].interiorUpgrade[i].upgradeLevel > 0)
						{
							bbn += UpgradeManager.exteriorUpgradePerCity[7].interiorUpgrade[i].upgradeLevel;
						}
					}

					if (bbn >= _newMissionLIst[CityID][21].targetProgress)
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
						_newMissionLIst[CityID][21].currentProgress = bbn;
					}

					break;
			}

			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 8)
		{
			switch (eMission)
			{
				case Mission.Mission1:

					bool isDone10 = false;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						// Matching is done by exact ingredient name, so renaming an ingredient
						// would stop it from counting. Any one of the three syrups at level 1 or
						// more is enough.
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

					// Besides the flag, this unlock needs the current level number to be exactly
					// 10.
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
					int hhk2 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade ggd1 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (ggd1.upgradeLevel >= 1)
							{
								hhk2++;
							}
						}
					}
					// Every interior item must have a level. An empty array counts as done.
					if (hhk2 == UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length)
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
						_newMissionLIst[CityID][3].currentProgress = hhk2;
					}
					break;
				case Mission.Mission5:

					bool isDone12 = false;

					// Unlocks when appliance 3 is at its maximum level. The progress below shows
					// the level plus one.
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
						_newMissionLIst[CityID][4].currentProgress = (UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel) + 1;
					}
					break;
				case Mission.Mission7:

					bool isDone13 = false;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						// Matching is by exact interior name. Any one of the four listed items
						// above level 1 is enough.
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
					int yy = 0;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						// Each listed syrup adds one when it is at its maximum level, and all
						// three are required. A duplicate name in the array would add 1 more.
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].maxUpgradeLevel && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Chocolate Syrup"))
						{
							yy++;
						}
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].maxUpgradeLevel && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Strawberry Syrup"))
						{
							yy++;
						}
						if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].maxUpgradeLevel && UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i].ingredientName.Equals("Blueberry Syrup"))
						{
							yy++;
						}
					}

					if (yy >= 3)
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
						_newMissionLIst[CityID][13].currentProgress = yy;
					}
					break;
				case Mission.Mission15:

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

					// Counts maxed appliances, and separately maxed ingredients and products. All
					// items in all three arrays must be maxed.
					bool isDone18 = true;
					int uuu = 0;
					int ll5 = 0;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						ApplianceUpgrade s = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (s.upgradeLevel >= s.maxUpgradeLevel)
						{
							uuu++;
						}
					}

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						IngredientUpgrade s1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
						if (s1.upgradeLevel >= s1.maxUpgradeLevel)
						{
							ll5++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length; i++)
					{
						ProductUpgrade s2 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i];
						if (s2.upgradeLevel >= s2.maxUpgradeLevel)
						{
							ll5++;
						}
					}

					// Equality with the combined length means no item is below its maximum. Empty
					// arrays give 0 == 0.
					if ((uuu + ll5) == UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length)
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
						_newMissionLIst[CityID][17].currentProgress = (uuu + ll5);
					}
					break;
				case Mission.Mission19:

					int uii = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade ss4 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (ss4.upgradeLevel >= ss4.maxUpgradeLevel)
							{
								uii++;
							}
						}
					}
					if (uii >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].currentProgress < _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						_newMissionLIst[CityID][18].isUnlocked = false;
						_newMissionLIst[CityID][18].currentProgress = uii;
					}
					break;
			}

			SaveMissions(CityID, (int)eMission);

		}
		else if (CityID == 9)
		{
			switch (eMission)
			{
				case Mission.Mission1:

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
					if (Global.NoOfCandyFlossIceCreamServed < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = Global.NoOfCandyFlossIceCreamServed;
					}
					break;
				case Mission.Mission9:

					bool isDone21 = false;
					int hh3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					int hh4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].maxUpgradeLevel;

					if (hh3 >= hh4)
					{
						isDone21 = true;
					}

					// The target is reset to appliance 0's maximum level before it is used. The
					// progress gate uses that same value.
					_newMissionLIst[CityID][8].targetProgress = hh4;
					if (isDone21 == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < hh4 && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = hh3;
					}
					break;
				case Mission.Mission10:

					bool isDone22 = false;
					int hh5 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
					int hh6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].maxUpgradeLevel;

					if (hh5 >= hh6)
					{
						isDone22 = true;
					}

					_newMissionLIst[CityID][9].targetProgress = hh6;
					if (isDone22 == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < hh6 && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = hh5;
					}
					break;
				case Mission.Mission11:

					bool isDone23 = false;
					int hh1 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade ii = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (ii.upgradeLevel >= 1)
							{
								hh1++;
							}
						}
					}
					if (hh1 == UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length)
					{
						isDone23 = true;
					}

					// The target is reset to the number of interior items, and all of them must be
					// owned.
					_newMissionLIst[CityID][10].targetProgress = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (isDone23 == true && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = hh1;
					}
					break;
				case Mission.Mission12:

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

					int hh2 = 0;

					// Combined levels of ingredients 1, 3, 5 and 7. Those indices must exist for
					// this city.
					hh2 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel;

					if (hh2 >= _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = hh2;
					}
					break;
				case Mission.Mission14:

					int gg1 = 0;

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel >= 1)
					{
						gg1++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel >= 1)
					{
						gg1++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel >= 1)
					{
						gg1++;
					}


					if (gg1 >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = gg1;
					}
					break;
				case Mission.Mission15:

					int ff2 = 0;

					// Counts how many of interior items 0, 3, 5, 10 and 11 are at their maximum
					// level, from 0 to 5.
					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[0].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[0].maxUpgradeLevel)
					{
						ff2++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[3].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[3].maxUpgradeLevel)
					{
						ff2++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[5].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[5].maxUpgradeLevel)
					{
						ff2++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].maxUpgradeLevel)
					{
						ff2++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].maxUpgradeLevel)
					{
						ff2++;
					}



					if (ff2 >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].currentProgress < _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = ff2;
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
					int ght = 0;

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].maxUpgradeLevel)
					{
						ght++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].maxUpgradeLevel)
					{
						ght++;
					}

					if (UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].maxUpgradeLevel)
					{
						ght++;
					}

					if (ght >= _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < _newMissionLIst[CityID][17].targetProgress && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = ght;
					}
					break;
				case Mission.Mission19:

					bool isDone24 = false;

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

					int hhg = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[7].upgradeLevel;
					if (hhg >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = hhg;
					}
					break;
				case Mission.Mission22:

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
					int hj = 0;
					int ss5 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;

					// The target is reset to the appliance count. Every appliance must be at its
					// maximum level.
					_newMissionLIst[CityID][22].targetProgress = ss5;
					for (int i = 0; i < ss5; i++)
					{
						ApplianceUpgrade df = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (df.upgradeLevel >= df.maxUpgradeLevel)
						{
							hj++;
						}
					}
					if (hj >= _newMissionLIst[CityID][22].targetProgress && _newMissionLIst[CityID][22].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission23);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][22].isUnlocked == false && _newMissionLIst[CityID][22].currentProgress <= _newMissionLIst[CityID][22].targetProgress)
					{
						_newMissionLIst[CityID][22].currentProgress = hj;
					}
					break;
				case Mission.Mission24:

					int hj2 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade fr = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (fr.upgradeLevel >= fr.maxUpgradeLevel)
							{
								hj2++;
							}
						}
					}
					if (hj2 >= _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission24);
					}
					if (_newMissionLIst[CityID][23].currentProgress < _newMissionLIst[CityID][23].targetProgress && _newMissionLIst[CityID][23].isUnlocked == false)
					{
						_newMissionLIst[CityID][23].isUnlocked = false;
						_newMissionLIst[CityID][23].currentProgress = hj2;
					}
					break;
			}


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 10)
		{
			switch (eMission)
			{
				case Mission.Mission1:

					int df2 = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= 1)
					{
						df2++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel >= 1)
					{
						df2++;
					}
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= 1)
					{
						df2++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel >= 1)
					{
						df2++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel >= 1)
					{
						df2++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= 1)
					{
						df2++;
					}

					// Any one of the six listed ingredients at level 1 unlocks this mission.
					// Progress shows how many of them are owned.
					if (df2 >= 1 && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					if (_newMissionLIst[CityID][0].currentProgress < _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						_newMissionLIst[CityID][0].isUnlocked = false;
						_newMissionLIst[CityID][0].currentProgress = df2;
					}
					break;
				case Mission.Mission3:

					int ff3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;

					if (ff3 > 0 && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					// In these cases progress is only written while strictly below the target,
					// with no extra isUnlocked write.
					if (_newMissionLIst[CityID][2].isUnlocked == false && _newMissionLIst[CityID][2].currentProgress < _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = ff3;
					}
					break;
				case Mission.Mission4:
					int ff4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;

					if (ff4 > 0 && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					if (_newMissionLIst[CityID][3].isUnlocked == false && _newMissionLIst[CityID][3].currentProgress < _newMissionLIst[CityID][3].targetProgress)
					{
						_newMissionLIst[CityID][3].currentProgress = ff4;
					}
					break;
				case Mission.Mission6:

					int ff5 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;

					if (ff5 > 0 && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = ff5;
					}
					break;
				case Mission.Mission7:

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

					int ff7 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;

					if (ff7 >= 1 && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].isUnlocked == false && _newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress)
					{
						_newMissionLIst[CityID][7].currentProgress = ff7;
					}
					break;
				case Mission.Mission9:

					int ff6 = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= 1)
					{
						ff6++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel >= 1)
					{
						ff6++;
					}
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= 1)
					{
						ff6++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel >= 1)
					{
						ff6++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel >= 1)
					{
						ff6++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= 1)
					{
						ff6++;
					}

					if (ff6 >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = ff6;
					}
					break;
				case Mission.Mission10:
					int ff8 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							ff8++;
						}
					}
					if (ff8 >= _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < _newMissionLIst[CityID][9].targetProgress && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = ff8;
					}
					break;
				case Mission.Mission11:

					int ff9 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;

					if (ff9 >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = ff9;
					}
					break;
				case Mission.Mission12:
					int ff10 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel;

					if (ff10 >= _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = ff10;
					}
					break;
				case Mission.Mission13:
					int ff11 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;

					if (ff11 >= _newMissionLIst[CityID][12].targetProgress && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].isUnlocked == false && _newMissionLIst[CityID][12].currentProgress <= _newMissionLIst[CityID][12].targetProgress)
					{
						_newMissionLIst[CityID][12].currentProgress = ff11;
					}
					break;
				case Mission.Mission14:

					int ff12 = 0;

					// Counts how many of the six listed ingredients are at their maximum level.
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].maxUpgradeLevel)
					{
						ff12++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].maxUpgradeLevel)
					{
						ff12++;
					}
					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].maxUpgradeLevel)
					{
						ff12++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].maxUpgradeLevel)
					{
						ff12++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].maxUpgradeLevel)
					{
						ff12++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].maxUpgradeLevel)
					{
						ff12++;
					}

					if (ff12 >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = ff12;
					}
					break;
				case Mission.Mission15:

					int ff13 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;

					if (ff13 >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = ff13;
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

					int ff14 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel;

					if (ff14 >= _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < _newMissionLIst[CityID][16].targetProgress && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = ff14;
					}
					break;
				case Mission.Mission18:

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


					int gg2 = 0;
					int gg3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;

					for (int i = 0; i < gg3; i++)
					{
						ApplianceUpgrade dd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (dd.upgradeLevel >= dd.maxUpgradeLevel)
						{
							gg2++;

						}
					}
					if (gg2 >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= _newMissionLIst[CityID][18].targetProgress)
					{
						_newMissionLIst[CityID][18].currentProgress = gg2;
					}
					break;
				case Mission.Mission20:
					gg2 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade dd = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (dd.upgradeLevel >= dd.maxUpgradeLevel)
							{
								gg2++;
							}
						}
					}
					gg3 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					// The compare is against the interior item count directly, not the stored
					// target, and progress is gated the same way.
					if (gg2 >= gg3 && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < gg3 && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = gg2;
					}
					break;
			}


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 11)
		{
			switch (eMission)
			{
				case Mission.Mission1:

					// This mission and the next ones only unlock and do not update progress, so
					// their saved progress stays as it was.
					ApplianceUpgrade asfd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
					asfd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];

					if (asfd.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}
					break;
				case Mission.Mission2:
					asfd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];

					if (asfd.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					break;
				case Mission.Mission3:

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

					ApplianceUpgrade ddss = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (ddss.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					break;
				case Mission.Mission6:
					int gg5 = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel >= 1)
					{
						gg5++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= 1)
					{
						gg5++;
					}

					if (gg5 >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = gg5;
					}
					break;
				case Mission.Mission9:

					bool isDone27 = false;
					int hh7 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					int hh8 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].maxUpgradeLevel;

					if (hh7 >= hh8)
					{
						isDone27 = true;
					}

					_newMissionLIst[CityID][8].targetProgress = hh8;
					if (isDone27 == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < hh8 && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = hh7;
					}
					break;
				case Mission.Mission15:

					bool isDone28 = false;
					int hh9 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].upgradeLevel;
					int hh10 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[7].maxUpgradeLevel;

					if (hh9 >= hh10)
					{
						isDone28 = true;
					}

					_newMissionLIst[CityID][14].targetProgress = hh10;
					if (isDone28 == true && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].currentProgress < hh10 && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = hh9;
					}
					break;
				case Mission.Mission17:

					bool isDone29 = false;
					int hh11 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
					int hh12 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].maxUpgradeLevel;

					if (hh11 >= hh12)
					{
						isDone29 = true;
					}

					_newMissionLIst[CityID][16].targetProgress = hh12;
					if (isDone29 == true && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < hh12 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = hh11;
					}

					// Once this mission is unlocked, progress is pinned to appliance 3's maximum
					// level, so it shows as complete.
					if (_newMissionLIst[CityID][16].isUnlocked == true)
					{
						_newMissionLIst[CityID][16].currentProgress = hh12;
					}

					break;
				case Mission.Mission10:

					bool isDone30 = false;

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
					int gg6 = 0;

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].maxUpgradeLevel)
					{
						gg6++;
					}

					if (UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].maxUpgradeLevel)
					{
						gg6++;
					}

					if (gg6 >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = gg6;
					}
					break;
				case Mission.Mission20:
					gg6 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade df = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (df.upgradeLevel >= df.maxUpgradeLevel)
							{
								gg6++;
							}
						}
					}
					int hh1 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (gg6 >= hh1 && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < hh1 && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = gg6;
					}
					break;
				case Mission.Mission19:

					int gg7 = 0;
					int gg8 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;

					for (int i = 0; i < gg8; i++)
					{
						ApplianceUpgrade dd2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (dd2.upgradeLevel >= dd2.maxUpgradeLevel)
						{
							gg7++;

						}
					}
					if (gg7 >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					// Progress here is gated on a fixed 5 rather than the target or the appliance
					// count.
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= 5)
					{
						_newMissionLIst[CityID][18].currentProgress = gg7;
					}
					break;
				case Mission.Mission5:

					bool isDone31 = false;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						// Matching is by exact interior name. Any listed item at or above the
						// target level is enough.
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
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("beachLounge") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("menuBoard") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("boat") || UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].name.Equals("beachHouse"))
						{
							// Here the level must be strictly above the target, unlike the >=
							// tests elsewhere.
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

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						// Only the item named sandCastle counts.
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


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 12)
		{
			switch (eMission)
			{
				case Mission.Mission1:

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
					ApplianceUpgrade fdg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
					fdg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];

					if (fdg.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}
					break;
				case Mission.Mission3:

					fdg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
					if (fdg.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					break;
				case Mission.Mission4:

					fdg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
					if (fdg.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}

					break;
				case Mission.Mission5:
					fdg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
					if (fdg.upgradeLevel >= _newMissionLIst[CityID][4].targetProgress && _newMissionLIst[CityID][4].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission5);
					}
					break;
				case Mission.Mission6:

					int ccc = 0;
					int count02 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					// The target is reset to the interior item count, and each item needs at least
					// level 1.
					_newMissionLIst[CityID][5].targetProgress = count02;

					for (int i = 0; i < count02; i++)
					{
						InteriorUpgrade fff2 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
						if (fff2.upgradeLevel >= 1)
						{
							ccc++;
						}
					}
					if (ccc >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].isUnlocked == false && _newMissionLIst[CityID][5].currentProgress <= _newMissionLIst[CityID][5].targetProgress)
					{
						_newMissionLIst[CityID][5].currentProgress = ccc;
					}
					break;
				case Mission.Mission8:

					int ccc2 = 0;
					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2].maxUpgradeLevel)
					{
						ccc2++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[7].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[7].maxUpgradeLevel)
					{
						ccc2++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].maxUpgradeLevel)
					{
						ccc2++;
					}

					if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].upgradeLevel >= UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].maxUpgradeLevel)
					{
						ccc2++;
					}
					if (ccc2 >= _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission8);
					}
					if (_newMissionLIst[CityID][7].currentProgress < _newMissionLIst[CityID][7].targetProgress && _newMissionLIst[CityID][7].isUnlocked == false)
					{
						_newMissionLIst[CityID][7].isUnlocked = false;
						_newMissionLIst[CityID][7].currentProgress = ccc2;
					}
					break;
				case Mission.Mission9:

					if (Global.isCollectTipFromEveryCustomerInAlpine == true && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);

					}
					// Progress is cleared whenever the tip flag is false. That flag decides the
					// unlock alone.
					if (Global.isCollectTipFromEveryCustomerInAlpine == false && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = 0;
					}
					break;
				case Mission.Mission10:

					bool isDone36 = false;
					int hh13 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;
					int hh14 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].maxUpgradeLevel;

					if (hh13 >= hh14)
					{
						isDone36 = true;
					}

					_newMissionLIst[CityID][9].targetProgress = hh14;
					if (isDone36 == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < hh14 && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = hh13;
					}
					break;
				case Mission.Mission12:

					bool isDone37 = false;
					int hh15 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].upgradeLevel;
					int hh16 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0].maxUpgradeLevel;

					if (hh15 >= hh16)
					{
						isDone37 = true;
					}

					_newMissionLIst[CityID][11].targetProgress = hh16;
					if (isDone37 == true && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].currentProgress < hh16 && _newMissionLIst[CityID][11].isUnlocked == false)
					{
						_newMissionLIst[CityID][11].isUnlocked = false;
						_newMissionLIst[CityID][11].currentProgress = hh15;
					}
					break;
				case Mission.Mission13:

					bool isDone38 = false;
					int hh17 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
					int hh18 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].maxUpgradeLevel;

					if (hh17 >= hh18)
					{
						isDone38 = true;
					}

					_newMissionLIst[CityID][12].targetProgress = hh18;
					if (isDone38 == true && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission13);
					}
					if (_newMissionLIst[CityID][12].currentProgress < hh18 && _newMissionLIst[CityID][12].isUnlocked == false)
					{
						_newMissionLIst[CityID][12].isUnlocked = false;
						_newMissionLIst[CityID][12].currentProgress = hh17;
					}
					break;
				case Mission.Mission14:

					int ccc1 = 0;
					// Star checks read a slice of the flat per-level array. It starts at cityID
					// times this city's level count, and its length is the target. For example,
					// city 12 with 20 levels per city and a target of 5 reads indexes 240 to 244.
					// This assumes every city before this one has the same number of levels.
					int cc1 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int count3 = _newMissionLIst[CityID][13].targetProgress;
					int cc2 = cc1 + count3;

					for (int i = cc1; i < cc2; i++)
					{
						// Only 3 stars or more counts, and just the first target-many levels of
						// the city are looked at.
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							ccc1++;
						}
					}
					if (ccc1 >= count3 && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].isUnlocked == false && ccc1 < count3)
					{
						_newMissionLIst[CityID][13].currentProgress = ccc1;
					}
					break;
				case Mission.Mission15:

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


					int dfv2 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade dd3 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (dd3.upgradeLevel >= dd3.maxUpgradeLevel)
							{
								dfv2++;
							}
						}
					}
					int count1 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (dfv2 >= count1 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].currentProgress < count1 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						_newMissionLIst[CityID][16].isUnlocked = false;
						_newMissionLIst[CityID][16].currentProgress = dfv2;
					}

					break;
				case Mission.Mission18:

					bool isDone39 = true;
					int ff15 = 0;
					int ff16 = 0;

					for (int i = 0; i < UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length; i++)
					{
						ApplianceUpgrade of = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (of.upgradeLevel >= of.maxUpgradeLevel)
						{
							ff15++;
						}
					}

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length; i++)
					{
						IngredientUpgrade o1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[i];
						if (o1.upgradeLevel >= o1.maxUpgradeLevel)
						{
							ff16++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length; i++)
					{
						ProductUpgrade o2 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[i];
						if (o2.upgradeLevel >= o2.maxUpgradeLevel)
						{
							ff16++;
						}
					}

					// All appliances, ingredients and products must be at their maximum level.
					if ((ff15 + ff16) >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade.Length + UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade.Length)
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
						_newMissionLIst[CityID][17].currentProgress = (ff15 + ff16);
					}
					break;
				case Mission.Mission19:

					ccc1 = 0;
					cc1 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					count3 = _newMissionLIst[CityID][18].targetProgress;
					cc2 = cc1 + count3;

					for (int i = cc1; i < cc2; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							ccc1++;
						}
					}
					if (ccc1 >= count3 && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && ccc1 < count3)
					{
						_newMissionLIst[CityID][18].currentProgress = ccc1;
					}
					break;
			}

			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 13)
		{
			switch (eMission)
			{
				case Mission.Mission1:
					ApplianceUpgrade sx = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];


					if (sx.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}

					break;
				case Mission.Mission2:
					sx = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];


					if (sx.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}

					break;
				case Mission.Mission3:

					IngredientUpgrade fdd = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];

					if (fdd.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}

					break;
				case Mission.Mission4:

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

					int count = 0;
					int count1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][5].targetProgress = count1;

					for (int i = 0; i < count1; i++)
					{
						ApplianceUpgrade fff3 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (fff3.upgradeLevel >= 1)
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

					int jj = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
					// The ingredient's level is compared with the stored target, and progress
					// follows that level.
					int ggg = _newMissionLIst[CityID][6].targetProgress;

					if (jj >= ggg)
					{
						isDone40 = true;
					}

					if (isDone40 == true && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < ggg && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = jj;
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

					int jj1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;

					if (jj1 >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
						_newMissionLIst[CityID][8].currentProgress = jj1;
					}
					break;
				case Mission.Mission10:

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

					int jj2 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[8].upgradeLevel;

					if (jj2 >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = jj2;
					}
					break;
				case Mission.Mission14:

					bool isDone41 = false;
					int jj3 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
					int jj4 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].maxUpgradeLevel;

					if (jj3 >= jj4)
					{
						isDone41 = true;
					}
					if (isDone41 == true && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < jj4 && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = jj3;
					}
					break;
				case Mission.Mission15:

					int jj5 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel;

					if (jj5 >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
					}
					if (_newMissionLIst[CityID][14].currentProgress < _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						_newMissionLIst[CityID][14].isUnlocked = false;
						_newMissionLIst[CityID][14].currentProgress = jj5;
					}
					break;
				case Mission.Mission16:

					int jj6 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel;

					if (jj6 >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = jj6;
					}
					break;
				case Mission.Mission17:

					int ggg1 = 0;
					// This is the same star slice as in city 12: levels from cityID times the
					// levels per city, over the first target-many levels.
					int ff13 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int ff17 = _newMissionLIst[CityID][16].targetProgress;
					int ff18 = ff13 + ff17;

					for (int i = ff13; i < ff18; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							ggg1++;
						}
					}
					if (ggg1 >= ff17 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && ggg1 < ff17)
					{
						_newMissionLIst[CityID][16].currentProgress = ggg1;
					}
					break;
				case Mission.Mission18:
					int ggg2 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade ca = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (ca.upgradeLevel >= ca.maxUpgradeLevel)
							{
								ggg2++;
							}
						}
					}
					int hj1 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;
					if (ggg2 >= hj1 && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < hj1 && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = ggg2;
					}
					break;
				case Mission.Mission19:

					int ggg3 = 0;
					int ggg4 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					for (int i = 0; i < ggg4; i++)
					{
						ApplianceUpgrade ca1 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (ca1.upgradeLevel >= ca1.maxUpgradeLevel)
						{
							ggg3++;

						}
					}
					if (ggg3 >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					// Progress is gated on the appliance count rather than the stored target.
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= ggg4)
					{
						_newMissionLIst[CityID][18].currentProgress = ggg3;
					}
					break;
				case Mission.Mission20:
					ggg1 = 0;
					ff13 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					ff17 = _newMissionLIst[CityID][19].targetProgress;
					ff18 = ff13 + ff17;

					for (int i = ff13; i < ff18; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{

							ggg1++;
						}
					}
					if (ggg1 >= ff17 && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].isUnlocked == false && ggg1 < ff17)
					{
						_newMissionLIst[CityID][19].currentProgress = ggg1;
					}
					break;
			}


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 14)
		{
			switch (eMission)
			{
				case Mission.Mission1:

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
					ApplianceUpgrade ggg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2];
					if (ggg.upgradeLevel >= _newMissionLIst[CityID][1].targetProgress && _newMissionLIst[CityID][1].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission2);
					}

					break;
				case Mission.Mission3:
					ggg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
					if (ggg.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}

					break;
				case Mission.Mission4:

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

					ggg = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
					if (ggg.upgradeLevel >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission6);
					}

					break;
				case Mission.Mission7:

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

					// Both ingredients 1 and 2 complete the mission. Exactly one of them sets
					// progress to 1, and neither leaves the stored value unchanged.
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
					// This branch only rewrites isUnlocked as false. Progress comes from the
					// assignments above.
					if (_newMissionLIst[CityID][8].currentProgress < _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{
						_newMissionLIst[CityID][8].isUnlocked = false;
					}
					break;
				case Mission.Mission10:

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
					int ggg6 = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;

					if (ggg6 >= _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission11);
					}
					if (_newMissionLIst[CityID][10].currentProgress < _newMissionLIst[CityID][10].targetProgress && _newMissionLIst[CityID][10].isUnlocked == false)
					{
						_newMissionLIst[CityID][10].isUnlocked = false;
						_newMissionLIst[CityID][10].currentProgress = ggg6;
					}

					break;
				case Mission.Mission13:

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
					ggg6 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;

					if (ggg6 >= _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission14);
					}
					if (_newMissionLIst[CityID][13].currentProgress < _newMissionLIst[CityID][13].targetProgress && _newMissionLIst[CityID][13].isUnlocked == false)
					{
						_newMissionLIst[CityID][13].isUnlocked = false;
						_newMissionLIst[CityID][13].currentProgress = ggg6;
					}
					break;
				case Mission.Mission16:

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

					bool isDone43 = false;

					int ssss = 0;

					for (int i = 0; i < UpgradeManager.ingredientUpgardePerCity[14].ingredientUpgrade.Length; i++)
					{
						if (UpgradeManager.ingredientUpgardePerCity[14].ingredientUpgrade[i].upgradeLevel > 0)
						{
							ssss++;
						}
					}

					for (int i = 0; i < UpgradeManager.productUpgradePerCity[14].productUpgrade.Length; i++)
					{
						if (UpgradeManager.productUpgradePerCity[14].productUpgrade[i].upgradeLevel > 0)
						{
							ssss++;
						}
					}


					if (ssss >= _newMissionLIst[CityID][16].targetProgress)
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
						_newMissionLIst[CityID][16].currentProgress = ssss;
					}
					break;
				case Mission.Mission18:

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
					int nv = 0;


					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade.Length; i++)
					{
						// As in city 2, every positive tip value of an owned interior item counts,
						// and the break leaves only the inner loop.
						for (int j = 0; j < UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].tipValue.Length; j++)
						{
							if (UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].tipValue[j] > 0 && UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].upgradeLevel > 0)
							{

								nv++;

								if (nv >= _newMissionLIst[CityID][19].targetProgress)
								{
									break;
								}
							}
						}
					}

					if (nv >= _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].currentProgress < _newMissionLIst[CityID][19].targetProgress && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						_newMissionLIst[CityID][19].isUnlocked = false;
						_newMissionLIst[CityID][19].currentProgress = nv;
					}

					break;
				case Mission.Mission21:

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

					bool isDone44 = false;
					int ss6 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade[i].upgradeLevel > 0)
						{
							ss6++;
						}
					}
					// Every interior item in city 14 must be owned.
					if (ss6 == UpgradeManager.exteriorUpgradePerCity[14].interiorUpgrade.Length)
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
						_newMissionLIst[CityID][22].currentProgress = ss6;
					}
					break;
				case Mission.Mission24:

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


			SaveMissions(CityID, (int)eMission);
		}
		else if (CityID == 15)
		{
			switch (eMission)
			{

				case Mission.Mission1:
					ApplianceUpgrade ggg10 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];


					if (ggg10.upgradeLevel >= _newMissionLIst[CityID][0].targetProgress && _newMissionLIst[CityID][0].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission1);
					}

					break;
				case Mission.Mission2:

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

					ggg10 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];


					if (ggg10.upgradeLevel >= _newMissionLIst[CityID][2].targetProgress && _newMissionLIst[CityID][2].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission3);
					}
					if (_newMissionLIst[CityID][2].isUnlocked == false && _newMissionLIst[CityID][2].currentProgress <= _newMissionLIst[CityID][2].targetProgress)
					{
						_newMissionLIst[CityID][2].currentProgress = ggg10.upgradeLevel;
					}
					break;
				case Mission.Mission4:
					ggg10 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];


					if (ggg10.upgradeLevel >= _newMissionLIst[CityID][3].targetProgress && _newMissionLIst[CityID][3].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission4);
					}
					break;
				case Mission.Mission5:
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

					int gg11 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel;

					if (gg11 >= _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission6);
					}
					if (_newMissionLIst[CityID][5].currentProgress < _newMissionLIst[CityID][5].targetProgress && _newMissionLIst[CityID][5].isUnlocked == false)
					{
						_newMissionLIst[CityID][5].isUnlocked = false;
						_newMissionLIst[CityID][5].currentProgress = gg11;
					}
					break;
				case Mission.Mission7:
					int gg12 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel;

					if (gg12 >= _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission7);
					}
					if (_newMissionLIst[CityID][6].currentProgress < _newMissionLIst[CityID][6].targetProgress && _newMissionLIst[CityID][6].isUnlocked == false)
					{
						_newMissionLIst[CityID][6].isUnlocked = false;
						_newMissionLIst[CityID][6].currentProgress = gg12;
					}
					break;

				case Mission.Mission8:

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

					InteriorUpgrade fdgg = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[2];

					if (fdgg.upgradeLevel >= _newMissionLIst[CityID][8].targetProgress && _newMissionLIst[CityID][8].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission9);
					}
					if (_newMissionLIst[CityID][8].isUnlocked == false && _newMissionLIst[CityID][8].currentProgress <= _newMissionLIst[CityID][8].targetProgress)
					{
						_newMissionLIst[CityID][8].currentProgress = fdgg.upgradeLevel;
					}
					break;
				case Mission.Mission10:
					bool isDone45 = false;
					int fdg1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel;
					int fdg2 = _newMissionLIst[CityID][9].targetProgress;

					if (fdg1 >= fdg2)
					{
						isDone45 = true;
					}

					if (isDone45 == true && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission10);
					}
					if (_newMissionLIst[CityID][9].currentProgress < fdg2 && _newMissionLIst[CityID][9].isUnlocked == false)
					{
						_newMissionLIst[CityID][9].isUnlocked = false;
						_newMissionLIst[CityID][9].currentProgress = fdg1;
					}
					break;
				case Mission.Mission12:

					ApplianceUpgrade vvs = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];

					if (vvs.upgradeLevel >= _newMissionLIst[CityID][11].targetProgress && _newMissionLIst[CityID][11].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission12);
					}
					if (_newMissionLIst[CityID][11].isUnlocked == false && _newMissionLIst[CityID][11].currentProgress <= _newMissionLIst[CityID][11].targetProgress)
					{
						_newMissionLIst[CityID][11].currentProgress = vvs.upgradeLevel;
					}
					break;
				case Mission.Mission14:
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

					int count0 = 0;
					int count5 = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					// The target is reset to the appliance count, and each appliance needs at
					// least level 1.
					_newMissionLIst[CityID][14].targetProgress = count5;

					for (int i = 0; i < count5; i++)
					{
						ApplianceUpgrade ds = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];
						if (ds.upgradeLevel >= 1)
						{
							count0++;
						}
					}
					if (count0 >= _newMissionLIst[CityID][14].targetProgress && _newMissionLIst[CityID][14].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission15);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][14].isUnlocked == false && _newMissionLIst[CityID][14].currentProgress <= _newMissionLIst[CityID][14].targetProgress)
					{
						_newMissionLIst[CityID][14].currentProgress = count0;
					}
					break;
				case Mission.Mission16:

					int gg4 = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0 && UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel >= 1)
						{
							gg4++;
						}
					}
					if (gg4 >= _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{

						UnlockCity2Mission(CityID, Mission.Mission16);
					}
					if (_newMissionLIst[CityID][15].currentProgress < _newMissionLIst[CityID][15].targetProgress && _newMissionLIst[CityID][15].isUnlocked == false)
					{
						_newMissionLIst[CityID][15].isUnlocked = false;
						_newMissionLIst[CityID][15].currentProgress = gg4;
					}
					break;
				case Mission.Mission17:

					int ggg14 = 0;
					// Same star slice as the other cities: from cityID times the levels per city,
					// for target-many levels.
					int ff132 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int ff171 = _newMissionLIst[CityID][16].targetProgress;
					int ff181 = ff132 + ff171;

					for (int i = ff132; i < ff181; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{
							ggg14++;
						}
					}
					if (ggg14 >= ff171 && _newMissionLIst[CityID][16].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission17);
					}
					if (_newMissionLIst[CityID][16].isUnlocked == false && ggg14 < ff171)
					{
						_newMissionLIst[CityID][16].currentProgress = ggg14;
					}

					break;
				case Mission.Mission18:

					int rt = 0;

					for (int i = 0; i < UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length; i++)
					{
						if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i].upgradeLevel > 0)
						{
							InteriorUpgrade ght = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[i];
							if (ght.upgradeLevel >= ght.maxUpgradeLevel)
							{
								rt++;
							}
						}
					}
					int dd5 = UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade.Length;

					if (rt >= dd5 && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission18);
					}
					if (_newMissionLIst[CityID][17].currentProgress < dd5 && _newMissionLIst[CityID][17].isUnlocked == false)
					{
						_newMissionLIst[CityID][17].isUnlocked = false;
						_newMissionLIst[CityID][17].currentProgress = rt;
					}
					break;
				case Mission.Mission19:

					int rs = 0;
					int cc = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade.Length;
					_newMissionLIst[CityID][18].targetProgress = cc;

					for (int i = 0; i < cc; i++)
					{
						ApplianceUpgrade ffd = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[i];

						if (ffd.upgradeLevel >= ffd.maxUpgradeLevel)
						{
							rs++;

						}
					}
					if (rs >= _newMissionLIst[CityID][18].targetProgress && _newMissionLIst[CityID][18].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission19);
						Global.showOnBoardingForMissions = true;
					}
					if (_newMissionLIst[CityID][18].isUnlocked == false && _newMissionLIst[CityID][18].currentProgress <= _newMissionLIst[CityID][18].targetProgress)
					{
						_newMissionLIst[CityID][18].currentProgress = rs;
					}
					break;
				case Mission.Mission20:
					int ggg40 = 0;
					// The same star slice, read again for Mission20's own target.
					int fff0 = Global.cityID * Global.totalLevelsPerCity[Global.cityID];
					int ggg20 = _newMissionLIst[CityID][19].targetProgress;
					int ggg30 = fff0 + ggg20;

					for (int i = fff0; i < ggg30; i++)
					{
						if (Global.starsAchievedPerLevel[i] >= 3)
						{

							ggg40++;
						}
					}
					if (ggg40 >= ggg20 && _newMissionLIst[CityID][19].isUnlocked == false)
					{
						UnlockCity2Mission(CityID, Mission.Mission20);
					}
					if (_newMissionLIst[CityID][19].isUnlocked == false && ggg40 < ggg20)
					{
						_newMissionLIst[CityID][19].currentProgress = ggg40;
					}

					break;


			}
			SaveMissions(CityID, (int)eMission);
		}

	}
}
