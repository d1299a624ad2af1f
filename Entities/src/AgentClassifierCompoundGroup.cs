/*
 * Serializable group of classifier ids joined by one logical operator, And by default, with an
 * entry-counting flag; AgentClassifier keeps a list of these groups.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    [Serializable()]
    [System.Diagnostics.DebuggerDisplay("LogicalOperator={LogicalOperator}")]
    public class AgentClassifierCompoundGroup
    {
        public AgentClassifierCompoundGroup()
        {
            LogicalOperator = ECompoundLogicalOperator.And;
            EntryCounter = false;
            ClassifierIds = new List<int>();
        }

        public ECompoundLogicalOperator LogicalOperator { get; set; }

        public bool EntryCounter { get; set; }

        public List<int> ClassifierIds { get; set; }
    }
}
