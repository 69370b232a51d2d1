/// <summary>
/// none is 0, the value DailyQuest.ResetDailyQuestData sets. The rest follow the case order of
/// UIForDailyQuest, whose questImageType slots run in the same order.
/// </summary>
public enum e_QUEST_TYPE
{
	none,
	Dishes,
	Beverages,
	SpecialItems,
	CompleteLevels,
	ServeCustomers,
	CoinsCollect,
	TipsCollect,
	StarsCollect,
	CityLevels,
	UniqueLevels,
	Upgrades
}
