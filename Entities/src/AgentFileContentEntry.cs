/*
 * Serializable match result for one file and one filter: how many entries and unique entries the
 * filter found, the matched strings if any, and how long processing took. The ids default to -1
 * and MatchedData to null.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    [Serializable()]
    [System.Diagnostics.DebuggerDisplay("FileId={FileId}, FilterId={FilterId}, EntryCount={EntryCount}, UniqueEntryCount={UniqueEntryCount}")]
    public class AgentFileContentEntry
    {
        public AgentFileContentEntry()
        {
            Id = -1;
            FileId = -1;
            FilterId = -1;
            EntryCount = 0;
            UniqueEntryCount = 0;
            MatchedData = null;
            ProcessDuration = 0;
        }

        public int Id { get; set; }

        public int FileId { get; set; }

        public int FilterId { get; set; }

        public int EntryCount { get; set; }

        public int UniqueEntryCount { get; set; }

        public List<string> MatchedData { get; set; }

        public long ProcessDuration { get; set; }
    }
}
