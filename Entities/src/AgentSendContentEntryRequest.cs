/*
 * Compact form for sending content scan results. AgentSendContentEntryRequest holds one
 * AgentContentEntryFile per file, each with its parse outcome and a list of AgentContentEntryItem
 * filter counts. Unlike AgentFileContentEntry, these items carry only counts, with no matched data
 * or timing.
 */
using System.Collections.Generic;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("FilterId={FilterId}, EntryCount={EntryCount}")]
    public class AgentContentEntryItem
    {
        public AgentContentEntryItem()
        {
            FilterId = -1;
            EntryCount = 0;
            UniqueEntryCount = 0;
        }

        public int FilterId { get; set; }

        public int EntryCount { get; set; }

        public int UniqueEntryCount { get; set; }
    }

    [System.Diagnostics.DebuggerDisplay("AmazonFileId={AmazonFileId}, ParseResult={ParseResult}")]
    public class AgentContentEntryFile
    {
        public AgentContentEntryFile()
        {
            AmazonFileId = "";
            // Starts as Successful, so a failed parse must set it explicitly.
            ParseResult = EFileParseResult.Successful;
            BrokenDescription = null;
            Entries = new List<AgentContentEntryItem>();
        }

        public string AmazonFileId { get; set; }

        public EFileParseResult ParseResult { get; set; }

        public string BrokenDescription { get; set; }

        public List<AgentContentEntryItem> Entries { get; set; }
    }

    [System.Diagnostics.DebuggerDisplay("DeviceId={DeviceId}")]
    public class AgentSendContentEntryRequest : AgentDeviceRequest
    {
        public AgentSendContentEntryRequest()
        {
            Files = new List<AgentContentEntryFile>();
			// Defaults to the four values 1, 4, 5 and 7; a caller can replace the array.
			FilterTypesToUpdate = new int[]{ 1, 4, 5, 7 };
        }

        public List<AgentContentEntryFile> Files { get; set; }

		public int[] FilterTypesToUpdate { get; set; }
    }
}
