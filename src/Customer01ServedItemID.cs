/// <summary>
/// The first tutorial customer is served pasta with red sauce, product 0 (PastaID.LASAGNA).
/// </summary>
public enum Customer01ServedItemID
{
	BOW_TIE_PASTA = 0
}
