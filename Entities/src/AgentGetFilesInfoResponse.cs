/*
 * Response that gives, for each AmazonId, when the file and its monitor entries were uploaded and
 * whether the file is deleted. Both times are nullable and start null, so a missing upload shows
 * as null rather than a default date. The item list starts empty.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("AmazonId={AmazonId}, UploadedTime={UploadedTime}, MonitorEntriesUploadedTime={MonitorEntriesUploadedTime}")]
    public class AgentGetFilesItem
    {
        public AgentGetFilesItem()
        {
            AmazonId = "";
            UploadedTime = null;
            MonitorEntriesUploadedTime = null;
            IsDeleted = false;
        }

        public string AmazonId { get; set; }

        public DateTime? UploadedTime { get; set; }

        public DateTime? MonitorEntriesUploadedTime { get; set; }

        public bool IsDeleted { get; set; }
    }

    public class AgentGetFilesInfoResponse
    {
        public AgentGetFilesInfoResponse()
        {
            Items = new List<AgentGetFilesItem>();
        }

        public List<AgentGetFilesItem> Items { get; set; }
    }
}
