/*
 * Carries one row of a transaction report, numbered by RowNumber, with the transaction's amounts,
 * card details, server ids and device serial.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class GetTransactionReport_Result
    {
        /// <summary>
        /// RowNumber is a nullable long, while TransactionID and SystemTrace are non-nullable ints
        /// that read 0 when unset on a new instance.
        /// </summary>
        public Nullable<long> RowNumber { get; set; }
        public int TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public string CardNumber { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public string AcquirerRefData { get; set; }
        public string ServerId { get; set; }
        public Nullable<double> TipAmount { get; set; }
        /// <summary>
        /// UnadjustedServerId is held apart from ServerId, so a row can carry both values, and
        /// nothing here keeps them equal or different.
        /// </summary>
        public string UnadjustedServerId { get; set; }
        public string DeviceSerialNo { get; set; }
    }
}
