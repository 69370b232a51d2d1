using UnityEngine;

/// <summary>
/// Marks a storage slot (a stackable storage or a coaster/holder that keeps a ready item) and holds
/// its integer ID. The kitchens read the ID of a tapped storage, or look for this component on an
/// item's parent to tell that the item sits in a storage.
/// </summary>
public class StorageDetails : MonoBehaviour
{
    public int ID;
}
