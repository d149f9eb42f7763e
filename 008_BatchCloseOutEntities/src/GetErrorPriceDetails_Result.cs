/*
 * Holds one row of ERR pricing and signer details as plain settable properties with no logic. The
 * AMEXERR fields describe discount grids, tiered discounts and other-item values. Beside them sit
 * network and access fees and an authorized signer's name, title, birth date and country.
 * Service-level amounts include the inquiry rate, per-transaction fee, monthly minimum and
 * statement processing. Only ID is non-nullable, so every other number can stay null when it is
 * missing.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetErrorPriceDetails_Result
    {
        /// <summary>
        /// Elvibex grid and fee class values are nullable ints, so an unset choice is null rather than
        /// 0.
        /// </summary>
        public int ID { get; set; }
        public Nullable<int> AMEXERRFeeClass { get; set; }
        public Nullable<int> AMEXERRDiscountGridOne { get; set; }
        public Nullable<int> AMEXERRDiscountGridTwo { get; set; }
        /// <summary>
        /// The Elvibex ERR amounts are all nullable decimals, so callers check for null before any
        /// calculation.
        /// </summary>
        public Nullable<decimal> AMEXERRVolume { get; set; }
        public Nullable<decimal> AMEXERROneDiscount { get; set; }
        public Nullable<decimal> AMEXERROneDiscountPer { get; set; }
        public Nullable<decimal> AMEXERRTwoDiscount { get; set; }
        public Nullable<decimal> AMEXERRThreeDiscount { get; set; }
        public Nullable<decimal> AMEXERROtherItemRate { get; set; }
        public Nullable<decimal> AMEXERROtherVolume { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchants { get; set; }
        /// <summary>
        /// The signer's date of birth is kept as a string, so no date parsing or validation happens
        /// in this type.
        /// </summary>
        public string FirstNameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        /// <summary>
        /// Title and country are stored as nullable int ids, while TitleofAuthorizedSignerTwo is
        /// free text.
        /// </summary>
        public Nullable<int> TitleofAuthorizedSignerID { get; set; }
        public string TitleofAuthorizedSignerTwo { get; set; }
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public Nullable<int> CountryCodeOfAuthorizedSignerID { get; set; }
        public string SENumber { get; set; }
        public Nullable<decimal> OtherItemRate { get; set; }
        public Nullable<decimal> OtherVolume { get; set; }
        public Nullable<decimal> QualDiscount { get; set; }
        public Nullable<decimal> VoyagerOtherItemRate { get; set; }
        public Nullable<decimal> WrightOtherItemRate { get; set; }
        public Nullable<int> ServiceTypeID { get; set; }
        public Nullable<decimal> InquiryRate { get; set; }
        public Nullable<decimal> PerTXNFee { get; set; }
        public Nullable<decimal> MonthlyMinimum { get; set; }
        public Nullable<decimal> DecRiskSurcharge { get; set; }
        public Nullable<decimal> StmtProcessing { get; set; }
        public Nullable<decimal> ClientRequestedOperator { get; set; }
        public Nullable<decimal> UnauthorizedReturnFee { get; set; }
        /// <summary>
        /// MerchantID is a nullable long here, unlike the non-nullable merchant ids in the fee
        /// detail row, so this row may carry no merchant at all.
        /// </summary>
        public Nullable<long> MerchantID { get; set; }
        public Nullable<decimal> MonthlyDailyDiscount { get; set; }
    }
}
