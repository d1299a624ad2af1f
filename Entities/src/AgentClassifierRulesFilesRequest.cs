/*
 * Request and answer shapes for fetching files that classifier rules refer to. The request names a
 * device and a list of file ids. The answer returns one item per file with its id, a data string
 * and an optional file kind.
 */
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}")]
    public class AgentClassifierRulesFilesRequest : AgentDeviceRequest
    {
        public AgentClassifierRulesFilesRequest()
        {
            FileIds = new List<string>();
        }

        public List<string> FileIds { get; set; }
    }

    [System.Diagnostics.DebuggerDisplay("FileId={FileId}, Data={Data}")]
    public class AgentClassifierRulesFilesData
    {
        public AgentClassifierRulesFilesData()
        {
            FileId = null;
            Data = "";
            FileKind = null;
        }

        public string FileId { get; set; }

        public string Data { get; set; }

        public EMonitorRuleFileKind? FileKind { get; set; }
    }

    public class AgentClassifierRulesFilesAnswer
    {
        public AgentClassifierRulesFilesAnswer()
        {
            // Items starts null rather than empty, so readers must check for null.
            Items = null;
        }

        public List<AgentClassifierRulesFilesData> Items { get; set; }
    }
}
