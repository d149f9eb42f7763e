/*
 * Holds one cash register closing record. It carries money totals by payment kind, optional counts
 * per denomination, owner and parent-user ids, and status flags.
 */
using System;

namespace MobileApp.DAL
{
    public class FinalCashRegister
    {
        public int ID { get; set; }
        /// <summary>
        /// The register and user ids are nullable, so a record can exist without them being set.
        /// </summary>
        public Nullable<int> RegisterId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> ParentUserId { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        /// <summary>
        /// Money values are nullable doubles, so null differs from zero and sums can carry binary
        /// floating-point rounding.
        /// </summary>
        public Nullable<double> TotalCashAmount { get; set; }
        public Nullable<double> TotalCashSale { get; set; }
        public Nullable<double> TotalCashInAmount { get; set; }
        public Nullable<double> TotalCashOutAmount { get; set; }
        public Nullable<double> TotalCheckAmount { get; set; }
        public Nullable<double> TotalTipOnCard { get; set; }
        public Nullable<double> ExtraCashAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        /// <summary>
        /// These are whole-number piece counts for each denomination, from 100 dollars down to 1
        /// cent, kept apart from the double totals.
        /// </summary>
        public Nullable<int> Count_dollar_100 { get; set; }
        public Nullable<int> Count_dollar_50 { get; set; }
        public Nullable<int> Count_dollar_20 { get; set; }
        public Nullable<int> Count_dollar_10 { get; set; }
        public Nullable<int> Count_dollar_5 { get; set; }
        public Nullable<int> Count_dollar_2 { get; set; }
        public Nullable<int> Count_dollar_1 { get; set; }
        public Nullable<int> Count_coin_50c { get; set; }
        public Nullable<int> Count_coin_25c { get; set; }
        public Nullable<int> Count_coin_10c { get; set; }
        public Nullable<int> Count_coin_5c { get; set; }
        public Nullable<int> Count_coin_1c { get; set; }
        /// <summary>
        /// The flags are plain bools, so an unset flag reads as false rather than null.
        /// </summary>
        public bool IsCountWithDenomination { get; set; }   
        public bool IsSubUser { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<int> CashSaleUserId { get; set; }
        /// <summary>
        /// The Actual* values are separate nullable amounts that sit beside TotalTipOnCard,
        /// TotalCheckAmount and TotalCashAmount.
        /// </summary>
        public Nullable<double> ActualTotalTip { get; set; }
        public Nullable<double> ActualTotalCheck { get; set; }
        public Nullable<double> ActualTotalCash { get; set; }
    }
}
