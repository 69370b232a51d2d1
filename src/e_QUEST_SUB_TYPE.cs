/// <summary>
/// None is 0, the value DailyQuest.ResetDailyQuestData sets. The customer and upgrade sub-types follow
/// the order UIForDailyQuest tests them in (questImageType slots 5 to 10 and 16 to 19).
/// </summary>
public enum e_QUEST_SUB_TYPE
{
	None,
	Customer_1,
	Customer_2,
	Customer_3,
	Customer_4,
	Customer_5,
	Customer_6,
	Kitchen_Items,
	Kitchen_Appliances,
	Kitchen_Ingredents,
	Exterior_Items
}
