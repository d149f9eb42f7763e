using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Merchant, card, optional count and optional total; the class sums nothing and leaves the
    /// numbers null until they are set.
    /// </summary>
    public class Risk_Sp_DuplicateCardTransactionsMTD_Result
    {
        public string SNo { get; set; }
        public string MerchantID { get; set; }
        public string Card_Number { get; set; }
        public Nullable<int> C_Transaction { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
