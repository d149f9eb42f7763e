/*
 * Holds one row of the receipt-details procedure: merchant and terminal ids, trace, receipt and
 * control numbers, and one item name with its amount.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class USP_GetReciptDetails_Result
    {
        public string Date { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        /// <summary>
        /// Nullable, so a row without an IVULotoID arrives as null rather than 0.
        /// </summary>
        public Nullable<int> IVULotoID { get; set; }
        public string RecieptNumber { get; set; }
        public string ControlNumber { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> Amount { get; set; }

      
    }
}
