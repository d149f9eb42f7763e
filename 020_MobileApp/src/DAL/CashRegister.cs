/*
 * Holds the state of one cash register: access flags, a whole-number count for each bill and coin
 * denomination, stored totals, audit fields and the users tied to it. The totals are separate
 * fields, so nothing in this class keeps TotalCashCount in step with the counts.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CashRegister
    {
        public int CRId { get; set; }
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public bool IsMerchantDevicePin { get; set; }
        public bool IsAccessToCashDrawer { get; set; }
        public bool IsAccessToCashOutIn { get; set; }
        /// <summary>
        /// Counts are pieces, not amounts: 3 in Count_dollar_20 and 4 in Count_coin_25c come to
        /// 61.00 in value, and any code that fills TotalCashCount has to do that sum itself.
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
        /// <summary>
        /// Nullable double, so a missing total is null rather than 0, and sums of cents held in
        /// double can carry rounding error.
        /// </summary>
        public Nullable<double> TotalCashCount { get; set; }
        /// <summary>
        /// Deletion is a flag on the row, not a removal of the row.
        /// </summary>
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> ParentUserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<int> CashDrawerPermissionUserId { get; set; }
        public Nullable<int> CashSaleUserId { get; set; }
        public Nullable<double> TotalSubmittedCash { get; set; }
        public bool IsLastSubmitted { get; set; }
    }
}
