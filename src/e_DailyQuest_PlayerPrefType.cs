/// <summary>
/// Four value kinds, int, string, bool and float, numbered 0 to 3.
/// </summary>
public enum e_DailyQuest_PlayerPrefType
{
	intVal,
	StringVal,
	BoolVal,
	floatVal
}
