/*
 * Device request listing the AmazonIds of files to delete, together with a PendingCount; the list
 * starts empty and the count at zero.
 */
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}, PendingCount={PendingCount}")]
    public class AgentDeleteFilesRequest : AgentDeviceRequest
    {
        public AgentDeleteFilesRequest()
        {
            PendingCount = 0;
            AmazonIds = new List<string>();
        }

        public int PendingCount { get; set; }

        public List<string> AmazonIds { get; set; }
    }
}
