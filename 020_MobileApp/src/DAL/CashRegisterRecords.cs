/*
 * Records one cash-in or cash-out entry against a register: the amount and a reason, which
 * denominations were selected, status flags, summary totals for cash, checks and card tips, and
 * the users and the final register it belongs to.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CashRegisterRecords
    {
        public int CashRecordId { get; set; }
        public int CT_UserId { get; set; }
        /// <summary>
        /// When true the entry is a cash-out, but CashInAmount and CashOutAmount are both nullable,
        /// so nothing here forces that only the matching amount is set.
        /// </summary>
        public bool IsCashOut { get; set; }
        public Nullable<double> CashInAmount { get; set; }
        public Nullable<double> CashOutAmount { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// These twelve flags only mark a denomination as selected and hold no counts, unlike the
        /// count fields of CashRegister.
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
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public bool isRegisterNew { get; set; }
        public Nullable<double> OtherCashAmount { get; set; }
        public Nullable<int> CashDrawerPermissionUserId { get; set; }
        public Nullable<int> CashSaleUserId { get; set; }
        public Nullable<int> ParentUserId { get; set; }
        /// <summary>
        /// TotalCash, TotalCheck and TotalTipOnCard are independent nullable doubles, so no rule
        /// here ties them to OtherCashAmount or to one another.
        /// </summary>
        public Nullable<double> TotalCash { get; set; }
        public Nullable<double> TotalCheck { get; set; }
        public Nullable<double> TotalTipOnCard { get; set; }
        /// <summary>
        /// NoOfChecks is a count and TotalCheck is an amount, and nothing in this class checks one
        /// against the other.
        /// </summary>
        public Nullable<int> NoOfChecks { get; set; }
        public Nullable<int> FinalCashRegisterId { get; set; }
    }
}
