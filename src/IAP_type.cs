/// <summary>
/// Values follow SwrveManager: case_none for "DEFAULT" and "type3", case_Only_1_D for "type1",
/// case_1_3_D otherwise.
/// </summary>
public enum IAP_type
{
	case_none,
	case_Only_1_D,
	case_1_3_D
}
