/*
 * Data carrier for one cash entry on a register. It holds whether it is a cash out, a reason, one
 * selection flag per denomination, the cash in, cash out and other amounts, cash, check and tip
 * figures, and receipt, invoice, tender and payment identifiers. Several amounts and user ids
 * start at 0 so a fresh instance does not read them as null.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class CashRecordRequest
    {
        public int CashRecordId { get; set; }
        public int RegisterId { get; set; }
        public bool IsCashOut { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// One boolean per note and coin denomination, matching the Count_ properties of
        /// AddCashRegisterRequest. These carry only true or false, not quantities.
        /// </summary>
        public bool isSelected_dollar_100 { get; set; }
        public bool isSelected_dollar_50 { get; set; }
        public bool isSelected_dollar_20 { get; set; }
        public bool isSelected_dollar_10 { get; set; }
        public bool isSelected_dollar_5 { get; set; }
        public bool isSelected_dollar_2 { get; set; }
        public bool isSelected_dollar_1 { get; set; }
        public bool isSelected_coin_50c { get; set; }
        public bool isSelected_coin_25c { get; set; }
        public bool isSelected_coin_10c { get; set; }
        public bool isSelected_coin_5c { get; set; }
        public bool isSelected_coin_1c { get; set; }
        public bool isPastCount { get; set; }
        public bool isActive { get; set; }
        public bool isDeleted { get; set; }
        public string CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string ModifiedDate { get; set; }
        public bool isRegisterNew { get; set; }
        /// <summary>
        /// Nullable amounts initialised to 0; they become null only if a caller assigns null.
        /// </summary>
        public double? CashOutAmount { get; set; } = 0;
        public double? CashInAmount { get; set; } = 0;
        public double? OtherCashAmount { get; set; } = 0;
        public int? CashDrawerPermissionUserId { get; set; } = 0;
        public int? CashSaleUserId { get; set; } = 0;
        public string LoggedInUserName { get; set; }
        /// <summary>
        /// The non-nullable amounts and the check count also start at 0.
        /// </summary>
        public double CashAmount { get; set; } = 0;
        public double CheckAmount { get; set; } = 0;
        public double TotalTipOnCard { get; set; } = 0;
        public int NoOfCheck { get; set; } = 0;
        public int? ParentUserId { get; set; }
        public string UserName { get; set; }
        public string ReceiptNumber { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Kept as a string; the class does not check its format or time zone.
        /// </summary>
        public string InvoiceUTCDateTime { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public bool IsSale { get; set; }
    }
}
