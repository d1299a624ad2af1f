/*
 * Batch of AgentFullFileInfo records from one device with its pending count; the list starts empty
 * and DeviceId at -1.
 */
using System.Collections.Generic;

namespace Entities
{
    public class AgentFullFileInfoRequest
    {
        public AgentFullFileInfoRequest()
        {
            Files = new List<AgentFullFileInfo>();
            DeviceId = -1;
            PendingCount = 0;
        }

        public List<AgentFullFileInfo> Files { get; set; }

        public int DeviceId { get; set; }

        public int PendingCount { get; set; }
    }
}
