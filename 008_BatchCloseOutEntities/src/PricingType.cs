/*
 * Holds one merchant's pricing setup: discount schedule, cash advance and cash reserve terms, flat
 * fees by card brand, EBT, keyed and swiped rates, regulated and non-regulated debit fees, and
 * prior-merchant details. The constructor fills six child collections with empty sets. Most money
 * fields are nullable decimals, so an unset fee differs from a zero fee. PricingTypeTemplate
 * declares many of the same fields with the same names and types.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class PricingType
    {
        public PricingType()
        {
            // All six sets start empty so children can be added or enumerated without null checks;
            // assigning null to one later removes that guarantee.
            BundledERRs = new HashSet<BundledERR>();
            BundledPassThruInterchanges = new HashSet<BundledPassThruInterchange>();
            BundledTiereds = new HashSet<BundledTiered>();
            ERRs = new HashSet<ERR>();
            PassThruInterchanges = new HashSet<PassThruInterchange>();
            Tiereds = new HashSet<Tiered>();
        }

        public long ID { get; set; }
        /// <summary>
        /// Non-nullable, so every row holds a merchant ID, declared alongside the
        /// MerchantBasicInformation navigation below.
        /// </summary>
        public long MerchantID { get; set; }
        public string PricingTypeName { get; set; }
        public bool DailyDiscount { get; set; }
        public bool MonthlyDiscount { get; set; }
        public bool CashAdvance { get; set; }
        public string Tenure { get; set; }
        public decimal? LoanAmount { get; set; }
        public decimal? Interest { get; set; }
        public decimal? PaybackAmount { get; set; }
        public int? IndustryTypeId { get; set; }
        /// <summary>
        /// One flag for all brands plus one per brand; nothing here ties them together, so setting
        /// the all-brands flag leaves the per-brand flags unchanged. FlatTransactionFee is the only
        /// amount field among them.
        /// </summary>
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        public decimal? FlatTransactionFee { get; set; }
        public decimal? EBT_Rate { get; set; }
        public decimal? EBT_TransactionFee { get; set; }
        public bool? IsNonQualifiedInterchangeShow { get; set; }
        /// <summary>
        /// Swiped and keyed each get a rate and a per-transaction fee; null means not set, which is
        /// distinct from 0.
        /// </summary>
        public decimal? SwipedRate { get; set; }
        public decimal? KeyedRate { get; set; }
        public decimal? SwipedTransactionFee { get; set; }
        public decimal? KeyedTransactionFee { get; set; }
        public DateTime? CashAdvanceStartDate { get; set; }
        public decimal? KeyedVsSwiped_AuthorizationFee { get; set; }
        public decimal? KeyedVsSwiped_DeclinedFee { get; set; }
        public int? LocationNumber { get; set; }
        public decimal? ElvibexDirect_AuthorizationFee { get; set; }
        public decimal? ElvibexDirect_DiscountRate { get; set; }
        public int? PFACHierarchyID { get; set; }
        public decimal? EBT_Decline_Fee { get; set; }
        public decimal? EBT_Authorizations { get; set; }
        public decimal? EBT_Balance_Inquiry { get; set; }
        public decimal? EBT_Food_Stamp_Return { get; set; }
        public decimal? Monthly_Funded_Advantage { get; set; }
        public string Pricing_With_ElvibexOptBlue { get; set; }
        public string IndustryTypeName { get; set; }
        public string PreviousMerchantName { get; set; }
        public string PreviousMerchantId { get; set; }
        public string PreviousMerchantEquipmentType { get; set; }
        public string ELVIBEXPricingType { get; set; }
        public bool? IsGFT { get; set; }
        public bool? IsPaybackAmount { get; set; }
        public decimal? RegulatedFee { get; set; }
        public decimal? RegulatedTransactionFee { get; set; }
        public decimal? NonRegulatedFee { get; set; }
        public decimal? NonRegulatedTransactionFee { get; set; }
        public bool? IsPassthruNetworkFees { get; set; }
        public bool? IsPassallDebitannualfee { get; set; }
        public bool? IsPasssignaturedebitinterchange { get; set; }
        /// <summary>
        /// CashReserve is a plain bool, while its start date and daily holding amount are nullable.
        /// </summary>
        public DateTime? CashReserveStartDate { get; set; }
        public decimal? DailyholdingAmount { get; set; }
        public bool CashReserve { get; set; }
        /// <summary>
        /// Two nullable month-end fee flags; nothing here makes them exclusive, and null is a third
        /// state beside true and false.
        /// </summary>
        public bool? MonthEndFeeAllAtOnce { get; set; }
        public bool? MonthEndFeeFromBatches { get; set; }

        /// <summary>
        /// Navigation properties are virtual so a derived type can override them; the collections
        /// below are the ones the constructor fills.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual ICollection<BundledERR> BundledERRs { get; set; }
        public virtual ICollection<BundledPassThruInterchange> BundledPassThruInterchanges { get; set; }
        public virtual ICollection<BundledTiered> BundledTiereds { get; set; }
        public virtual ICollection<ERR> ERRs { get; set; }
        public virtual ICollection<PassThruInterchange> PassThruInterchanges { get; set; }
        public virtual ICollection<Tiered> Tiereds { get; set; }
    }
}
