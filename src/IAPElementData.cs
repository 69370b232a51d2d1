using System;

/// <summary>
/// One offer of the store's offer list (id, SKU, rewards, remaining count): the same record as a persistent starter
/// pack's cycle data, read from the same server JSON.
/// </summary>
[Serializable]
public class IAPElementData : PersistentStarterPack.PersistentPackCycleData
{
}
