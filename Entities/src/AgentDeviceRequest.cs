/*
 * Base request carrying only the DeviceId that derived requests extend.
 */
using System;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}")]
    public class AgentDeviceRequest
    {
        public Int32 DeviceId { get; set; }
    }
}
