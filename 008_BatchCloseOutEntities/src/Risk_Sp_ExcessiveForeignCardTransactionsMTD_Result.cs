/*
 * Mirrors the daily foreign-card row except that the amount is named TotalAmount; both numbers
 * stay null until assigned.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveForeignCardTransactionsMTD_Result
    {
        public string MerchantID { get; set; }
        public string Country_Code { get; set; }
        public string Card_Number { get; set; }
        public Nullable<int> C_Transaction { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
