/*
 * Carries one terminal row plus a nullable TotalRecord beside it; IsUsed defaults to false when
 * unset, while IsUsa, MerchantId and both dates may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TerminalIdListPaging_Result
    {
        public Nullable<int> TotalRecord { get; set; }
        public int Id { get; set; }
        public string TerminalId { get; set; }
        public bool IsUsed { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string AutoCloseHostTime { get; set; }
        public Nullable<bool> IsUsa { get; set; }
        public Nullable<int> MerchantId { get; set; }
    }
}
