/*
 * Declares plain data classes for merchant pricing, score-card results, merchant identity rows,
 * external payment replies and equipment setup. They hold only auto-properties, with no methods
 * and no validation attributes. ERR holds one merchant's fee schedule and reaches
 * MerchantBasicInformation and PricingType through MerchantId and PricingTypeID. ERRTemplate
 * carries the same fee columns under matching names, while the two Above45 templates cover only
 * subsets, partly under other names. Several classes pair a scalar id with a virtual navigation,
 * and nothing here keeps the two in step.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Per-merchant fee schedule. Rates and fees are decimal?, so a missing value stays null
    /// instead of reading as 0. Code that sums them must handle null, since in C# null + 1.5m gives
    /// null and not 1.5m.
    /// </summary>
    public class ERR
    {
        public long ID { get; set; }
        /// <summary>
        /// Scalar key behind the MerchantBasicInformation navigation at the end of the class;
        /// setting one does not change the other here.
        /// </summary>
        public long MerchantId { get; set; }
        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_ERRSurcharge { get; set; }
        /// <summary>
        /// MasterCard credit and debit use the name OtherVolume, while Visa, Elvibex and Discover
        /// use OtherVolumePercent, so mapping by brand has to match these by hand.
        /// </summary>
        public decimal? MasterCardCredit_OtherVolume { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }
        public decimal? MasterCardDebit_Regulated { get; set; }
        public decimal? MasterCardDebit_NonRegulated { get; set; }
        public decimal? MasterCardDebit_RegulatedTransaction { get; set; }
        public decimal? MasterCardDebit_NonRegulatedTransaction { get; set; }
        /// <summary>
        /// MasterCard debit calls this Surcharge, while Visa and Discover debit call it
        /// SurchargeFee.
        /// </summary>
        public decimal? MasterCardDebit_Surcharge { get; set; }
        public decimal? MasterCardDebit_OtherVolume { get; set; }
        public decimal? MasterCardDebit_OtherItemFee { get; set; }
        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_ERRSurcharge { get; set; }
        public decimal? VisaCredit_OtherVolumePercent { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }
        public decimal? VisaDebit_Regulated { get; set; }
        public decimal? VisaDebit_NonRegulated { get; set; }
        public decimal? VisaDebit_SurchargeFee { get; set; }
        public decimal? VisaDebit_RegulatedTransaction { get; set; }
        public decimal? VisaDebit_NonRegulatedTransaction { get; set; }
        public decimal? VisaDebit_OtherVolumePercent { get; set; }
        public decimal? VisaDebit_OtherItemFee { get; set; }
        /// <summary>
        /// Free text with no set of allowed values in this class.
        /// </summary>
        public string FeeClass { get; set; }
        public decimal? Elvibex_QualRate { get; set; }
        public decimal? Elvibex_ERRSurcharge { get; set; }
        public decimal? Elvibex_OtherVolumePercent { get; set; }
        public decimal? Elvibex_OtherItemFee { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchantsPercent { get; set; }
        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_ERRSurcharge { get; set; }
        public decimal? DiscoverCredit_OtherVolumePercent { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }
        public decimal? DiscoverDebit_Regulated { get; set; }
        public decimal? DiscoverDebit_NonRegulated { get; set; }
        public decimal? DiscoverDebit_SurchargeFee { get; set; }
        public decimal? DiscoverDebit_RegulatedTransaction { get; set; }
        public decimal? DiscoverDebit_NonRegulatedTransaction { get; set; }
        public decimal? DiscoverDebit_OtherVolumePercent { get; set; }
        public decimal? DiscoverDebit_OtherItemFee { get; set; }
        public decimal? Debit_Rate { get; set; }
        public decimal? Debit_OtherVolumePercent { get; set; }
        public decimal? Debit_OtherItemFee { get; set; }
        /// <summary>
        /// This flag is a string, unlike the bool flags Debit_IsAnnualFee and
        /// Debit_IsNetworkAnnualFee, so its meaning rests on the text stored. The matching amount
        /// is Debit_PassThruNetworkFees two lines down.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
        /// <summary>
        /// Non-nullable long, so a new record holds 0 rather than null until set.
        /// </summary>
        public long PricingTypeID { get; set; }
        public decimal? Debit_PassThruNetworkFees { get; set; }
        /// <summary>
        /// Defaults to false. The five Debit_Annual_* strings and Debit_AnnualFee sit beside it,
        /// but nothing in the class ties them to the flag.
        /// </summary>
        public bool Debit_IsAnnualFee { get; set; }
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }
        public decimal? Debit_AnnualFee { get; set; }

        /// <summary>
        /// Same shape as the annual-fee block above: a bool flag, five per-network strings, a type
        /// string and an amount, none of them enforced against the flag.
        /// </summary>
        public bool Debit_IsNetworkAnnualFee { get; set; }
        public string Debit_NetworkAnnual_Nyce { get; set; }
        public string Debit_NetworkAnnual_Pulse { get; set; }
        public string Debit_NetworkAnnual_Jeanie { get; set; }
        public string Debit_NetworkAnnual_Star { get; set; }
        public string Debit_NetworkAnnual_Accel { get; set; }
        /// <summary>
        /// This name and debit_NetworkAnnualFee begin with a lowercase d. ERRTemplate spells them
        /// the same way, so name-based copying between the two still matches.
        /// </summary>
        public string debit_NetworkAnnualFeeType { get; set; }
        public decimal? debit_NetworkAnnualFee { get; set; }


        /// <summary>
        /// Debit discount rates exist for the three card brands only. There is no PinDebit discount
        /// rate, unlike the authorization and declined blocks below.
        /// </summary>
        public decimal? MasterCardDebit_DiscountRate { get; set; }
        public decimal? VisaDebit_DiscountRate { get; set; }
        public decimal? DiscoverDebit_DiscountRate { get; set; }


        /// <summary>
        /// One authorization fee for each brand and card type, plus PinDebit. That makes seven, and
        /// the declined-fee block below follows the same split.
        /// </summary>
        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? MasterCardDebit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? VisaDebit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverDebit_AuthorizationFee { get; set; }
        public decimal? PinDebit_AuthorizationFee { get; set; }


        public decimal? MasterCardCredit_DeclinedFee { get; set; }
        public decimal? MasterCardDebit_DeclinedFee { get; set; }
        public decimal? VisaCredit_DeclinedFee { get; set; }
        public decimal? VisaDebit_DeclinedFee { get; set; }
        public decimal? DiscoverCredit_DeclinedFee { get; set; }
        public decimal? DiscoverDebit_DeclinedFee { get; set; }
        public decimal? PinDebit_DeclinedFee { get; set; }

        public decimal? Pinless_Sales_Discount { get; set; }

        public decimal? Signature_Debit_Sales_Discount { get; set; }

        /// <summary>
        /// Both navigations are virtual, so a derived type may override how they are read or set.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual PricingType PricingType { get; set; }
    }

    /// <summary>
    /// Template of default pricing values. It has no merchant key and no navigations, so it is only
    /// a source of numbers. Its names differ from ERR in places (Elvibex_Qual_Rate vs Elvibex_QualRate,
    /// VisaDebit_Surcharge vs VisaDebit_SurchargeFee), so copying into ERR must map each field by
    /// hand.
    /// </summary>
    public class ERRAbove45TransAndExistingMerchantTemplate
    {
        public long ID { get; set; }
        /// <summary>
        /// This template has no OtherVolume, RegulatedTransaction, DiscountRate, authorization,
        /// declined or annual-fee fields, so it supplies no value for those ERR columns.
        /// </summary>
        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_ERRSurcharge { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }
        public decimal? MasterCardDebit_Regulated { get; set; }
        public decimal? MasterCardDebit_NonRegulated { get; set; }
        public decimal? MasterCardDebit_Surcharge { get; set; }
        public decimal? MasterCardDebit_OtherItemFee { get; set; }
        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_ERRSurcharge { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }
        public decimal? VisaDebit_Regulated { get; set; }
        public decimal? VisaDebit_NonRegulated { get; set; }
        public decimal? VisaDebit_Surcharge { get; set; }
        public decimal? VisaDebit_OtherItemFee { get; set; }
        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_ERRSurcharge { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }
        public decimal? DiscoverDebit_Regulated { get; set; }
        public decimal? DiscoverDebit_NonRegulated { get; set; }
        /// <summary>
        /// Named DiscoverDebit_Surcharge here, while ERR uses DiscoverDebit_SurchargeFee.
        /// MasterCardDebit_Surcharge above does match ERR's name.
        /// </summary>
        public decimal? DiscoverDebit_Surcharge { get; set; }
        public decimal? DiscoverDebit_OtherItemFee { get; set; }
        public decimal? Debit_Rate { get; set; }
        public decimal? Debit_OtherItemFee { get; set; }
        /// <summary>
        /// A string, the same type ERR uses for this flag, so it can be assigned across without
        /// conversion.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
       
       
        public decimal? Elvibex_Qual_Rate { get; set; }
        public decimal? Elvibex_ERR_Surcharge { get; set; }
        public decimal? Elvibex_Other_Item_Fee { get; set; }
        /// <summary>
        /// ERR has no Elvibex_-prefixed network or card-not-present field. Its unprefixed
        /// NetworkFee and CardNotPresentFee are the nearest names.
        /// </summary>
        public decimal? Elvibex_Network_Fee { get; set; }
        public decimal? Elvibex_Card_Not_Present_Fee { get; set; }

    }
    /// <summary>
    /// Template whose columns only partly overlap ERR. It has no Discover credit qualified rate and
    /// no surcharge fields except for Elvibex. It adds a block of brand pass-through fees.
    /// </summary>
    public class ERRAbove45TransTemplate
    {
        public long ID { get; set; }
        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }
        public decimal? MasterCardDebit_Regulated { get; set; }
        public decimal? MasterCardDebit_NonRegulated { get; set; }
        public decimal? MasterCardDebit_OtherItemFee { get; set; }
        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }
        public decimal? VisaDebit_Regulated { get; set; }
        public decimal? VisaDebit_NonRegulated { get; set; }
        public decimal? VisaDebit_OtherItemFee { get; set; }
        /// <summary>
        /// These three Elvibex names match ERR exactly, unlike the underscored forms in
        /// ERRAbove45TransAndExistingMerchantTemplate.
        /// </summary>
        public decimal? Elvibex_QualRate { get; set; }
        public decimal? Elvibex_ERRSurcharge { get; set; }
        public decimal? Elvibex_OtherItemFee { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }
        public decimal? DiscoverDebit_Regulated { get; set; }
        public decimal? DiscoverDebit_NonRegulated { get; set; }
        public decimal? DiscoverDebit_OtherItemFee { get; set; }
        public decimal? Debit_Rate { get; set; }
        public decimal? Debit_OtherItemFee { get; set; }
        public string Debit_IsPassThruNetworkFees { get; set; }
        /// <summary>
        /// A lone flag with no amount beside it, unlike the pairs that follow.
        /// </summary>
        public bool PassallBrandFees { get; set; }
        /// <summary>
        /// Each IsX bool pairs with a decimal? X. The flag defaults to false and the amount to
        /// null, and nothing in the class stops a true flag with a null amount, or a false flag
        /// with a value. ERR has none of these pass-through columns.
        /// </summary>
        public bool IsMCKilobyteFee { get; set; }
        public decimal? MCKilobyteFee { get; set; }
        public bool IsMCLicenseFee { get; set; }
        public decimal? MCLicenseFee { get; set; }
        public bool IsVisaIntegrityFee { get; set; }
        public decimal? VisaIntegrityFee { get; set; }
        public bool IsMC_CrossBorder { get; set; }
        public decimal? MC_CrossBorder { get; set; }
        public bool IsVisaInternationalFee { get; set; }
        public decimal? VisaInternationalFee { get; set; }
        public bool IsDiscoverCrossBorder { get; set; }
        public decimal? DiscoverCrossBorder { get; set; }
        public bool IsVisaFileTransmissionFee { get; set; }
        public decimal? VisaFileTransmissionFee { get; set; }
        public bool IsVisaCreditVoucher { get; set; }
        public decimal? VisaCreditVoucher { get; set; }
        public bool IsVisaDBVoucher { get; set; }
        public decimal? VisaDBVoucher { get; set; }
        public bool IsMCICAAVSCardPresentFee { get; set; }
        public decimal? MCICAAVSCardPresentFee { get; set; }
        public bool IsMCICAAVSCardNotPresentFee { get; set; }
        public decimal? MCICAAVSCardNotPresentFee { get; set; }
        public bool IsMasterCardCredit { get; set; }
        public decimal? MasterCardCredit { get; set; }
        public bool IsMasterCardDebit { get; set; }
        public decimal? MasterCardDebit { get; set; }
        public bool IsVisaCredit { get; set; }
        public decimal? VisaCredit { get; set; }
        public bool IsVisaDebit { get; set; }
        public decimal? VisaDebit { get; set; }
        public bool IsDiscoverCredit { get; set; }
        public decimal? DiscoverCredit { get; set; }
        public bool IsDiscoverDebit { get; set; }
        public decimal? DiscoverDebit { get; set; }
        public bool IsElvibexNetwork { get; set; }
        public decimal? ElvibexNetwork { get; set; }
        public bool IsACHReject { get; set; }
        public decimal? ACHReject { get; set; }
        /// <summary>
        /// Statement and Chargebacks have no Is flag, so a null amount is their only way to be
        /// absent.
        /// </summary>
        public decimal? Statement { get; set; }
        public decimal? Chargebacks { get; set; }
        /// <summary>
        /// The last flag and amount pair, following the same rule as the ones above.
        /// </summary>
        public bool IsUSAssessment { get; set; }
        public decimal? USAssessment { get; set; }

    }

    /// <summary>
    /// Same fee columns as ERR, with identical names and types. It lacks MerchantId and both
    /// navigations and adds AverageTransactionSize and pricingTemplateConditionId, so a copy into
    /// ERR can match every shared column by name.
    /// </summary>
    public class ERRTemplate
    {
        public long ID { get; set; }
        /// <summary>
        /// Stored as a string, so comparing sizes needs parsing. As text, "100" sorts before "45"
        /// because '1' comes before '4'.
        /// </summary>
        public string AverageTransactionSize { get; set; }
        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_ERRSurcharge { get; set; }
        public decimal? MasterCardCredit_OtherVolume { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }
        public decimal? MasterCardDebit_Regulated { get; set; }
        public decimal? MasterCardDebit_NonRegulated { get; set; }
        public decimal? MasterCardDebit_RegulatedTransaction { get; set; }
        public decimal? MasterCardDebit_NonRegulatedTransaction { get; set; }
        public decimal? MasterCardDebit_Surcharge { get; set; }
        public decimal? MasterCardDebit_OtherVolume { get; set; }
        public decimal? MasterCardDebit_OtherItemFee { get; set; }
        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_ERRSurcharge { get; set; }
        public decimal? VisaCredit_OtherVolumePercent { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }
        public decimal? VisaDebit_Regulated { get; set; }
        public decimal? VisaDebit_NonRegulated { get; set; }
        public decimal? VisaDebit_SurchargeFee { get; set; }
        public decimal? VisaDebit_RegulatedTransaction { get; set; }
        public decimal? VisaDebit_NonRegulatedTransaction { get; set; }
        public decimal? VisaDebit_OtherVolumePercent { get; set; }
        public decimal? VisaDebit_OtherItemFee { get; set; }
        public string FeeClass { get; set; }
        public decimal? Elvibex_QualRate { get; set; }
        public decimal? Elvibex_ERRSurcharge { get; set; }
        public decimal? Elvibex_OtherVolumePercent { get; set; }
        public decimal? Elvibex_OtherItemFee { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchantsPercent { get; set; }
        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_ERRSurcharge { get; set; }
        public decimal? DiscoverCredit_OtherVolumePercent { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }
        public decimal? DiscoverDebit_Regulated { get; set; }
        public decimal? DiscoverDebit_NonRegulated { get; set; }
        public decimal? DiscoverDebit_SurchargeFee { get; set; }
        public decimal? DiscoverDebit_RegulatedTransaction { get; set; }
        public decimal? DiscoverDebit_NonRegulatedTransaction { get; set; }
        public decimal? DiscoverDebit_OtherVolumePercent { get; set; }
        public decimal? DiscoverDebit_OtherItemFee { get; set; }
        public decimal? Debit_Rate { get; set; }
        public decimal? Debit_OtherVolumePercent { get; set; }
        public decimal? Debit_OtherItemFee { get; set; }
        public string Debit_IsPassThruNetworkFees { get; set; }
        /// <summary>
        /// A non-nullable long, while pricingTemplateConditionId at the end of the class is an
        /// int?, so the two ids take different types.
        /// </summary>
        public long PricingTypeID { get; set; }
        public decimal? Debit_PassThruNetworkFees { get; set; }
        public bool Debit_IsAnnualFee { get; set; }
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }

        public decimal? Debit_AnnualFee { get; set; }

        public bool Debit_IsNetworkAnnualFee { get; set; }
        public string Debit_NetworkAnnual_Nyce { get; set; }
        public string Debit_NetworkAnnual_Pulse { get; set; }
        public string Debit_NetworkAnnual_Jeanie { get; set; }
        public string Debit_NetworkAnnual_Star { get; set; }
        public string Debit_NetworkAnnual_Accel { get; set; }
        public string debit_NetworkAnnualFeeType { get; set; }
        public decimal? debit_NetworkAnnualFee { get; set; }
        public decimal? MasterCardDebit_DiscountRate { get; set; }
        public decimal? VisaDebit_DiscountRate { get; set; }
        public decimal? DiscoverDebit_DiscountRate { get; set; }


        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? MasterCardDebit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? VisaDebit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverDebit_AuthorizationFee { get; set; }
        public decimal? PinDebit_AuthorizationFee { get; set; }


        public decimal? MasterCardCredit_DeclinedFee { get; set; }
        public decimal? MasterCardDebit_DeclinedFee { get; set; }
        public decimal? VisaCredit_DeclinedFee { get; set; }
        public decimal? VisaDebit_DeclinedFee { get; set; }
        public decimal? DiscoverCredit_DeclinedFee { get; set; }
        public decimal? DiscoverDebit_DeclinedFee { get; set; }
        public decimal? PinDebit_DeclinedFee { get; set; }

        public decimal? Pinless_Sales_Discount { get; set; }

        public decimal? Signature_Debit_Sales_Discount { get; set; }
        /// <summary>
        /// A nullable int with a lowercase first letter. No navigation in this class uses it.
        /// </summary>
        public int? pricingTemplateConditionId { get; set; }
    }
    /// <summary>
    /// One result row under an EdnaScoreCard, reached through EdnaScoreCardID and the virtual
    /// navigation.
    /// </summary>
    public class Etr
    {
        public long ID { get; set; }
        public string test { get; set; }
        /// <summary>
        /// bool? has three states, so a filter on fired == true leaves out rows whose value is
        /// null, as well as false ones.
        /// </summary>
        public bool? fired { get; set; }
        public string details { get; set; }
        /// <summary>
        /// ts and stage are strings, so ordering by ts compares text, not time.
        /// </summary>
        public string ts { get; set; }
        public string stage { get; set; }
        public long EdnaScoreCardID { get; set; }
        public string MoreDocument { get; set; }
        public string Status { get; set; }
        public virtual EdnaScoreCard EdnaScoreCard { get; set; }
    }
    /// <summary>
    /// Merchant identity row tied to a User by UserID. It declares no ID or Id property.
    /// </summary>
    public class TelnoTorInfo
    {
        public string MerchantTaxID { get; set; }
        public string MerchantNumber { get; set; }
        /// <summary>
        /// Non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int UserID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantState { get; set; }
        public string MerchantCity { get; set; }
        /// <summary>
        /// Zip and the merchant and tax numbers are strings, so any leading zeros stored are kept
        /// as given.
        /// </summary>
        public string MerchantZip { get; set; }
        public string InstitutionNumber { get; set; }
        public string ControlNumber { get; set; }
        /// <summary>
        /// Non-nullable int, so it reads as 0 when unset.
        /// </summary>
        public int ObnoTiaId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CreatedBy { get; set; }
        public string ELVIBEXMerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
        /// <summary>
        /// Is_ELVIBEX_Processor and Is_ELVIBEX_OptBlue default to false. The region, seller and SE
        /// number strings beside them are not tied to these flags here.
        /// </summary>
        public bool Is_ELVIBEX_Processor { get; set; }
        public string Merchant_SE_Number { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
        public string ELVIBEX_OptBlue_Region { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string PFAC_MID { get; set; }
        public int? MerchantTypeId { get; set; }
        /// <summary>
        /// Non-nullable decimal, so an unset amount and an amount of 0 look the same.
        /// </summary>
        public decimal ELVIBEXDirectTransactionAmount { get; set; }
        public string FormatCode { get; set; }
        public string ELVIBEX_Terminal_ID { get; set; }
        /// <summary>
        /// Virtual navigation matching UserID.
        /// </summary>
        public virtual User User { get; set; }
    }
    /// <summary>
    /// Same columns as TelnoTorInfo up to CreatedOn, but CreatedBy here is a string, while
    /// TelnoTorInfo uses int?. Values cannot be copied between the two without conversion.
    /// </summary>
    public class TelnoTorInfo1
    {
        public string MerchantTaxID { get; set; }
        public string MerchantNumber { get; set; }
        public int UserID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantState { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantZip { get; set; }
        public string InstitutionNumber { get; set; }
        public string ControlNumber { get; set; }
        public int ObnoTiaId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Navigation typed as User_NotUsed, not User. The class also has none of the ELVIBEX
        /// columns that TelnoTorInfo has.
        /// </summary>
        public virtual User_NotUsed User_NotUsed { get; set; }
    }
    /// <summary>
    /// One external payment reply stored against a ticket. TicketId is nullable, so a row may have
    /// no ticket and a null CreateTicket.
    /// </summary>
    public class ExternalPaymentToTicket
    {
        public int Id { get; set; }
        public int? TicketId { get; set; }
        /// <summary>
        /// Code is numeric but status and Message are text, and nothing here ties them together.
        /// </summary>
        public int? Code { get; set; }
        public string Message { get; set; }
        public string status { get; set; }
        public string Stan { get; set; }
        public string Response { get; set; }
        /// <summary>
        /// Amount and Tip are strings, so totals need parsing first. In C#, "5.00" + "1.00" gives
        /// "5.001.00", not 6.
        /// </summary>
        public string Amount { get; set; }
        public string Tip { get; set; }
        public string EmployeeId { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no creation time.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public virtual CreateTicket CreateTicket { get; set; }
    }
    /// <summary>
    /// Small named list with an optional creation date and no foreign keys.
    /// </summary>
    public class FaceAmountRePresentment
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
    /// <summary>
    /// All four codes are strings with no length or format rule in this class.
    /// </summary>
    public class FDGLConfiguration
    {
        public int Id { get; set; }
        public string CountryCode { get; set; }
        public string BankCode { get; set; }
        public string RelationShipCode { get; set; }
        public string BankMarker { get; set; }
    }
    /// <summary>
    /// Flat row of merchant, signer and equipment lease columns. It has no navigations and no ID
    /// property, and MerchantId is its only non-nullable value.
    /// </summary>
    public class FDGLDeilveryForm_Result
    {
        public long MerchantId { get; set; }
        public int? UserId { get; set; }
        public string SalesRepName { get; set; }
        public string RelationshipCode { get; set; }
        public string MerchantName { get; set; }
        public string AppNumber { get; set; }
        public string Street { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string Title { get; set; }
        public string MRSign { get; set; }
        /// <summary>
        /// Nullable, so an unsigned or unacknowledged row can hold null here.
        /// </summary>
        public DateTime? AcknowledgementDate { get; set; }
        public string MRInitialSign { get; set; }
        public string EquipmentDescription { get; set; }
        public string LeaseTerm { get; set; }
        public int? Asset { get; set; }
        /// <summary>
        /// Typed double? rather than decimal, so cents are held approximately. For example, 0.1 +
        /// 0.2 as double is not exactly 0.3.
        /// </summary>
        public double? Payement { get; set; }
        public string GuarantorName { get; set; }
        public string MerchantNumber { get; set; }
        /// <summary>
        /// An int?, while MerchantNumber above is a string.
        /// </summary>
        public int? SingleMID { get; set; }
    }
    /// <summary>
    /// One equipment code row with a separate nullable value in each TERM_ column for 24, 27, 36
    /// and 48.
    /// </summary>
    public class FDGLEquipmentCode
    {
        public long id { get; set; }
        /// <summary>
        /// The code is a decimal?, not a string, so it has no leading zeros and can be null.
        /// </summary>
        public decimal? EQUIP_CODE { get; set; }
        public string EQUIP_DESC { get; set; }
        public decimal? TERM_24 { get; set; }
        public decimal? TERM_27 { get; set; }
        public decimal? TERM_36 { get; set; }
        public decimal? TERM_48 { get; set; }
        public string Manufacturer { get; set; }
        /// <summary>
        /// IsActive and IsUS are bool?, so a filter on IsActive == true skips rows where it is
        /// null.
        /// </summary>
        public bool? IsActive { get; set; }
        public bool? IsUS { get; set; }
    }

    /// <summary>
    /// Holds one raw Response string per terminal and location for a merchant. MerchantId and
    /// LocationNumber are non-nullable, so unset values read as 0.
    /// </summary>
    public class FDGLResponse
    {
        public int ID { get; set; }
        public string TerminalId { get; set; }
        /// <summary>
        /// CreditMerchantId is a string kept beside the long MerchantId. Nothing here links the
        /// two.
        /// </summary>
        public string CreditMerchantId { get; set; }
        public long MerchantId { get; set; }
        public int LocationNumber { get; set; }
        public string Response { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
