/*
 * Response to storing a file, holding its upload time, which is DateTime.MinValue until set.
 */
using System;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("UploadedTime={UploadedTime}")]
    public class AgentStoreFileResponse
    {
        public AgentStoreFileResponse()
        {
            UploadedTime = new DateTime();
        }

        public DateTime UploadedTime { get; set; }
    }
}
