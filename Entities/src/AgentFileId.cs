/*
 * Identifies a stored file by DeviceId, AmazonFileId and AmazonVersion, plus a PendingCount;
 * DeviceId defaults to -1.
 */
namespace Entities
{
    public class AgentFileId
    {
        public AgentFileId()
        {
            DeviceId = -1;
            AmazonFileId = "";
            AmazonVersion = "";
            PendingCount = 0;
        }

        public int DeviceId { get; set; }

        public string AmazonFileId { get; set; }

        public string AmazonVersion { get; set; }

        public int PendingCount { get; set; }
    }
}
