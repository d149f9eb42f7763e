/*
 * One transaction: its ID, type, system trace, user, time, settled and Clover flags, Clover ID,
 * app version, and its amounts and taxes. TransactionID, SystemTrace and UserId are plain ints
 * that read 0 on a new instance, while the other value fields are nullable.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionInfo
    {
        public string CloverGeneratedId { get; set; }
        public Nullable<bool> IsClover { get; set; }
        public Nullable<bool> IsSettled { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public int TransactionID { get; set; }
        public string TransactionType { get; set; }
        public int UserId { get; set; }
        public string AppVersionName { get; set; }
        public string AppVersionNumber { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        /// <summary>
        /// Tax and total fields mix double (MuncipalTax, SalesTax, ServiceTax, Total) with decimal
        /// (NonTaxableAmount, ReducedStateTax, TaxableAmount), so adding them together needs an
        /// explicit cast.
        /// </summary>
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<decimal> NonTaxableAmount { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<decimal> TaxableAmount { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
