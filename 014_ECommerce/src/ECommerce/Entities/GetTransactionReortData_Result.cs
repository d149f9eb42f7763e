/*
 * Holds one transaction report row with nullable amounts and tax parts, text card and status
 * details, and a non-nullable SystemTrace. There is no logic, so every value is exactly what the
 * filler set.
 */
namespace ECommerce.Entities
{
    using System;

    /// <summary>
    /// Per-transaction report row, the fullest version, which adds ElvibexTransType.
    /// </summary>
    public class GetTransactionReortData_Result
    {
        public Nullable<long> RowNumber { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Non-nullable, so an unset row reads 0 here while the other numbers read null.
        /// </summary>
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        /// <summary>
        /// Total, TransactionAmount and the tax parts are separate nullable values. Nothing here
        /// computes one from the others, so Total need not equal the sum of the rest.
        /// </summary>
        public Nullable<double> Total { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        /// <summary>
        /// DeviceSerialNo and the property after it are plain strings with no format enforced.
        /// </summary>
        public string DeviceSerialNo { get; set; }
        public string ElvibexTransType { get; set; }
    }
}
