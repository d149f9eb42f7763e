/*
 * Carries one row for a retail detail report: trace number, approval message, timestamp, type,
 * payment mode, card issuer and number, and two nullable double amounts.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_detailReportDataForRetail_Result
    {
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// AmountOfTransaction and Total are both nullable; adding them with GetValueOrDefault()
        /// counts a null as 0.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
