/*
 * Carries one API transaction history row with amount, date, type, trace number, approval message,
 * card and issuer details, tax parts and device serial.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class GetAPITransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        /// <summary>
        /// Amount, Total, SalesTax and MuncipalTax are nullable double, so sums over rows must
        /// handle null; TransactionID, SystemTrace and UserID are plain int.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public string DeviceSerialNo { get; set; }
        public int UserID { get; set; }
    }
}
