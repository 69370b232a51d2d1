/*
 * Holds app configuration entries by passing the given data to a ReadOnlyDictionary exposed as
 * entries.
 */
using System.Collections;
using System.Collections.Generic;

namespace Miveria
{
    public class PBAppConfig
    {
        public ReadOnlyDictionary<string, object> entries;

        public PBAppConfig(IDictionary<string, object> data)
        {
            entries = new ReadOnlyDictionary<string, object>(data);
        }
    }
}
