/*
 * Carries one manager-report row with every member nullable, matching ManagerReportData_Result
 * member for member and in the same order.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class ManagerReportDataNew_Result
    {
        public Nullable<int> TransactionID { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumberDigits { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Amount plus TipAmount is null if either is null, so 25.0 plus a null tip gives null; use
        /// GetValueOrDefault() for a 0 fallback.
        /// </summary>
        public Nullable<double> Amount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string ServerId { get; set; }
        public string AcquirerRefData { get; set; }
        /// <summary>
        /// Order is a string, so sorting by it follows text order, where "10" comes before "9".
        /// </summary>
        public string Order { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
    }
}
