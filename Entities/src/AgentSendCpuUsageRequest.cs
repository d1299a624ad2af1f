/*
 * CPU usage report from a device for a send date: minimum, maximum and average usage, plus a list
 * of processes with event counts. The usage values start at 0.0, SendDate at DateTime.MinValue,
 * DeviceId at -1, and the process list starts empty.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// One process name with its event count, listed in AgentSendCpuUsageRequest.Processes.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("ProcessName={ProcessName}, EventCount={EventCount}")]
    public class AgentSendCpuUsageProcess
    {
        public AgentSendCpuUsageProcess()
        {
            ProcessName = "";
            EventCount = 0;
        }

        public string ProcessName { get; set; }

        public int EventCount { get; set; }
    }

    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}, AvgUsage={AvgUsage}")]
    public class AgentSendCpuUsageRequest
    {
        public AgentSendCpuUsageRequest()
        {
            DeviceId = -1;
            SendDate = new DateTime();
            MinUsage = 0.0;
            MaxUsage = 0.0;
            AvgUsage = 0.0;
            Processes = new List<AgentSendCpuUsageProcess>();
        }

        public int DeviceId { get; set; }

        public DateTime SendDate { get; set; }

        public double MinUsage { get; set; }

        public double MaxUsage { get; set; }

        public double AvgUsage { get; set; }

        public List<AgentSendCpuUsageProcess> Processes { get; set; }
    }
}
