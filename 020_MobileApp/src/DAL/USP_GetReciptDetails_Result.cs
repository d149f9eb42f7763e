/*
 * Holds one receipt line with a text date, identifiers, an item name and an optional amount.
 * SystemTrace is a non-nullable int that reads 0 when unset, while IVULotoID and Amount may be
 * null.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class USP_GetReciptDetails_Result
    {
        public string Date { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public string RecieptNumber { get; set; }
        public string ControlNumber { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> Amount { get; set; }
    }
}
