/// <summary>
/// Mission1 is 0 and Mission24 is 23. NewMissionManager.ParsingJsonMissionData gives the j-th mission
/// of a city Enum.GetValues(typeof(Mission))[j], so value order must follow the mission order in the JSON.
/// </summary>
public enum Mission
{
	Mission1,
	Mission2,
	Mission3,
	Mission4,
	Mission5,
	Mission6,
	Mission7,
	Mission8,
	Mission9,
	Mission10,
	Mission11,
	Mission12,
	Mission13,
	Mission14,
	Mission15,
	Mission16,
	Mission17,
	Mission18,
	Mission19,
	Mission20,
	Mission21,
	Mission22,
	Mission23,
	Mission24
}
