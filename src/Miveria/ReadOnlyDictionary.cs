using System.Collections.Generic;

namespace Miveria
{
    /// <summary>
    /// The read-only view of a dictionary that PBAppConfig names: .NET's own, under the name the
    /// code uses.
    /// </summary>
    public class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>
    {
        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
        {
        }
    }
}
