/*
 * Holds one interest entry with a name, a nullable category id and separate USA and PR flags.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetManageInterest_Result
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> InterestCategoryId { get; set; }
        public bool IsUSA { get; set; }
        public bool IsPR { get; set; }
    }
}
