/*
 * Progress report from a device with three counters: pending, content pending and encrypt pending.
 * All counters start at zero and DeviceId at -1; the class does not derive from
 * AgentDeviceRequest.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("PendingCount={PendingCount}, ContentPendingCount={ContentPendingCount}, EncryptPendingCount={EncryptPendingCount}")]
    public class AgentProgressRequest
    {
        public AgentProgressRequest()
        {
            DeviceId = -1;
            PendingCount = 0;
            ContentPendingCount = 0;
            EncryptPendingCount = 0;
        }

        public int DeviceId { get; set; }

        public int PendingCount { get; set; }

        public int ContentPendingCount { get; set; }

        public int EncryptPendingCount { get; set; }
    }
}
