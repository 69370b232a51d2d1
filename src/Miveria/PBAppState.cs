using UnityEngine;
using System.Collections.Generic;
using Miveria.Groups;
using Miveria.Events;

namespace Miveria
{
    /// <summary>
    /// PBAppStateEntry is used by both groups and users. Users have it nested under PBAppState while
    /// Groups have it nested under PBGroupState.
    /// </summary>
    public class PBAppStateEntry
    {
        string version;
        public string key;
        public object value;

        public string last_modified;

        /// <summary>
        /// Only keys present with a non-null value overwrite fields; missing or null entries keep
        /// the earlier values.
        /// </summary>
        internal void update(object data)
        {
            Dictionary<string, object> state_entry_data = (Dictionary<string, object>)data;
            bool success = false;

            object value = null;
            success = state_entry_data.TryGetValue("key", out value);
            if (success && value != null)
            {
                this.key = (string)value;
            }

            success = false;
            value = null;
            success = state_entry_data.TryGetValue("value", out value);
            if (success && value != null)
            {
                this.value = value;
            }

            success = false;
            value = null;
            success = state_entry_data.TryGetValue("last_modified", out value);
            if (success && value != null)
            {
                // last_modified and version must be strings when present, or the cast throws.
                this.last_modified = (string)value;
            }

            success = false;
            value = null;
            success = state_entry_data.TryGetValue("version", out value);
            if (success && value != null)
            {
                this.version = (string)value;
            }

        }
    }
    /// <summary>
    /// Stands for App State, these are states that are stored per user.
    /// </summary>
    public class PBAppState
    {
        public PBUser owner;

        public List<PBAppStateEntry> entries = new List<PBAppStateEntry>();

        public PBAppState(PBUser owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The version argument is not stored, unlike in PBGroupState, so both overloads behave the
        /// same.
        /// </summary>
        internal void update(string version, List<object> states)
        {
            // Entries are rebuilt from scratch each time, so the list mirrors the latest server
            // data with no merging.
            entries.Clear();
            foreach (object state in states)
            {
                PBAppStateEntry entry = new PBAppStateEntry();
                entry.update(state);

                entries.Add(entry);
            }

        }

        internal void update(List<object> states)
        {
            entries.Clear();
            foreach (object state in states)
            {
                PBAppStateEntry entry = new PBAppStateEntry();
                entry.update(state);

                entries.Add(entry);
            }
        }
    }
    /// <summary>
    /// Group States are group specific states that can be stored in our servers and shared by all group members.
    /// </summary>
    public class PBGroupState
    {
        public PBUserGroup owner;
        public List<PBAppStateEntry> entries = new List<PBAppStateEntry>();

        /// <summary>
        /// Holds the version string for the current contents of this instance. This is useful
        /// for persistense or checking if multiple instances are actually representing the same state
        /// </summary> 
        public string version;

        public PBGroupState(PBUserGroup owner)
        {
            this.owner = owner;
        }
        /// <summary>
        /// The version is stored before the entries are replaced; a throw while parsing an entry
        /// leaves the new version with a partial list.
        /// </summary>
        internal void update(string version, List<object> states)
        {
            this.version = version;
            entries.Clear();
            foreach (object state in states)
            {
                PBAppStateEntry entry= new PBAppStateEntry();
                entry.update(state);

                entries.Add(entry);
            }
        }
    }
}
