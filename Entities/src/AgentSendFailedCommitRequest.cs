/*
 * Device request that reports failed commit operations. Each AgentSendFailedCommitDetail holds the
 * operation, StoreFiles by default, the file name, the AmazonId and an optional sent time.
 * OperationsDetails starts null rather than empty, so readers must check for null before
 * iterating.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("Operation={Operation}, FileName={FileName}, AmazonId={AmazonId}")]
    public class AgentSendFailedCommitDetail
    {
        public AgentSendFailedCommitDetail()
        {
            Id = -1;
            Operation = AgentSendFailedCommitOperation.StoreFiles;
            FileName = null;
            AmazonId = null;
            SentTime = null;
        }

        public int Id { get; set; }

        public AgentSendFailedCommitOperation Operation { get; set; }

        public string FileName { get; set; }

        public string AmazonId { get; set; }

        public DateTime? SentTime { get; set; }
    }

    public class AgentSendFailedCommitRequest : AgentDeviceRequest
    {
        public AgentSendFailedCommitRequest()
        {
            OperationsDetails = null;
        }

        public List<AgentSendFailedCommitDetail> OperationsDetails { get; set; }
    }
}
