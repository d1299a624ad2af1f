/*
 * Abstract base that gives a request the agent key, device name and device identifier, all
 * starting as empty strings.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("AgentKey={AgentKey}, Device={Device}, DeviceIdentifier={DeviceIdentifier}")]
    public abstract class AgentCredentialsRequest
    {
        public AgentCredentialsRequest()
        {
            AgentKey = "";
            Device = "";
            DeviceIdentifier = "";
        }

        public string AgentKey { get; set; }

        public string Device { get; set; }

        public string DeviceIdentifier { get; set; }
    }
}
