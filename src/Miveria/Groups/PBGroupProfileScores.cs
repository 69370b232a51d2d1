/*
 * Holds a group profile's scores by name and starts server requests to change or reload them. set
 * replaces the whole score table with values converted to double. UpdateScores and Refresh check
 * the caller's mode and id before building and executing a request that carries this object. Those
 * requests receive this instance, which holds the group through parent.
 */
using System.Collections;
using System.Collections.Generic;
using Miveria.Events;

namespace Miveria.Groups
{
    public class PBGroupProfileScores
    {
        public readonly PBUserGroup parent;

        public Dictionary<string, double> scores = new Dictionary<string, double>();

        public PBGroupProfileScores(PBUserGroup group)
        {
            parent = group;
        }

        /// <summary>
        /// Each value must be numeric; an integer from JSON (Int64) is converted
        /// to double.
        /// </summary>
        internal void set(IDictionary<string, object> data)
        {
            // Clearing first means names absent from the new data disappear. The source keys are
            // unique, so Add cannot hit a duplicate.
            scores.Clear();
            IDictionary<string, object> scoreun = (IDictionary<string, object>)data;
            foreach (KeyValuePair<string, object> kvp in scoreun)
            {
                scores.Add(kvp.Key, System.Convert.ToDouble(kvp.Value));
            }
        }

        /// <summary>
        /// A null caller throws NullReferenceException at the first check, before any request is
        /// built.
        /// </summary>
        public void UpdateScores(PBUser caller, IDictionary<string, string> score_update, string league_id = null, string TAG = null)
        {
            if (string.IsNullOrEmpty(caller.mode)) throw new System.Exception("caller mode cannot be empty");
            if (string.IsNullOrEmpty(caller.id)) throw new System.Exception("caller id cannot be empty");
            GroupScoreUpdateRequest request = new GroupScoreUpdateRequest(this, caller, score_update, league_id, TAG);
            request.Execute();
        }
        /// <summary>
        /// It uses the same caller checks as UpdateScores, so an empty mode or id throws before any
        /// request is sent.
        /// </summary>
        public void Refresh(PBUser caller, string TAG = null)
        {
            if (string.IsNullOrEmpty(caller.mode)) throw new System.Exception("caller mode cannot be empty");
            if (string.IsNullOrEmpty(caller.id)) throw new System.Exception("caller id cannot be empty");
            GroupScoreRefreshRequest request = new GroupScoreRefreshRequest(this, caller, TAG);
            request.Execute();
        }


    }
}
