/*
 * Summarizes one register: cash-in, cash-out and other totals, an optional denomination breakdown,
 * the cash records, and totals for cash, checks and tips.
 */
using System.Collections.Generic;
using System.Web;

namespace MobileApp.Model.CashTrackingModel
{
    public class RecordResponseData
    {
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public string AssignTo { get; set; }
        public double TotalCashInAmount { get; set; }
        public double TotalCashOutAmount { get; set; }
        public double TotalOtherCashAmount { get; set; }
        public DenominationDetail Denomination { get; set; }
        /// <summary>
        /// IsDenominationCount starts false and the totals start at zero, so an unfilled instance
        /// reports no cash rather than null.
        /// </summary>
        public bool IsDenominationCount { get; set; } = false;
        public List<CashRecordRequest> CashRecordData { get; set; }
        public double TotalCash { get; set; } = 0;
        public double TotalCheck { get; set; } = 0;
        public double TotalTipOnCard { get; set; } = 0;
        public int NoOfChecks { get; set; } = 0;
    }
}
