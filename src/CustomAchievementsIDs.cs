/// <summary>
/// The only custom achievement the kitchens check.
/// </summary>
public enum CustomAchievementsIDs
{
	discard10DishesIntoTheRecycleBinInOneLevel
}
