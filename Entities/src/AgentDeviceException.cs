/*
 * Exception report from a device with time, type, message and details. It inherits the agent key
 * and device fields from AgentCredentialsRequest, and DeviceId defaults to -1.
 */
using System;

namespace Entities
{
    public class AgentDeviceException : AgentCredentialsRequest
    {
        public AgentDeviceException()
        {
            DateTime = new DateTime();
            Type = "";
            Message = "";
            Details = "";
            DeviceId = -1;
        }

        public DateTime DateTime { get; set; }

        public string Type { get; set; }

        public string Message { get; set; }

        public string Details { get; set; }

        public int DeviceId { get; set; }
    }
}
