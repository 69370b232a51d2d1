/*
 * Exposes static error events and a dispatcher that raises one of them by name. RaiseEvent matches
 * the name against the four event names and invokes that event with the given arguments. A name
 * that matches none of them is ignored.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Miveria.Events
{
    /// <summary>
    /// List of all Events raised by PBManager.
    /// </summary>
    public partial class PBManager
    {
        public static event System.Action<PBException, string> OnNetworkError;
        public static event System.Action<PBException, string> OnServerError;
        public static event System.Action<PBException, string> OnProfileLockedError;
        public static event System.Action<PBException, string> OnServerMaintenanceError;

        /// <summary>
        /// args must match the Action&lt;PBException, string&gt; signature: the response code
        /// passes an exception and the request TAG. DynamicInvoke throws if the count or types
        /// differ. The null checks skip events with no subscribers, because invoking a null
        /// delegate would throw.
        /// </summary>
        internal static void RaiseEvent(string event_name, params object[] args)
        {
            switch (event_name)
            {
                case "OnNetworkError":
                    if (PBManager.OnNetworkError != null)
                    {
                        PBManager.OnNetworkError.DynamicInvoke(args);
                    }
                    break;
                case "OnServerError":
                    if (PBManager.OnServerError != null)
                    {
                        PBManager.OnServerError.DynamicInvoke(args);
                    }
                    break;
                case "OnProfileLockedError":
                    if (PBManager.OnProfileLockedError != null)
                    {
                        PBManager.OnProfileLockedError.DynamicInvoke(args);
                    }
                    break;
                case "OnServerMaintenanceError":
                    if (PBManager.OnServerMaintenanceError != null)
                    {
                        PBManager.OnServerMaintenanceError.DynamicInvoke(args);
                    }
                    break;
            }
        }
    }
}
