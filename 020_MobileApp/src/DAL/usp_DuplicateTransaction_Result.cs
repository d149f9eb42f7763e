/*
 * Carries one row of duplicate-transaction totals per merchant and terminal; both total and
 * Transcount are nullable and may be null.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_DuplicateTransaction_Result
    {
        public Nullable<double> total { get; set; }
        public Nullable<int> Transcount { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
    }
}
