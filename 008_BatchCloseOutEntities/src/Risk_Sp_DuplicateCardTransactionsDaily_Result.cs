using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Same five fields as the ACH daily row, but a separate type, so instances of one cannot be
    /// assigned to the other.
    /// </summary>
    public class Risk_Sp_DuplicateCardTransactionsDaily_Result
    {
        public string SNo { get; set; }
        public string MerchantID { get; set; }
        public string Card_Number { get; set; }
        public Nullable<int> C_Transaction { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
