/*
 * Serializable settings for one classifier rule: rule type, the text and nearby words to match, a
 * minimum repeat count, sort order, case sensitivity and an entry-counting flag, plus an optional
 * file kind, file id, check method and scope list. The defaults give a case-insensitive
 * ContainText rule with empty text, and the nullable fields stay null until they are set.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    [Serializable()]
    [System.Diagnostics.DebuggerDisplay("RuleType={RuleType}, EntryCounter={EntryCounter}, CaseSensitive={CaseSensitive}")]
    public class AgentClassifierRule
    {
        public AgentClassifierRule()
        {
            RuleType = EMonitorRuleFilterType.ContainText;
            MinRepeat = 0;
            Text = "";
            SortOrder = 0;
            NearbyWords = "";
            EntryCounter = false;
            CaseSensitive = false;
            FileKind = null;
            FileId = null;
            CheckMethod = null;
            ContentFilterRuleScopeTypes = null;
        }

        public EMonitorRuleFilterType RuleType { get; set; }

        public int MinRepeat { get; set; }

        public string Text { get; set; }

        public int SortOrder { get; set; }

        public string NearbyWords { get; set; }

        public bool EntryCounter { get; set; }

        public bool CaseSensitive { get; set; }

        public EMonitorRuleFileKind? FileKind { get; set; }

        public string FileId { get; set; }

        public EMonitorRuleCheckMethod? CheckMethod { get; set; }

        public List<EContentFilterRuleScopeType> ContentFilterRuleScopeTypes { get; set; }
    }
}
