/*
 * Stores one merchant's pass-through interchange pricing: per-brand qualified rates, other-volume
 * percentages, item fees and authorization fees for MasterCard, Visa, Elvibex and Discover credit
 * and debit, plus debit network, annual and pinless figures. Every rate and fee is decimal?, so an
 * unset value stays null rather than reading as zero. PassThruInterchangeTemplate shares most
 * property names and types, so values can be copied between the two by name. The merchant key, the
 * two navigation properties and five debit interchange fields exist only here.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PassThruInterchange
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }
        /// <summary>
        /// Kept as a string, unlike the bool of the same name in PassThroughless45Trans.
        /// </summary>
        public string IsStatementshowingInterchange { get; set; }
        public decimal? MasterCardCredit_QualRate { get; set; }
        /// <summary>
        /// MasterCard uses "_OtherVolume" where Visa, Elvibex and Discover use "_OtherVolumePercent".
        /// Match each brand's exact name when mapping.
        /// </summary>
        public decimal? MasterCardCredit_OtherVolume { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }
        public decimal? MasterCardDebit_QualRate { get; set; }
        public decimal? MasterCardDebit_OtherVolume { get; set; }
        public decimal? MasterCardDebit_OtherItemFee { get; set; }
        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_OtherVolumePercent { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }
        public decimal? VisaDebit_QualRate { get; set; }
        public decimal? VisaDebit_OtherVolumePercent { get; set; }
        public decimal? VisaDebit_OtherItemFee { get; set; }
        /// <summary>
        /// A string here but int? in PassThroughless45Trans.
        /// </summary>
        public string FeeClass { get; set; }
        public decimal? Elvibex_QualRate { get; set; }
        public decimal? Elvibex_OtherVolumePercent { get; set; }
        public decimal? Elvibex_OtherItemFee { get; set; }
        /// <summary>
        /// These three fields carry no brand prefix although they sit after the Elvibex group.
        /// </summary>
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchantsPercent { get; set; }

        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_OtherVolumePercent { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }
        public decimal? DiscoverDebit_QualRate { get; set; }
        public decimal? DiscoverDebit_OtherVolumePercent { get; set; }
        public decimal? DiscoverDebit_OtherItemFee { get; set; }
        public decimal? Debit_Rate { get; set; }
        public decimal? Debit_OtherVolumePercent { get; set; }
        public decimal? Debit_OtherItemFee { get; set; }

        /// <summary>
        /// A string flag beside a decimal? amount, unlike the bool flags of the annual-fee groups
        /// below.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
        public decimal? Debit_PassThruNetworkFees { get; set; }

        //Annual Fee
        public Boolean Debit_IsAnnualFee { get; set; }
        /// <summary>
        /// The five network fields are strings, not decimals, while the single Debit_AnnualFee
        /// amount is decimal?. Debit_IsAnnualFee is a non-nullable bool that defaults to false.
        /// </summary>
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }

        public decimal? Debit_AnnualFee { get; set; }

        //Network Annual Fee
        public Boolean Debit_IsNetworkAnnualFee { get; set; }
        public string Debit_NetworkAnnual_Nyce { get; set; }
        public string Debit_NetworkAnnual_Pulse { get; set; }
        public string Debit_NetworkAnnual_Jeanie { get; set; }
        public string Debit_NetworkAnnual_Star { get; set; }
        public string Debit_NetworkAnnual_Accel { get; set; }
        /// <summary>
        /// The leading 'd' is lower-case on this and on debit_NetworkAnnualFee, so a case-sensitive
        /// name match must use this exact spelling.
        /// </summary>
        public string debit_NetworkAnnualFeeType { get; set; }

        public decimal? debit_NetworkAnnualFee { get; set; }

        /// <summary>
        /// Authorization fees per brand, plus PinDebit with no credit/debit split.
        /// </summary>
        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? MasterCardDebit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? VisaDebit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverDebit_AuthorizationFee { get; set; }
        public decimal? PinDebit_AuthorizationFee { get; set; }        

        /// <summary>
        /// These five fields have no counterpart in PassThruInterchangeTemplate, so a by-name copy
        /// from a template leaves them null.
        /// </summary>
        public decimal? Debit_Interchange_Fee { get; set; }
        public decimal? Pinless_Interchange_Fee { get; set; }
        public decimal? Sig_Debit_Interchange { get; set; }
        public decimal? Signature_Debit_Auth_Fee { get; set; }
        public decimal? Pinless_Debit_Decline_Fee { get; set; }
        public decimal? Pinless_Sales_Discount { get; set; }
        public decimal? Signature_Debit_Sales_Discount { get; set; }
        /// <summary>
        /// Declared virtual so a derived proxy type can override them. Nothing here loads them or
        /// keeps them in step with MerchantId and PricingTypeID.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual PricingType PricingType { get; set; }
        
    }
}
