/*
 * Row type filled by usp_detailReportDataForRetail; the card-digits reports filter these rows by
 * CardNumber and use AmountOfTransaction, then Total, then zero as the amount.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_detailReportDataForRetail_Result
    {
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
