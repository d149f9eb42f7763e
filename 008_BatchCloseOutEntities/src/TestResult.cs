/*
 * Holds one test result linked to a ReportedRule through ReportedRuleID, together with its
 * Condition items.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class TestResult
    {
        public TestResult()
        {
            // Starting Conditions as an empty HashSet lets a new instance take items without a
            // null check.
            this.Conditions = new HashSet<Condition>();
        }

        public long ID { get; set; }
        public string test { get; set; }
        public Nullable<bool> fired { get; set; }
        public string details { get; set; }
        public string ts { get; set; }
        public string stage { get; set; }
        public long ReportedRuleID { get; set; }

        public virtual ICollection<Condition> Conditions { get; set; }
        public virtual ReportedRule ReportedRule { get; set; }
    }
}
