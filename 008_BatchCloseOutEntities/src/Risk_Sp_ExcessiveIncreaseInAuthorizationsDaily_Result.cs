/*
 * Holds a merchant's authorization figures as optional decimals and an optional int, with
 * PercentIncrease kept as text; the class computes no average or percentage from them.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveIncreaseInAuthorizationsDaily_Result
    {
        public string MerchantID { get; set; }
        public Nullable<decimal> C90DaysAuthAmount { get; set; }
        public Nullable<int> C_DaysWAuth { get; set; }
        public Nullable<decimal> C90DaysAvgAuthAmount { get; set; }
        public Nullable<decimal> TodayAuthAmount { get; set; }
        public string PercentIncrease { get; set; }
    }
}
