namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class OtherEntitlement
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string ElvibexFeeClass { get; set; }
        public string ElvibexMerchantPricingGrid1 { get; set; }
        public string ElvibexMerchantPricingGrid2 { get; set; }
        public string ElvibexTieredDiscountGrid1 { get; set; }
        public string ElvibexTieredDiscountGrid2 { get; set; }
        public Nullable<decimal> ElvibexVolume { get; set; }
        public Nullable<decimal> ElvibexOtherVolumePercentage { get; set; }
        public Nullable<decimal> ElvibexMidQualCredit { get; set; }
        public Nullable<decimal> ElvibexOtherItemRate { get; set; }
        public Nullable<decimal> MpgTXNFee { get; set; }
        public Nullable<decimal> ElvibexQualCredit { get; set; }
        public Nullable<decimal> MerchantPricingGrid { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> ElvibexNonQualCredit { get; set; }
        /// <summary>
        /// SameasFirstOwner is a plain bool beside the signer fields. Nothing in this class copies
        /// owner data into those fields, so whatever sets the flag must fill or ignore them itself.
        /// </summary>
        public bool SameasFirstOwner { get; set; }
        public string First_NameofAuthorizedSigner { get; set; }
        public string LastNameofAuthorizedSigner { get; set; }
        public string TitleofAuthorizedSigner { get; set; }
        public Nullable<System.DateTime> DateofBirthofAuthorizedSigner { get; set; }
        public string CountryCodeofAuthorizedSigner { get; set; }
        public bool DiscoverPassThru { get; set; }
        public string SENumber { get; set; }
        public Nullable<decimal> OtherItemRate { get; set; }
        public Nullable<decimal> OtherVolumePercentage { get; set; }
        /// <summary>
        /// Each program switch pairs with a rate: EBTFoodStamps with EBTFood_OtherItemRate,
        /// EBTCashBenefits with EBTCash_Other_ItemRate, EBTTape_3rd_Party_ with
        /// EBTTape_OtherItemRate, and Voyager with Voyager_OtherItemRate. A rate can still be set
        /// while its switch is false.
        /// </summary>
        public bool EBTEntitlement { get; set; }
        public bool EBTFoodStamps { get; set; }
        public string StateFNSNumber { get; set; }
        public Nullable<decimal> EBTFood_OtherItemRate { get; set; }
        public bool EBTCashBenefits { get; set; }
        public Nullable<decimal> EBTCash_Other_ItemRate { get; set; }
        public bool EBTTape_3rd_Party_ { get; set; }
        public Nullable<decimal> EBTTape_OtherItemRate { get; set; }
        public bool Voyager { get; set; }
        public Nullable<decimal> QualDiscountPercentage { get; set; }
        public Nullable<decimal> Voyager_OtherItemRate { get; set; }
        /// <summary>
        /// WrightExpress is the only nullable switch in this group, so it has three states where
        /// the others have two.
        /// </summary>
        public Nullable<bool> WrightExpress { get; set; }
        public Nullable<decimal> WrightExpress_OtherItemRate { get; set; }
        public bool CloverCheckAcceptance { get; set; }
        public string ServiceType { get; set; }
        public Nullable<decimal> InquiryRate { get; set; }
        public Nullable<decimal> PerTXNFee { get; set; }
        public Nullable<decimal> MonthlyMinimum { get; set; }
        public Nullable<decimal> DecRiskSurcharge { get; set; }
        public Nullable<decimal> Stmt_ProcessingFee { get; set; }
        public Nullable<decimal> ClientRequestedOperatorCall { get; set; }
        public Nullable<decimal> UnauthorizedReturnFee { get; set; }
    
        /// <summary>
        /// Both virtual properties point back to OtherEntitlement, so a row can reference other
        /// rows of its own type. Their names differ only by the trailing s.
        /// </summary>
        public virtual OtherEntitlement OtherEntitlements1 { get; set; }
        public virtual OtherEntitlement OtherEntitlement1 { get; set; }
    }
}
