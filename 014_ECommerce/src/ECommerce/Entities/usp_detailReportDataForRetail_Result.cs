/*
 * Holds one detail report row with trace number, reply message, time, type, payment mode, card
 * issuer and number, and two amounts.
 */
namespace ECommerce.Entities
{
    using System;
    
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
        /// AmountOfTransaction and Total are separate nullable doubles.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
