/*
 * Holds a merchant, card number, optional count and optional decimal total; nothing is computed
 * from them here.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_DuplicateAccountTransactionsDaily_ACH_Result
    {
        public string SNo { get; set; }
        public string MerchantID { get; set; }
        public string Card_Number { get; set; }
        public Nullable<int> C_Transaction { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
