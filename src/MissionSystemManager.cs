using UnityEngine;

/// <summary>
/// The scene's mission manager. It is the NewMissionManager the kitchens reach through instance:
/// CheckMissions, ClaimMissionReward and the mission data come from NewMissionManager. The timed
/// checks below are what the kitchens Invoke when a timed window ends (for example 10 seconds
/// after the first pizza served). The window counters live in Global; a check that NewMissionManager
/// has for a named mission is handed on to it, and every check closes the window by setting the
/// counter back to 0, so the next serve opens a new one, then re-runs the city's mission check.
/// </summary>
public class MissionSystemManager : NewMissionManager
{
	public static MissionSystemManager instance;

	/// <summary>
	/// Seconds allowed to pick up all coins for the coin-pack mission (sandwich street).
	/// </summary>
	public float targetTimeForMissionCoinPack = 5f;
	/// <summary>
	/// Seconds the grill has to stay empty for the empty-grill mission (sandwich street).
	/// </summary>
	public int targetTimeForMissionEmptyGrill = 10;

	void Awake()
	{
		instance = this;
	}

	void CloseWindow(ref int counter)
	{
		counter = 0;
		CheckMissions();
	}

	// Checks NewMissionManager has for a named mission.
	public new void Serve4ClientsIn7SecondsInAlpine() { NewMissionManager.Serve4ClientsIn7SecondsInAlpine(); }
	public new void Serve4CustomerIn8SecondsRamenStreet() { NewMissionManager.Serve4CustomerIn8SecondsRamenStreet(); }
	public new void Serve4CustomerIn8SecondsTapas() { NewMissionManager.Serve4CustomerIn8SecondsTapas(); }
	public new void Serve4SandwichIn3Seconds() { NewMissionManager.Serve4SandwichIn3Seconds(); }
	public new void BobaWithoutTakingFinger() { NewMissionManager.BobaWithoutTakingFinger(); }

	// Windows whose counter the kitchens keep in Global.
	public void CheckNoOfPizzaServedIn10Seconds() { CloseWindow(ref Global.noOfPizzaServedIn10Seconds); }
	public void ChecknoOfPizzaServedIn5Seconds() { CloseWindow(ref Global.noOfPizzaServedIn5Seconds); }
	public void ChecknoOfChickenWingsServedIn8Seconds() { CloseWindow(ref Global.noOfChickenWingsServedIn8Seconds); }
	public void ChecknoOfLemonIcedTeaServedIn7Seconds() { CloseWindow(ref Global.noOfLemonIcedTeaServedIn7Seconds); }
	public void ChecknoOfCoffeeServedIn3Seconds() { CloseWindow(ref Global.noOfCoffeeServedIn3Seconds); }
	public void CheckNoOfChimichangaServedIn6Seconds() { CloseWindow(ref Global.noOfChimichangaServedIn6Seconds); }
	public void CheckNoOfSmoothiesServedIn7Seconds() { CloseWindow(ref Global.noOfSmoothiesServedIn7Seconds); }
	public void CheckNoOfGreenTeaServedIn8Seconds() { CloseWindow(ref Global.noOfGreenTeaServedIn8Seconds); }
	public void CheckNoOfPuddingServedIn2Seconds() { CloseWindow(ref Global.noOfPuddingServedIn2Seconds); }
	public void CheckNoOfTofuServedIn7Seconds() { CloseWindow(ref Global.noOfTofuServedIn7Seconds); }
	public void CheckNoOfAstroBurritoServedIn6Seconds() { CloseWindow(ref Global.noOfAstroBurritoServedIn6Seconds); }
	public void CheckNoOfBBQCornDogsServe3In6Seconds() { CloseWindow(ref Global.noOfBBQCornDogsServe3In6Seconds); }
	public void CheckNoOfBBQMac_N_CheeseServe3In6Seconds() { CloseWindow(ref Global.noOfBBQMac_N_CheeseServe3In6Seconds); }
	public void CheckNoOfBBQPork_N_ZucchiniServedIn10Seconds() { CloseWindow(ref Global.noOfBBQPork_N_ZucchiniServedIn10Seconds); }
	public void CheckNoOfBBQRootBeersServe3In6Seconds() { CloseWindow(ref Global.noOfBBQRootBeersServe3In6Seconds); }
	public void CheckNoOfBreakfastCustomerServeIn1Seconds() { CloseWindow(ref Global.noOfBreakfastCustomerServeIn1Seconds); }
	public void CheckNoOfBreakfastServe2EggIn3Seconds() { CloseWindow(ref Global.noOfBreakfast2EggsServeIn3Seconds); }
	public void CheckNoOfBreakfastServe2JuiceIn2Seconds() { CloseWindow(ref Global.noOfBreakfast2JuiceServeIn2Seconds); }
	public void CheckNoOfBreakfastServe2PancakeIn7Seconds() { CloseWindow(ref Global.noOfBreakfast2PancakeServeIn7Seconds); }
	public void CheckNoOfBreakfastServe4SausageIn6Seconds() { CloseWindow(ref Global.noOfBreakfast4SausageServeIn6Seconds); }

	// Windows whose counter the kitchen keeps itself and resets on its own.
	public void CheckNoOfBreakfastCoinsCollectFrom5CustomerIn5Seconds() { CheckMissions(); }
	public void CheckNoOfNeutronZingServedIn7Seconds() { CheckMissions(); }
	public void CheckNoOframenGyozaServe3In6Seconds() { CheckMissions(); }
	public void ChecknoOfCoffeeServedIn5Seconds() { CheckMissions(); }
	public void ChecknoOfQuesadillaServedIn10Seconds() { CheckMissions(); }
	public void ChecknoOfQuesadillaServedIn4Seconds() { CheckMissions(); }
	public void ChecknoOfStarSteakServedIn10Seconds() { CheckMissions(); }
	public void ChecknoOfStarSteakServedIn4Seconds() { CheckMissions(); }
	public void Serve2CakesIn5Seconds() { CheckMissions(); }
	public void Serve2GlassesOfHotChocolateIn5seconds() { CheckMissions(); }
	public void Serve3PotSIn5Seconds() { CheckMissions(); }
	public void Serve3dishesWithGlucamolein5secondsinTaco() { CheckMissions(); }
	public void Serve4ClientsIn3SecondsInSandwich() { CheckMissions(); }
	public void Serve4CustomerIn7SecondsTaco() { CheckMissions(); }
	public void Serve4cakesin8seconds() { CheckMissions(); }
	public void Server4CroquetteWithBechamelSauceIn5Secs() { CheckMissions(); }
}
