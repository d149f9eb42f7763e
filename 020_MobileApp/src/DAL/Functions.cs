/*
 * Six plain result shapes with public get/set properties and no behavior, so whatever fills them
 * sets every value. Merchant name and address, tiered fee figures with signer details,
 * per-card-type totals, month/description/total lines and plan-code flags each get their own
 * class. Nullable numbers and flags stay null when nothing is set, and several amounts are carried
 * as text rather than numbers.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace MobileApp.DAL
{
    public class Payout_MerchantAddressELVIBEX_Result
    {
        public string MerchantName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
    }
    /// <summary>
    /// MerchantID is a nullable long here, while QuickBooks, ReceiptConfiguration and the TortaNor
    /// records hold a merchant id as a string, so matching across them needs a conversion.
    /// </summary>
    public class Payout_MerchantName_Result
    {
        public string MerchantName { get; set; }
        public long? MerchantID { get; set; }
    }
    /// <summary>
    /// Every number except ID is nullable, so a missing fee reads back as null instead of zero;
    /// adding a null decimal? to another decimal? gives null, so any sum of these fees turns null
    /// if one part is missing.
    /// </summary>
    public class Payout_GetOptbluetTieredElvibexDetails_Result
    {
        public int ID { get; set; }
        public int? ELVIBEXFeeClass { get; set; }
        public int? ELVIBEXTieredDiscountGridOne { get; set; }
        public int? ELVIBEXTieredDiscountGridTwo { get; set; }
        public decimal? ELVIBEXVolume { get; set; }
        public decimal? ELVIBEX1Discount { get; set; }
        public decimal? ELVIBEX1DiscountPercentage { get; set; }
        public decimal? ELVIBEX2Discount { get; set; }
        public decimal? ELVIBEX2DiscountPercentage { get; set; }
        public decimal? ELVIBEX3Discount { get; set; }
        public decimal? ELVIBEX3DiscountPercentage { get; set; }
        public decimal? ELVIBEXOtherItemRate { get; set; }
        public decimal? ELVIBEXOtherVolumePercentage { get; set; }
        public string NameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        /// <summary>
        /// Held as a string, so no date format is enforced and any comparison by date needs parsing
        /// first.
        /// </summary>
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public int? CountryCodeOfAuthorizedSignerID { get; set; }
        public string SENumber { get; set; }
        public int? AuthorizedSignerId { get; set; }
        public decimal? OtherItemRate { get; set; }
        public decimal? OtherVolume { get; set; }
        public decimal? WrightExpressOtherItemRate { get; set; }
        public int? ServiceTypeID { get; set; }
        public decimal? InquiryRate { get; set; }
        public decimal? PerTXNFee { get; set; }
        public decimal? MonthlyMinimum { get; set; }
        public decimal? DecRiskSurcharge { get; set; }
        public decimal? StmtProcessing { get; set; }
        public decimal? ClientRequestedOperator { get; set; }
        public decimal? UnauthorizedReturnFee { get; set; }
        public long? MerchantId { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchants { get; set; }
        /// <summary>
        /// A string, unlike the nullable int AuthorizedSignerId above, so the two cannot be
        /// compared without converting one.
        /// </summary>
        public string AuthorizedSignerIdTwo { get; set; }
        public decimal? QualDiscount { get; set; }
        public decimal? VoyagerOtherItemRate { get; set; }
        public decimal? MonthlyDailyDiscount { get; set; }
    }
    /// <summary>
    /// Amounts and the average are strings while the item counts are nullable ints, so totals
    /// cannot be recomputed without parsing: Amount "10" + Amount1 "5" gives "105", not 15.
    /// </summary>
    public class Payout_SummayByCardTypeELVIBEX_Result
    {
        public string Card_Type { get; set; }
        public string Average_Ticket { get; set; }
        public int? item { get; set; }
        public string Amount { get; set; }
        public int? Item1 { get; set; }
        public string Amount1 { get; set; }
        public string Total_Amount { get; set; }
    }
    public class Payout_TAXAMEX_Result
    {
        public string Month { get; set; }
        public string Description { get; set; }
        public string Total { get; set; }
    }
    /// <summary>
    /// The three brand flags are bool?, so a test written as IsVisa == true treats null as false
    /// and skips that row.
    /// </summary>
    public class Payout_GetQualNonQualMidQualByIndustryType_Result
    {
        public string Plancode { get; set; }
        public string QMN { get; set; }
        public bool? IsMaster { get; set; }
        public bool? IsVisa { get; set; }
        public bool? IsDiscover { get; set; }
    }
}
