/*
 * Carries one terminal assignment: merchant and terminal ids, an optional AutoHostTime that is
 * null when unset, a created date, and two bool flags that are false unless set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class USP_GetAssignedTerminalIdList_Result
    {
        public string UserMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public string CreditMerchantID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool DatawireStatus { get; set; }
        public bool IsActive { get; set; }
    }
}
