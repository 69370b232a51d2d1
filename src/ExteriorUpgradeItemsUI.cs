using System;

/// <summary>
/// UI group of one exterior upgrade item, listed in ExteriorUpgradeDetails. No code reads its
/// members.
/// </summary>
[Serializable]
public class ExteriorUpgradeItemsUI
{
}
