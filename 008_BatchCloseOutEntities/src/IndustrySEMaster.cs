/*
 * Holds one Industry_SE_Number string with nullable created and updated timestamps, neither of
 * which is set automatically.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class IndustrySEMaster
    {
        public int Id { get; set; }
        public string Industry_SE_Number { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
    }
}
