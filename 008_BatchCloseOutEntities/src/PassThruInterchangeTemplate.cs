/*
 * Holds a reusable pass-through interchange pricing set keyed by PricingTypeID and carrying no
 * merchant. It has the same per-brand rate, volume, item-fee, authorization and debit annual-fee
 * properties as PassThruInterchange, under the same names and types. AverageTransactionSize and
 * pricingTemplateConditionId exist only here. PassThruInterchange's merchant key, its navigation
 * properties and five of its debit interchange fields have no counterpart, so a by-name copy from
 * here into a PassThruInterchange leaves those untouched.
 */
namespace BatchCloseOut.Entities
{
    public class PassThruInterchangeTemplate
    {
        public long ID { get; set; }
        /// <summary>
        /// Kept as a string, so it cannot be compared numerically without parsing.
        /// </summary>
        public string AverageTransactionSize { get; set; }
        public long PricingTypeID { get; set; }
        public string IsStatementshowingInterchange { get; set; }
        public decimal? MasterCardCredit_QualRate { get; set; }
        /// <summary>
        /// Names here match PassThruInterchange exactly, MasterCard's shorter volume suffix
        /// included.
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
        public string FeeClass { get; set; }
        public decimal? Elvibex_QualRate { get; set; }
        public decimal? Elvibex_OtherVolumePercent { get; set; }
        public decimal? Elvibex_OtherItemFee { get; set; }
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

        public string Debit_IsPassThruNetworkFees { get; set; }
        public decimal? Debit_PassThruNetworkFees { get; set; }

        //Annual Fee
        public bool Debit_IsAnnualFee { get; set; }
        /// <summary>
        /// Debit_IsAnnualFee is declared bool here and Boolean in PassThruInterchange; both are the
        /// same System.Boolean type, so it copies directly.
        /// </summary>
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }

        public decimal? Debit_AnnualFee { get; set; }

        //Network Annual Fee
        public bool Debit_IsNetworkAnnualFee { get; set; }
        public string Debit_NetworkAnnual_Nyce { get; set; }
        public string Debit_NetworkAnnual_Pulse { get; set; }
        public string Debit_NetworkAnnual_Jeanie { get; set; }
        public string Debit_NetworkAnnual_Star { get; set; }
        public string Debit_NetworkAnnual_Accel { get; set; }
        /// <summary>
        /// Same lower-case leading 'd' as in PassThruInterchange, so name-matched copies line up.
        /// </summary>
        public string debit_NetworkAnnualFeeType { get; set; }

        public decimal? debit_NetworkAnnualFee { get; set; }

        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? MasterCardDebit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? VisaDebit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverDebit_AuthorizationFee { get; set; }
        public decimal? PinDebit_AuthorizationFee { get; set; }

        /// <summary>
        /// A nullable int whose name starts with a lower-case 'p'; it is absent from
        /// PassThruInterchange.
        /// </summary>
        public int? pricingTemplateConditionId { get; set; }
        /// <summary>
        /// The only two pinless and signature debit fields shared with PassThruInterchange.
        /// </summary>
        public decimal? Pinless_Sales_Discount { get; set; }
        public decimal? Signature_Debit_Sales_Discount { get; set; }
    }
}
