/*
 * Request to register a device by identifier, name, device type, MAC address and agent type. The
 * defaults describe a Desktop device with a Windows agent, with empty strings elsewhere.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("Identifier={Identifier}, Name={Name}, DeviceType={DeviceType}")]
    public class AgentRegisterDeviceRequest
    {
        public AgentRegisterDeviceRequest()
        {
            Identifier = "";
            Name = "";
            DeviceType = EDeviceType.Desktop;
            MacAddress = "";
            AgentType = EDeviceAgentType.Windows;
        }
        
        public string Identifier { get; set; }

        public string Name { get; set; }

        public EDeviceType DeviceType{ get; set; }

        public string MacAddress { get; set; }

        public EDeviceAgentType AgentType { get; set; }
    }
}
