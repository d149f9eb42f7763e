/*
 * Describes a reported rule result with an id, a description, details, a rule number, a result
 * code and a name, and owns two child collections.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class ReportedRule
    {
        public ReportedRule()
        {
            // Both sets start empty, so neither collection is null on a new instance.
            Ers = new HashSet<Er>();
            TestResults = new HashSet<TestResult>();
        }

        public long ID { get; set; }
        public string description { get; set; }
        public string details { get; set; }
        public int? ruleId { get; set; }
        public string resultCode { get; set; }
        public string name { get; set; }
        public virtual ICollection<Er> Ers { get; set; }
        public virtual ICollection<TestResult> TestResults { get; set; }
    }
}
