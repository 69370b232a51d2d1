using System;

/// <summary>
/// An offer shown as a card of the offer stack, matched to a purchase by its SKU: the same record as a persistent
/// starter pack's cycle data.
/// </summary>
[Serializable]
public class OfferStackElement : PersistentStarterPack.PersistentPackCycleData
{
}
