/*
 * Statistics upload from a device: a version number, a file name and raw bytes, with Data null
 * until set.
 */
using System;

namespace Entities
{
    public class AgentSendStatisticRequest
    {
        public AgentSendStatisticRequest()
        {
            Version = 0;
            DeviceId = -1;
            FileName = "";
            Data = null;
        }

        public int Version { get; set; }

        public int DeviceId { get; set; }

        public string FileName { get; set; }

        public byte[] Data { get; set; }
    }
}
