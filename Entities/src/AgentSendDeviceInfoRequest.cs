/*
 * Device information report with the system and user names, agent version, an IsNet45 flag, a
 * ResetResyncKey flag and an optional list of AgentFltmcItem driver entries. Each entry has a
 * driver name, instance count, altitude and frame. DeviceFilterDrivers starts null rather than
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("DriverName={DriverName}, Altitude={Altitude}")]
    public class AgentFltmcItem
    {
        public AgentFltmcItem()
        {
            DriverName = "";
            NumInstances = 0;
            Altitude = 0.0;
            Frame = 0;
        }

        /// <summary>
        /// XORs the hash codes of all four properties and throws if DriverName is null. If a
        /// property changes after the item is placed in a hash set or dictionary key, its hash
        /// changes too.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return DriverName.GetHashCode() ^ NumInstances.GetHashCode() ^ Altitude.GetHashCode() ^ Frame.GetHashCode();
        }

        public string DriverName { get; set; }

        public int NumInstances { get; set; }

        public double Altitude { get; set; }

        public int Frame { get; set; }
    }

    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}, AgentVersion={AgentVersion}")]
    public class AgentSendDeviceInfoRequest : AgentDeviceRequest
    {
        public AgentSendDeviceInfoRequest()
        {
            SystemName = "";
            SystemUserName = "";
            AgentVersion = "";
            IsNet45 = false;
            ResetResyncKey = false;
            DeviceFilterDrivers = null;
        }

        public string SystemName { get; set; }

        public string SystemUserName { get; set; }

        public string AgentVersion { get; set; }

        public bool IsNet45 { get; set; }

        public bool ResetResyncKey { get; set; }

        public List<AgentFltmcItem> DeviceFilterDrivers { get; set; }
    }
}
