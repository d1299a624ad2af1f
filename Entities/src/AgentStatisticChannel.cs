/*
 * Per-application channel settings: sub-service and shared-service flags, server id, display name,
 * optional process type and name, decrypt pattern and data upload permission. The defaults are
 * ServerId -1, PerPolicy decryption and Custom upload permission, and ProcessType and ProcessName
 * start null.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("IsSubService={IsSubService}, ServerId={ServerId}, ProcessName={ProcessName}, HumanName={HumanName}, DecryptPattern={DecryptPattern}")]
    public class AgentStatisticChannel
    {
        public AgentStatisticChannel()
        {
            IsSubService = false;
            ServerId = -1;
            HumanName = "";
            ProcessType = null;
            ProcessName = null;
            IsSharedService = false;
            DecryptPattern = EAppDecryptPattern.PerPolicy;
            DataUploadPermission = ApplicationDataUploadPermission.Custom;
        }

        public bool IsSubService { get; set; }

        public int ServerId { get; set; }

        public string HumanName { get; set; }

        public int? ProcessType { get; set; }

        public string ProcessName { get; set; }

        public bool IsSharedService { get; set; }

        public EAppDecryptPattern DecryptPattern { get; set; }

        public ApplicationDataUploadPermission DataUploadPermission { get; set; }
    }
}
