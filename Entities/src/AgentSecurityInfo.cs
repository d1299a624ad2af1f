/*
 * Security details reported for a device: Windows, CNG, BCrypt and BCrypt primitives versions,
 * FIPS compliance mode, algorithms used and Bitlocker status. These are public fields rather than
 * properties, and all of them default to empty strings or false.
 */
namespace Entities
{
    public class AgentSecurityInfo
    {
        public string WindowsVersion;
        public string CNGVersion;
        public string BCryptPrimitivesVersion;
        public string BCryptVersion;
        public bool FIPSComplianceMode;
        public string AlgorithmsUsed;
        public string BitlockerStatus;

        public AgentSecurityInfo()
        {
            DeviceId = -1;
            WindowsVersion = "";
            CNGVersion = "";
            BCryptPrimitivesVersion = "";
            BCryptVersion = "";
            FIPSComplianceMode = false;
            AlgorithmsUsed = "";
            BitlockerStatus = "";
        }

        public int DeviceId { get; set; }
    }
}
