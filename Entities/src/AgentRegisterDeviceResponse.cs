/*
 * Two response shapes. AgentTokenResponse carries a token and an access token, both empty by
 * default. AgentRegisterDeviceResponse carries the device id, whether a new device was added, a
 * ResyncKey flag, and the install and uninstall keys; DeviceId is -1 until set.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("Token={Token}")]
    public class AgentTokenResponse
    {
        public AgentTokenResponse()
        {
            Token = "";
            AccessToken = "";
        }

        public string Token { get; set; }

        public string AccessToken { get; set; }
    }

    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}, IsNewDeviceAdded={IsNewDeviceAdded}, ResyncKey={ResyncKey}")]
    public class AgentRegisterDeviceResponse
    {
        public AgentRegisterDeviceResponse()
        {
            DeviceId = -1;
            IsNewDeviceAdded = false;
            ResyncKey = false;
            InstallKey = "";
            UninstallKey = "";
        }

        public int DeviceId { get; set; }

        public bool IsNewDeviceAdded { get; set; }

        public bool ResyncKey { get; set; }

        public string InstallKey { get; set; }

        public string UninstallKey { get; set; }
    }
}
