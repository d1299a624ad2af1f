/*
 * Request for a portion of a device's files, with its response list of AgentFileInfo. StartId is a
 * nullable Guid, null by default, and PortionSize sets the portion size, starting at zero.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}, StartId={StartId}, PortionSize={PortionSize}")]
    public class AgentGetAllFilesRequest : AgentDeviceRequest
    {
        public AgentGetAllFilesRequest()
        {
            StartId = null;
            PortionSize = 0;
        }

        public Guid? StartId { get; set; }

        public int PortionSize { get; set; }
    }

    public class AgentGetAllFilesResponse
    {
        public AgentGetAllFilesResponse()
        {
            Items = new List<AgentFileInfo>();
        }

        public List<AgentFileInfo> Items { get; set; }
    }
}
