/*
 * Serializable settings for one classifier: identity, activation, match type, rules, extensions,
 * folder scope, cost, compound groups and a processed flag. ContainsExtension builds a normalized
 * extension set from Extensions on its first call and answers every later lookup from that set.
 * The set is built only once, so changes to Extensions after the first call do not affect the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entities
{
    [Serializable()]
    [System.Diagnostics.DebuggerDisplay("Id={Id}, Name={Name}, Type={Type}, Active={Active}")]
    public class AgentClassifier
    {
        /// <summary>
        /// Cache behind ContainsExtension; null means it has not been built yet.
        /// </summary>
        HashSet<string> extensionSet;

        public AgentClassifier()
        {
            Id = -1;
            Name = "";
            Caption = "";
            Active = false;
            Type = EMonitorFilterType.ByContent;
            IsSensitive = false;
            IsTemplate = false;
            RulesMatch = null;
            FileSourceType = null;
            Process = "";
            CompoundRootLogicalOperator = null;
            Rules = new List<AgentClassifierRule>();
            Extensions = new List<string>();
            FolderPath = null;
            FolderName = null;
            CountUniqueEntries = false;
            CostUSD = 0.0M;
            CompoundGroups = new List<AgentClassifierCompoundGroup>();
            Processed = false;
            extensionSet = null;
        }

        public Int32 Id { get; set; }

        public string Name { get; set; }

        public string Caption { get; set; }

        public bool Active { get; set; }

        public EMonitorFilterType Type { get; set; }

        public bool IsSensitive { get; set; }

        public bool IsTemplate { get; set; }

        public EMonitorFilterMatch? RulesMatch { get; set; }

        public EFileSourceType? FileSourceType { get; set; }

        public string Process { get; set; }

        public ECompoundLogicalOperator? CompoundRootLogicalOperator { get; set; }

        public List<AgentClassifierRule> Rules { get; set; }

        public List<string> Extensions { get; set; }

        public List<string> FolderPath { get; set; }

        public string FolderName { get; set; }

        public bool CountUniqueEntries { get; set; }

        public decimal CostUSD { get; set; }

        public List<AgentClassifierCompoundGroup> CompoundGroups { get; set; }

        public bool Processed { get; set; }

        /// <summary>
        /// Returns whether value is one of the Extensions, ignoring case. Entries are stored
        /// lower-cased with a leading dot, so "PDF" is stored as ".pdf". value is only lower-cased,
        /// so ".PDF" matches but "pdf" without a dot does not. A null value, or a null entry in
        /// Extensions when the set is built, throws NullReferenceException.
        /// </summary>
        public bool ContainsExtension(string value)
        {
            if (extensionSet == null)
            {
                extensionSet = new HashSet<string>();
                foreach (string ext in Extensions)
                {
                    string val = ext.ToLower();
                    // Adds the missing dot so "docx" and ".docx" are both stored as ".docx"; the
                    // HashSet keeps a single copy of duplicates.
                    if (!val.StartsWith("."))
                        val = "." + val;
                    
                    extensionSet.Add(val);
                }
            }

            return extensionSet.Contains(value.ToLower());
        }
    }
}
