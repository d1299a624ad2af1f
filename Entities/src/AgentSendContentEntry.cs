/*
 * Content scan result for one file on a device: file, storage and folder ids, the parse outcome,
 * an optional broken description and per-filter AgentFileContentEntry results. ParseResult starts
 * as Successful, so a failed parse must set it explicitly. BrokenDescription starts null.
 */
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("FileId={FileId}, AmazonFileId={AmazonFileId}, ParseResult={ParseResult}")]
    public class AgentSendContentEntry
    {
        public AgentSendContentEntry()
        {
            FileId = -1;
            AmazonFileId = "";
            AmazonVersion = "";
            DeviceId = -1;
            FolderId = -1;
            ParseResult = EFileParseResult.Successful;
            BrokenDescription = null;
            Entries = new List<AgentFileContentEntry>();
        }

        public int FileId { get; set; }

        public string AmazonFileId { get; set; }

        public string AmazonVersion { get; set; }

        public int DeviceId { get; set; }

        public int FolderId { get; set; }

        public EFileParseResult ParseResult { get; set; }

        public string BrokenDescription { get; set; }

        public List<AgentFileContentEntry> Entries { get; set; }
    }
}
