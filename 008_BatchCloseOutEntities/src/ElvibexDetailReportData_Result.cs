/*
 * Holds one row of a detail transaction report: trace number, approval or decline message, date,
 * type, payment mode, card issuer and number, and the transaction amount and total.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold the data of Elvibex detail report.
    /// </summary>
    public class ElvibexDetailReportData_Result
    {
        public int SystemTrace { get; set; }

        public string ApprovedOrDeclinedMessage { get; set; }

        public DateTime? TransactionDateTime { get; set; }

        public string TransactionType { get; set; }

        public string PaymentMode { get; set; }

        public string CardIssuer { get; set; }

        public string CardNumber { get; set; }

        public double? AmountOfTransaction { get; set; }

        public double? Total { get; set; }
    }
}
