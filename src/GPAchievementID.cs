/// <summary>
/// GPAchievementManager.gpAchievement is indexed by the value. Nothing in the code fixes the numbers,
/// so the values keep the order in which they first appear.
/// </summary>
public enum GPAchievementID
{
	playFor1HourStraight,
	serveACustomers,
	serve700Customers,
	serve1500Customers,
	earn1000CoinsInTips,
	earn3000CoinsInTips,
	Earn20000Coins,
	discardAnyDishWhileYouHave0CoinsInALevel,
	discard10DishesIntoTheRecycleBinInOneLevel,
	Earn100000tips,
	serve200CupsOfCoffee,
	serve500CupsOfCoffee,
	loseTotal50Customers,
	earn1000CoinsFromCompletedTasks,
	Earn10000CoinsForCompletedMissions,
	burn100Dishes
}
