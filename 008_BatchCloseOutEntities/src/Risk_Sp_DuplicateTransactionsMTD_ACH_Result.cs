using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Merchant, card, optional count and optional decimal total, all stored as assigned with no
    /// logic attached.
    /// </summary>
    public class Risk_Sp_DuplicateTransactionsMTD_ACH_Result
    {
        public string SNo { get; set; }
        public string MerchantID { get; set; }
        public string Card_Number { get; set; }
        public Nullable<int> C_Transaction { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
