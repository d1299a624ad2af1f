/*
 * Request for a portion of a device's folders, with its response list of AgentFolderInfo. StartId
 * is a nullable int, null by default, and PortionSize sets the portion size, starting at zero.
 */
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}, StartId={StartId}, PortionSize={PortionSize}")]
    public class AgentGetAllFoldersRequest : AgentDeviceRequest
    {
        public AgentGetAllFoldersRequest()
        {
            StartId = null;
            PortionSize = 0;
        }

        public int? StartId { get; set; }

        public int PortionSize { get; set; }
    }

    public class AgentGetAllFoldersResponse
    {
        public AgentGetAllFoldersResponse()
        {
            Items = new List<AgentFolderInfo>();
        }

        public List<AgentFolderInfo> Items { get; set; }
    }
}
