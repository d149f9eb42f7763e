/*
 * Holds one pass-through fee setup as a single wide row: fee class, discount grids and rates,
 * per-item and monthly fees, dues, account and service charges, and flat and unit rates. Apart
 * from ID and IsVisaFlatTransactionFee, every non-string value is nullable, so an absent setting
 * reads null rather than zero. The row has no merchant field, so the caller must keep track of
 * which merchant it belongs to.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_GetVisaPassThruInterchangeFee_Result
    {
        public int ID { get; set; }
        public Nullable<int> VisaPassThruFeeClass { get; set; }
        public Nullable<int> VisaPassThruDiscountGridOne { get; set; }
        public Nullable<int> VisaPassThruDiscountGridTwo { get; set; }
        public Nullable<decimal> VisaPassThruVolume { get; set; }
        public Nullable<decimal> VisaPassThruOneDiscount { get; set; }
        public Nullable<decimal> VisaPassThruTwoDiscount { get; set; }
        public Nullable<decimal> VisaPassThruThreeDiscount { get; set; }
        public Nullable<decimal> VisaPassThruOtherItemRate { get; set; }
        public Nullable<decimal> VisaPassThruOtherVolume { get; set; }
        public Nullable<decimal> VisaPassThruDSEAuth { get; set; }
        public Nullable<decimal> VisaPassThruMonthlyNetDifToTwo { get; set; }
        public Nullable<decimal> VisaPassThruMonthlyMinimum { get; set; }
        public Nullable<decimal> TABSetup { get; set; }
        public Nullable<decimal> FailedTransaction { get; set; }
        public Nullable<decimal> MiscUSAePayFee { get; set; }
        public Nullable<decimal> VisaAnnualDues { get; set; }
        public Nullable<decimal> ChargeBackProcessingFee { get; set; }
        public Nullable<decimal> DebitFixedFee { get; set; }
        /// <summary>
        /// VisaPassThruFeatureV1Dual, DiscountType, MonthlyFixedFee and AutomaticLock are nullable
        /// bools, so each can be true, false or unset. DiscountType holds a flag, not a type name.
        /// </summary>
        public Nullable<bool> VisaPassThruFeatureV1Dual { get; set; }
        public Nullable<decimal> V1 { get; set; }
        public Nullable<decimal> V2 { get; set; }
        public Nullable<decimal> V3 { get; set; }
        public Nullable<decimal> V4 { get; set; }
        public Nullable<decimal> HotUtilityRate { get; set; }
        public Nullable<bool> DiscountType { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public Nullable<decimal> ServiceFee { get; set; }
        public Nullable<decimal> CreateAccount { get; set; }
        public Nullable<decimal> Monthlyfee { get; set; }
        public Nullable<bool> MonthlyFixedFee { get; set; }
        public Nullable<decimal> AssesedFee { get; set; }
        /// <summary>
        /// AssesedFeeDayOfMonth is a nullable int that this class does not range-check, so a value
        /// outside 1 to 31 is not rejected here.
        /// </summary>
        public Nullable<int> AssesedFeeDayOfMonth { get; set; }
        public Nullable<decimal> DailyDiscount { get; set; }
        public Nullable<decimal> TransactionFees { get; set; }
        public Nullable<decimal> MinMonthlyFees { get; set; }
        public Nullable<bool> AutomaticLock { get; set; }
        public string RemoteLoginUsername { get; set; }
        public string RemoteLoginPassword { get; set; }
        /// <summary>
        /// As on the other pass-through row, the flat-fee flag is a non-nullable bool defaulting to
        /// false, stored separately from the nullable VisaFlatTransactionFee.
        /// </summary>
        public bool IsVisaFlatTransactionFee { get; set; }
        public Nullable<decimal> VisaFlatTransactionFee { get; set; }
        public Nullable<decimal> TAB { get; set; }
        public Nullable<decimal> BASE2Rate { get; set; }
        public Nullable<decimal> VisaSmallTicketUnitRate { get; set; }
        public Nullable<decimal> VisaIRSReportingRate { get; set; }
    }
}
