/*
 * Holds one activity record's fields, along with the scopes an activity query can be limited to.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Miveria
{
    public class PBActivityRecord
    {
        public string id;
        public string activity_type;
        public string source;
        public PBUser creator;
        public DateTime creation_time;
        public ulong creation_ts;
        public Dictionary<string, object> extra_data;

        /// <summary>
        /// The members take implicit values ALL=0, APP=1, FRIENDS=2 and USER=3.
        /// </summary>
        public enum Scopes
        { 
            ALL = 0,
            APP,
            FRIENDS,
            USER,
        }
    }
}
