/*
 * Holds one past cash count. It shares most count fields with FinalCashCountRequest but lacks that
 * type's role, register status and house employee fields, and adds a cash record list plus start
 * and end times. Tallies default to 0 and money totals to "0.00" strings.
 * GetPastCountDetailResponse wraps it with a message and status.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetPastCountDetail
    {
        public int CashCountId { get; set; }
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public string MacAddress { get; set; }
        public string AssignTo { get; set; }
        public bool IsTPT { get; set; }
        public bool IsBluetooth { get; set; }
        public string DeviceName { get; set; }
        public int? ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public string CreatedDateTime { get; set; }
        /// <summary>
        /// Twelve piece counts, seven bill and five coin sizes, each defaulting to 0.
        /// </summary>
        public int Count_dollar_100 { get; set; }
        public int Count_dollar_50 { get; set; }
        public int Count_dollar_20 { get; set; }
        public int Count_dollar_10 { get; set; }
        public int Count_dollar_5 { get; set; }
        public int Count_dollar_2 { get; set; }
        public int Count_dollar_1 { get; set; }
        public int Count_coin_50c { get; set; }
        public int Count_coin_25c { get; set; }
        public int Count_coin_10c { get; set; }
        public int Count_coin_5c { get; set; }
        public int Count_coin_1c { get; set; }
        public bool IsCountWithDenomination { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public string TotalCheckAmount { get; set; } = "0.00";
        public List<CheckDetails> Checks { get; set; }
        /// <summary>
        /// Cash in and out entries, reusing CashRecordRequest; null until assigned.
        /// </summary>
        public List<CashRecordRequest> CashRecordData { get; set; }
        public string TotalCashSale { get; set; } = "0.00";
        public string TotalCashInAmount { get; set; } = "0.00";
        public string TotalCashOutAmount { get; set; } = "0.00";
        public string TotalTipOnCard { get; set; } = "0.00";
        public string ExtraCashAmount { get; set; } = "0.00";
        public string TotalCashAmount { get; set; } = "0.00";
        public string TotalAmount { get; set; } = "0.00";
        public int? CashSaleUserId { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Start and end times are plain strings, and nothing here parses or orders them.
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// Nullable but initialised to 0, so null appears only when set explicitly.
        /// </summary>
        public int? UserId { get; set; } = 0;
        public bool IsSubUser { get; set; } = false;

        /// <summary>
        /// Actual totals also default to "0.00", like the Total fields beside them.
        /// </summary>
        public string ActualTotalTip { get; set; } = "0.00";
        public string ActualTotalCash { get; set; } = "0.00";
        public string ActualTotalCheck { get; set; } = "0.00";
    }

    /// <summary>
    /// Pairs a message, string status code and status with one GetPastCountDetail payload.
    /// </summary>
    public class GetPastCountDetailResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public GetPastCountDetail ResponseData { get; set; }
    }
}
