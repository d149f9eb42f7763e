/*
 * Mutable data carrier for a cash-register count. It holds the register and user identity, access
 * flags, a count for each note and coin denomination, running totals, and receipt and invoice
 * identifiers. It has no behaviour: callers fill the properties and pass the object on.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class AddCashRegisterRequest
    {
        public string LoggedInUserName { get; set; }
        public int CRId { get; set; }
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public bool IsMerchantDevicePin { get; set; }
        public bool IsAccessToCashDrawer { get; set; }
        public bool IsAccessToCashOutIn { get; set; }
        /// <summary>
        /// One count per note denomination, from 100 down to 1 dollar. The class never multiplies
        /// these into TotalCashCount, so any total must be set by the caller.
        /// </summary>
        public int Count_dollar_100 { get; set; }
        public int Count_dollar_50 { get; set; }
        public int Count_dollar_20 { get; set; }
        public int Count_dollar_10 { get; set; }
        public int Count_dollar_5 { get; set; }
        public int Count_dollar_2 { get; set; }
        public int Count_dollar_1 { get; set; }
        /// <summary>
        /// Coin counts follow the same pattern, from 50 cents down to 1 cent.
        /// </summary>
        public int Count_coin_50c { get; set; }
        public int Count_coin_25c { get; set; }
        public int Count_coin_10c { get; set; }
        public int Count_coin_5c { get; set; }
        public int Count_coin_1c { get; set; }
        /// <summary>
        /// Nullable but initialised to 0, so a fresh instance reads 0 rather than null unless null
        /// is assigned explicitly.
        /// </summary>
        public double? TotalCashCount { get; set; } = 0;
        public double? TotalSubmittedCash { get; set; } = 0;
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Dates are kept as plain strings, with no parsing or format check here.
        /// </summary>
        public string CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string ModifiedDate { get; set; }
        public int? UserId { get; set; }
        public int? ParentUserId { get; set; }
        public bool? IsSubUser { get; set; }
        /// <summary>
        /// These nullable user ids also start at 0 instead of null.
        /// </summary>
        public int? CashDrawerPermissionUserId { get; set; } = 0;
        public int? CashSaleUserId { get; set; } = 0;
        public double TotalCheck { get; set; } = 0;
        public double TotalTipOnCard { get; set; } = 0;
        public double TotalCash { get; set; } = 0;
        public int NoOfChecks { get; set; } = 0;
        public string FilterDate { get; set; }
        public bool IsLastSubmitted { get; set; }
        public string ReceiptNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsSubmittedToRegister { get; set; }
    }
}
