/*
 * One transaction history row with its amount and tax values. TransactionID, SystemTrace and
 * UserID are non-nullable ints, so a NULL in those columns cannot be materialized. The double
 * amounts, taxes and date are nullable and come back as null when absent.
 */
using System;

namespace ECommerce.Entities
{
    public partial class GetAPITransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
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
