/*
 * Holds a merchant, country code and card number as text, plus an optional count and an optional
 * decimal amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveForeignCardTransactionsDaily_Result
    {
        public string MerchantID { get; set; }
        public string Country_Code { get; set; }
        public string Card_Number { get; set; }
        public Nullable<int> C_Transaction { get; set; }
        public Nullable<decimal> Transaction_Amount { get; set; }
    }
}
