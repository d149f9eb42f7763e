using BatchCloseOut.Entities;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class Er
    {
        /// <summary>
        /// Starts with an empty EdnaScoreCards set so a new Er has a usable collection before it is
        /// saved.
        /// </summary>
        public Er()
        {
            this.EdnaScoreCards = new HashSet<EdnaScoreCard>();
        }

        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public long ID { get; set; }

        /// <summary>
        ///  Sets/gets the profile  
        /// </summary> 
        public string profile { get; set; }

        /// <summary>
        ///  Sets/gets the ReportedRuleID  
        /// </summary> 
        public long ReportedRuleID { get; set; }

        /// <summary>
        /// Holds the score cards whose ErID points here. ReportedRule is keyed by ReportedRuleID.
        /// </summary>
        public virtual ICollection<EdnaScoreCard> EdnaScoreCards { get; set; }
        public virtual ReportedRule ReportedRule { get; set; }
    }
}
