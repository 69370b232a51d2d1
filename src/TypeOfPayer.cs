/// <summary>
/// Three payer categories: NonPayer 0, OfferConvertedPayer 1, Payer 2; unset values default to
/// NonPayer.
/// </summary>
public enum TypeOfPayer
{
	NonPayer,
	OfferConvertedPayer,
	Payer
}
