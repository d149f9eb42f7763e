/*
 * Declares plain data classes made only of auto-properties, with no methods, constructors,
 * validation or attributes, so each instance carries values and nothing computes, checks or links
 * them. Most money and rate columns are Nullable<decimal>, so an absent value stays null rather
 * than zero. A few tier values and a fee range use Nullable<double>, and several report classes
 * keep amounts, counts and dates as strings. Identifier types vary across classes (int, long,
 * nullable long, string), so code that joins or compares across them must convert and handle null
 * itself. Any link between classes is made by the code that uses them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Holds per-brand rates plus a per-brand ERRSurcharge. Naming is uneven: MasterCard has
    /// OtherVolume while Visa and Discover have OtherVolumePercent, so code that builds property
    /// names from a brand prefix must handle the mismatch.
    /// </summary>
    public class Payout_GetBundleERRDetails_Result
    {
        /// <summary>
        /// ID, MerchantId and PricingTypeID are non-nullable long, so they cannot hold null, and a
        /// freshly constructed instance has 0 in each until they are set.
        /// </summary>
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }
        /// <summary>
        /// A null rate means no value, which is not the same as a 0 rate. Lifted decimal arithmetic
        /// spreads null: null + 0.25m gives null, so a sum over these fields turns null unless each
        /// term is coalesced, for example with ?? 0m.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_ERRSurcharge { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaCredit_QualRate { get; set; }
        public Nullable<decimal> VisaCredit_ERRSurcharge { get; set; }
        public Nullable<decimal> VisaCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> VisaCredit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverCredit_QualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_ERRSurcharge { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherItemFee { get; set; }
        public Nullable<decimal> MasterCardCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverCredit_AuthorizationFee { get; set; }
    }

    /// <summary>
    /// Same layout as the ERR class above but without the three ERRSurcharge columns, and with the
    /// same OtherVolume versus OtherVolumePercent naming split between brands.
    /// </summary>
    public class Payout_GetBundlePassThruDetails_Result
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaCredit_QualRate { get; set; }
        public Nullable<decimal> VisaCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> VisaCredit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverCredit_QualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherItemFee { get; set; }
        public Nullable<decimal> MasterCardCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverCredit_AuthorizationFee { get; set; }
    }

    /// <summary>
    /// Adds MidQualRate and NonQualRate beside QualRate for each brand, giving three rate tiers per
    /// brand. Each tier is nullable on its own, so one brand can have a qualified rate and no
    /// non-qualified rate.
    /// </summary>
    public class Payout_GetBundleTieredDetails_Result
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_MidQualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_NonQualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaCredit_QualRate { get; set; }
        public Nullable<decimal> VisaCredit_MidQualRate { get; set; }
        public Nullable<decimal> VisaCredit_NonQualRate { get; set; }
        public Nullable<decimal> VisaCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> VisaCredit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverCredit_QualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_MidQualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_NonQualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherItemFee { get; set; }
        public Nullable<decimal> MasterCardCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverCredit_AuthorizationFee { get; set; }
    }

    /// <summary>
    /// Has no ID or merchant key, so an instance only has meaning next to the merchant it was read
    /// for. Nothing here relates LoanAmount, Interest, PaybackAmount and RemainingFee to each
    /// other; any such calculation is done by callers.
    /// </summary>
    public class Payout_GetCashAdvanceDetails_Result
    {
        public Nullable<decimal> LoanAmount { get; set; }
        public Nullable<decimal> Interest { get; set; }
        public Nullable<decimal> PaybackAmount { get; set; }
        public Nullable<decimal> RemainingFee { get; set; }
        public Nullable<System.DateTime> CashAdvanceStartDate { get; set; }
    }

    /// <summary>
    /// Id is a nullable int and FeeRange a nullable double. Double is binary floating point, so a
    /// value such as 0.1 is not held exactly, and comparing or adding it to the decimal fees
    /// elsewhere needs an explicit cast.
    /// </summary>
    public class Payout_GetFeeRangeELVIBEX_Result
    {
        public Nullable<int> Id { get; set; }
        public Nullable<double> FeeRange { get; set; }
    }

    /// <summary>
    /// The card flags are nullable bools, so a null flag is neither true nor false. A test like
    /// IsVisa == true treats null as false, while IsVisa != false treats null as true, so the form
    /// of the test decides how rows with a missing flag are handled.
    /// </summary>
    public class Payout_GetGegulatedNonRegulatedByIndustryType_Result
    {
        public string Plancode { get; set; }
        public string RegNon { get; set; }
        public Nullable<bool> IsMaster { get; set; }
        public Nullable<bool> IsVisa { get; set; }
        public Nullable<bool> IsDiscover { get; set; }
        public Nullable<bool> IsCredit { get; set; }
        public Nullable<decimal> PerItem { get; set; }
    }

    /// <summary>
    /// Shares the plan code and nullable card flags with the class above and adds CostPercent and
    /// the QMN string. PerItem is a separate nullable amount, so a row can carry a percent and no
    /// per-item value, or the reverse.
    /// </summary>
    public class Payout_GetInderchangeRateByIndustryType_Result
    {
        public string Plancode { get; set; }
        public Nullable<decimal> CostPercent { get; set; }
        public string QMN { get; set; }
        public Nullable<bool> IsMaster { get; set; }
        public Nullable<bool> IsVisa { get; set; }
        public Nullable<bool> IsDiscover { get; set; }
        public Nullable<bool> IsCredit { get; set; }
        public Nullable<decimal> PerItem { get; set; }
    }

    /// <summary>
    /// MonthYear is text, so sorting on it compares characters rather than calendar order. Serial
    /// is the only numeric field here, and MerchantID is a string, unlike the long merchant keys in
    /// the pricing results.
    /// </summary>
    public class Payout_GetMonthYearFromMerchantCreation_Result
    {
        public Nullable<long> Serial { get; set; }
        public string MonthYear { get; set; }
        public string MerchantID { get; set; }
    }

    /// <summary>
    /// MerchantId is a non-nullable long here, while the ERR and tiered Elvibex results use a nullable
    /// MerchantID. Joins across these types need a null check on that side.
    /// </summary>
    public class Payout_GetOptblueBundledElvibexDetails_Result
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// CreditCard, BundleType and PricingType are strings. Default string equality is ordinal
        /// and case-sensitive, so matching rows on these values depends on the exact casing stored.
        /// </summary>
        public string CreditCard { get; set; }
        public string BundleType { get; set; }
        public Nullable<decimal> QualifiedRate { get; set; }
        public Nullable<decimal> TransactionFee { get; set; }
        public Nullable<decimal> OtherPercentFee { get; set; }
        public Nullable<int> IndustryTypeId { get; set; }
        public string PricingType { get; set; }
        /// <summary>
        /// A non-nullable flag, so a missing database value would fail materialization. When it is
        /// false, ElvibexFlatTransactionFee is expected to be ignored even if it holds a value.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> ElvibexFlatTransactionFee { get; set; }
        /// <summary>
        /// LocationNumber is nullable, so a bundled row can exist without a location.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<decimal> OnePercentageAccessFee { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AuthorizationFee { get; set; }
        /// <summary>
        /// ELVIBEXOptBlueAccessFee sits beside OnePercentageAccessFee as a separate column. Nothing
        /// in the class chooses between them or adds them.
        /// </summary>
        public Nullable<decimal> ELVIBEXOptBlueAccessFee { get; set; }
        public Nullable<decimal> SwitchFee { get; set; }
    }

    /// <summary>
    /// The Elvibex ERR result mixes pricing with details of the authorized signer and uses an int ID,
    /// unlike the long ID of the bundled and keyed results.
    /// </summary>
    public class Payout_GetOptblueErrElvibexDetails_Result
    {
        public int ID { get; set; }
        public Nullable<int> AMEXERRFeeClass { get; set; }
        public Nullable<int> AMEXERRDiscountGridOne { get; set; }
        public Nullable<int> AMEXERRDiscountGridTwo { get; set; }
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
        public string FirstNameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        /// <summary>
        /// The signer title appears twice, as a nullable int id and as the string
        /// TitleofAuthorizedSignerTwo. Nothing here keeps the two consistent.
        /// </summary>
        public Nullable<int> TitleofAuthorizedSignerID { get; set; }
        public string TitleofAuthorizedSignerTwo { get; set; }
        /// <summary>
        /// The date of birth is a string rather than a DateTime, so any parsing or format check is
        /// left to the code that reads it.
        /// </summary>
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
        /// MerchantID here is Nullable&lt;long&gt; with a capital D. Comparing bundled.MerchantId
        /// == err.MerchantID compiles through lifted equality and gives false when MerchantID is
        /// null, so rows with no merchant silently drop out of such a match.
        /// </summary>
        public Nullable<long> MerchantID { get; set; }
        public Nullable<decimal> MonthlyDailyDiscount { get; set; }
        /// <summary>
        /// This non-nullable flag also appears in the bundled, keyed and tiered Elvibex classes. In
        /// every one of them a new instance defaults it to false.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> ElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> OnePercentageAccessFee { get; set; }
        public Nullable<decimal> AuthorizationFee { get; set; }
    }

    public class Payout_GetOptblueKeyedVsSwipedElvibexDetails_Result
    {
        /// <summary>
        /// Unlike the ERR and tiered Elvibex results, this class keeps a long ID and a non-nullable
        /// long MerchantId, matching the bundled result.
        /// </summary>
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// Keyed and swiped pricing each come as a rate plus a per-transaction fee. All four are
        /// nullable on their own, so one mode can be priced while the other is missing.
        /// </summary>
        public Nullable<decimal> KeyedRate { get; set; }
        public Nullable<decimal> KeyedTransactionFee { get; set; }
        public Nullable<decimal> SwipedRate { get; set; }
        public Nullable<decimal> SwipedTransactionFee { get; set; }
        public bool IsElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> ElvibexFlatTransactionFee { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<decimal> OnePercentageAccessFee { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AuthorizationFee { get; set; }
        public Nullable<decimal> ELVIBEXOptBlueAccessFee { get; set; }
    }

    /// <summary>
    /// Uses an int ID and a nullable long MerchantId, spelled MerchantId here but MerchantID in the
    /// ERR class. Code that maps or reflects by property name must use the exact spelling for each
    /// class.
    /// </summary>
    public class Payout_GetOptbluetTieredElvibexDetails_Result
    {
        public int ID { get; set; }
        public Nullable<int> ELVIBEXFeeClass { get; set; }
        public Nullable<int> ELVIBEXTieredDiscountGridOne { get; set; }
        public Nullable<int> ELVIBEXTieredDiscountGridTwo { get; set; }
        public Nullable<decimal> ELVIBEXVolume { get; set; }
        /// <summary>
        /// Each of the three Elvibex discount tiers has both an amount and a percentage column, and
        /// both can be null on their own.
        /// </summary>
        public Nullable<decimal> ELVIBEX1Discount { get; set; }
        public Nullable<decimal> ELVIBEX1DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEX2Discount { get; set; }
        public Nullable<decimal> ELVIBEX2DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEX3Discount { get; set; }
        public Nullable<decimal> ELVIBEX3DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEXOtherItemRate { get; set; }
        public Nullable<decimal> ELVIBEXOtherVolumePercentage { get; set; }
        /// <summary>
        /// The signer's first name is NameOfAuthorizedSigner here but FirstNameOfAuthorizedSigner
        /// in the ERR class, so code copying signer details between the two must map the fields by
        /// hand.
        /// </summary>
        public string NameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public Nullable<int> CountryCodeOfAuthorizedSignerID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// The signer id exists as a nullable int and, further down, as the string
        /// AuthorizedSignerIdTwo. Nothing here keeps the two in step.
        /// </summary>
        public Nullable<int> AuthorizedSignerId { get; set; }
        public Nullable<decimal> OtherItemRate { get; set; }
        public Nullable<decimal> OtherVolume { get; set; }
        /// <summary>
        /// This class has WrightExpressOtherItemRate where the ERR class has WrightOtherItemRate.
        /// The names differ while the type is the same.
        /// </summary>
        public Nullable<decimal> WrightExpressOtherItemRate { get; set; }
        public Nullable<int> ServiceTypeID { get; set; }
        public Nullable<decimal> InquiryRate { get; set; }
        public Nullable<decimal> PerTXNFee { get; set; }
        public Nullable<decimal> MonthlyMinimum { get; set; }
        public Nullable<decimal> DecRiskSurcharge { get; set; }
        public Nullable<decimal> StmtProcessing { get; set; }
        public Nullable<decimal> ClientRequestedOperator { get; set; }
        public Nullable<decimal> UnauthorizedReturnFee { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchants { get; set; }
        public string AuthorizedSignerIdTwo { get; set; }
        public Nullable<decimal> QualDiscount { get; set; }
        public Nullable<decimal> VoyagerOtherItemRate { get; set; }
        public Nullable<decimal> MonthlyDailyDiscount { get; set; }
        public bool IsElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> ElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> OnePercentageAccessFee { get; set; }
        public Nullable<decimal> AuthorizationFee { get; set; }
    }

    /// <summary>
    /// Each of the five tiers has three parts: a range kept as text, a nullable double value, and a
    /// nullable double amount. Nothing in the class ties a range to its value, so parsing the range
    /// text and choosing a tier is left to callers.
    /// </summary>
    public class Payout_GetQualAmountForERR_Result
    {
        public int ID { get; set; }
        public Nullable<int> Industry { get; set; }
        public string Tier1Range { get; set; }
        public string Tier2Range { get; set; }
        public string Tier3Range { get; set; }
        /// <summary>
        /// Tier values are double while most other rates in these classes are decimal, so mixing
        /// them in one expression needs an explicit cast.
        /// </summary>
        public Nullable<double> Tier1 { get; set; }
        public Nullable<double> Tier2 { get; set; }
        public Nullable<double> Tier3 { get; set; }
        public string Tier4Range { get; set; }
        public string Tier5Range { get; set; }
        public Nullable<double> Tier4 { get; set; }
        public Nullable<double> Tier5 { get; set; }
        public Nullable<double> Tier1Amount { get; set; }
        public Nullable<double> Tier2Amount { get; set; }
        public Nullable<double> Tier3Amount { get; set; }
        public Nullable<double> Tier4Amount { get; set; }
        public Nullable<double> Tier5Amount { get; set; }
        /// <summary>
        /// Region is free text, and Industry is a nullable int, so rows can lack either one.
        /// </summary>
        public string Region { get; set; }
    }

    /// <summary>
    /// Uses the same plan code, QMN and nullable card flags as the interchange-rate class but
    /// carries no cost or per-item amounts.
    /// </summary>
    public class Payout_GetQualNonQualMidQualByIndustryType_Result
    {
        public string Plancode { get; set; }
        public string QMN { get; set; }
        public Nullable<bool> IsMaster { get; set; }
        public Nullable<bool> IsVisa { get; set; }
        public Nullable<bool> IsDiscover { get; set; }
        public Nullable<bool> IsCredit { get; set; }
    }

    /// <summary>
    /// MCCCode is a string, so leading zeros are kept: "0742" and "742" are different keys. A
    /// lookup must match the stored text exactly.
    /// </summary>
    public class Payout_InterchangeLevelMCCMapping
    {
        public int Id { get; set; }
        public string MCCCode { get; set; }
        public string InterchangeLevel { get; set; }
    }

    /// <summary>
    /// Every business field, including Amount, TransactionCount, TransactionAmount and Date, is a
    /// string, so totals need parsing first. Parsing with the current culture can read decimal and
    /// thousands separators differently from machine to machine, while parsing with the invariant
    /// culture gives the same result everywhere.
    /// </summary>
    public class Payout_JennyReportData
    {
        public long ID { get; set; }
        public string SubMidId { get; set; }
        public string DBA { get; set; }
        public string PFId { get; set; }
        public string FSC { get; set; }
        public string Descriptor { get; set; }
        public string PlanCode { get; set; }
        public string Amount { get; set; }
        public string StatementDescriptor { get; set; }
        public string Detail { get; set; }
        public string TransactionCount { get; set; }
        public string Date { get; set; }
        public string PFAC { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// IsActive is a nullable bool, so a row can be neither active nor inactive, and a filter
        /// on == true leaves such rows out.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public string TransactionAmount { get; set; }
    }

    /// <summary>
    /// MerchantId and BatchNo are strings here while ID is an int. The brand fee columns are
    /// separate nullable decimals, and nothing in the class totals them.
    /// </summary>
    public class Payout_LacBrandFee
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string MerchantId { get; set; }
        public string BatchNo { get; set; }
        public Nullable<decimal> MCLacCrossBorderFee { get; set; }
        public Nullable<decimal> MCLacCrossBorderFeeLocal { get; set; }
        public Nullable<decimal> MCAICSInterregionalFeeCredit { get; set; }
        public Nullable<decimal> MCAICSInterregionalFeeDebit { get; set; }
        public Nullable<decimal> MCAuthorizationAcquirerAccessFee { get; set; }
        public Nullable<decimal> MCAcquirerDomesticAuthorizationFee { get; set; }
        public Nullable<decimal> MCDigitalEnablementFee { get; set; }
        public Nullable<decimal> VisaLACAPInternationalAcquirerFee { get; set; }
        public Nullable<decimal> VisaInternationalRequestFee { get; set; }
        public Nullable<decimal> VisaDomesticAcquirerFee { get; set; }
        public Nullable<decimal> VisaPurchaseCreditOriginalFee { get; set; }
        public Nullable<decimal> VisaAcquirerAdministrativeFee { get; set; }
        public Nullable<decimal> DiscoverDataUsageFee { get; set; }
        public Nullable<decimal> DiscoverInternationalServiceFee { get; set; }
        public Nullable<decimal> DiscoverInternationalProcessingFee { get; set; }
    }

    /// <summary>
    /// Identical to the address class below except that it has no ISUSbased flag. Copying from this
    /// shape into the other leaves ISUSbased false unless it is set on purpose.
    /// </summary>
    public class Payout_MerchantAddressELVIBEX_Result
    {
        public string MerchantName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
    }

    public class Payout_MerchantAddress_Result
    {
        public string MerchantName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// A non-nullable bool, so an address with unknown location still reads as false, meaning
        /// not US based.
        /// </summary>
        public bool ISUSbased { get; set; }
    }

    public class Payout_MerchantName_Result
    {
        public string MerchantName { get; set; }
        /// <summary>
        /// Pairs a name with a nullable long merchant id, so a name can come back with no id
        /// attached.
        /// </summary>
        public Nullable<long> MerchantID { get; set; }
    }

    /// <summary>
    /// MerchantId and BatchId are strings here, not longs. PayoutDone and IsCashAdvance are
    /// non-nullable, so a new instance starts as not paid out and not a cash advance until they are
    /// set.
    /// </summary>
    public class Payout_MerchantRemainingFee
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        public Nullable<decimal> RemainingFee { get; set; }
        public Nullable<System.DateTime> EntryDateTime { get; set; }
        public bool PayoutDone { get; set; }
        public Nullable<System.DateTime> ModifyDateTime { get; set; }
        public bool IsCashAdvance { get; set; }
    }

    /// <summary>
    /// TotalMonthEndFee and TotalOneTimeFee are stored beside their component fees, and nothing
    /// here recalculates them. Setting StatementFee to 10 and PCIFee to 5 does not make
    /// TotalMonthEndFee 15; whoever changes a component must update the total.
    /// </summary>
    public class Payout_MonthEndAndOneTimeFeeDeatils
    {
        public int ID { get; set; }
        public Nullable<decimal> StatementFee { get; set; }
        public Nullable<decimal> ChargebacksFee { get; set; }
        public Nullable<decimal> CloverFee { get; set; }
        public Nullable<decimal> PCIFee { get; set; }
        public Nullable<decimal> TransArmorFee { get; set; }
        public Nullable<decimal> WirelessFee { get; set; }
        public Nullable<decimal> TerminalRentalFee { get; set; }
        public Nullable<decimal> SupplyProgramFee { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        public Nullable<decimal> TotalMonthEndFee { get; set; }
        /// <summary>
        /// ApplyMonthEndfee and ApplyOneTimeFee are strings rather than bools, so callers decide
        /// which text counts as applying the fee. The default string comparison is case-sensitive.
        /// </summary>
        public string ApplyMonthEndfee { get; set; }
        public Nullable<decimal> CancellationFee { get; set; }
        public Nullable<decimal> PaperSuppliesFee { get; set; }
        public Nullable<decimal> EquipmentFee { get; set; }
        public Nullable<decimal> CustomerServiceFee { get; set; }
        public Nullable<decimal> TotalOneTimeFee { get; set; }
        public string ApplyOneTimeFee { get; set; }
        public string MerchantID { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Nyce, Pulse, Jeanie, Star and Accel are separate nullable amounts. No property in the
        /// class sums them.
        /// </summary>
        public Nullable<decimal> Nyce { get; set; }
        public Nullable<decimal> Pulse { get; set; }
        public Nullable<decimal> Jeanie { get; set; }
        public Nullable<decimal> Star { get; set; }
        public Nullable<decimal> Accel { get; set; }
    }

    /// <summary>
    /// Every transaction field is text, including amounts, dates, times and the cardholder number,
    /// so any arithmetic or date handling needs parsing first.
    /// </summary>
    public class Payout_MonthlyReportData
    {
        public long ID { get; set; }
        public string LocationID { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string AuthorizationDate { get; set; }
        public string ExternalMID { get; set; }
        public string DBAName { get; set; }
        public string CardholderNumber { get; set; }
        public string AuthorizationTime { get; set; }
        public string CardType { get; set; }
        public string AuthorizationAmount { get; set; }
        public string AuthorizationCode { get; set; }
        public string AuthorizationTransactionType { get; set; }
        public string InternalResponse { get; set; }
        public string ExpirationDate { get; set; }
        public string AddressVerificationService { get; set; }
        public string OriginalAuthorizationResponse { get; set; }
        public string OriginalAuthorizationResponseDescription { get; set; }
        public string IssuerName { get; set; }
        public string VisaTransactionID { get; set; }
        public string MasterCardBanknetReferenceNumber { get; set; }
        public string BINICA { get; set; }
        public string AccountUpdaterIndicator { get; set; }
        /// <summary>
        /// Fee names and cap indicators come as five numbered pairs rather than a collection. Code
        /// that walks them must name each pair, and a new pair means adding properties here.
        /// </summary>
        public string FeeName1 { get; set; }
        public string CapIndicator1 { get; set; }
        public string FeeName2 { get; set; }
        public string CapIndicator2 { get; set; }
        public string FeeName3 { get; set; }
        public string CapIndicator3 { get; set; }
        public string FeeName4 { get; set; }
        public string CapIndicator4 { get; set; }
        public string FeeName5 { get; set; }
        public string CapIndicator5 { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }

    /// <summary>
    /// Has the same shape as Payout_NetworkNameMaster below, an int Id and a NetworkName string.
    /// Nothing in the code tells the two apart except the class name.
    /// </summary>
    public class Payout_NetworkIdMaster
    {
        public int Id { get; set; }
        public string NetworkName { get; set; }
    }

    public class Payout_NetworkNameChild
    {
        public int Id { get; set; }
        public string ChildNetworkId { get; set; }
        /// <summary>
        /// ParentNetworkId has the same int type as the master classes' Id but is nullable, so a
        /// child row can lack a parent. ChildNetworkId is a string, so it is compared as text.
        /// </summary>
        public Nullable<int> ParentNetworkId { get; set; }
    }

    public class Payout_NetworkNameMaster
    {
        public int Id { get; set; }
        public string NetworkName { get; set; }
    }

    /// <summary>
    /// The four nullable flags share their names with the four one-time fee columns of the
    /// month-end class. A null flag is neither deducted nor not deducted, so the form of a caller's
    /// test decides how it is read.
    /// </summary>
    public class Payout_OneTimeFeeHistory
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public Nullable<bool> CancellationFeeDeduct { get; set; }
        public Nullable<bool> PaperSuppliesDeduct { get; set; }
        public Nullable<bool> EquipmentDeduct { get; set; }
        public Nullable<bool> CustomerServiceDeduct { get; set; }
    }

    /// <summary>
    /// All columns, including totals, rates and counts, are strings. Any sum or rate calculation
    /// needs parsing, and the underscore names must be used exactly as they stand when mapping by
    /// name.
    /// </summary>
    public class Payout_PassThruInterChDetail_Result
    {
        public string Product_Description { get; set; }
        public string Sales_Total { get; set; }
        public string Number_of_Transactions { get; set; }
        public string Rate { get; set; }
        public string Cost_Per_Trans { get; set; }
        public string Sub_Total { get; set; }
        public string Total_Interchange_Charges { get; set; }
    }
}
