namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class PassThroughAndNewMerchantTemplate
    {
        public long ID { get; set; }
        public bool IsStatementshowingInterchange { get; set; }
        /// <summary>
        /// Mastercard, Visa and Discover each have a QualRate and an OtherItemFee for both credit
        /// and debit, six pairs in all, with a generic Debit pair below them.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        public Nullable<decimal> MasterCardDebit_QualRate { get; set; }
        public Nullable<decimal> MasterCardDebit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaCredit_QualRate { get; set; }
        public Nullable<decimal> VisaCredit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaDebit_QualRate { get; set; }
        public Nullable<decimal> VisaDebit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverCredit_QualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverDebit_QualRate { get; set; }
        public Nullable<decimal> DiscoverDebit_OtherItemFee { get; set; }
        public Nullable<decimal> Debit_Rate { get; set; }
        public Nullable<decimal> Debit_OtherItemFee { get; set; }
        public bool Debit_IsPassThruNetworkFees { get; set; }
        /// <summary>
        /// Every Is-prefixed switch is followed by its amount, for example IsMCCrossBorder with
        /// MCCrossBorder and Is2VisaIntTransFee with C2VisaIntTransFee. Setting a switch to false
        /// does not clear its amount.
        /// </summary>
        public bool IsMCCrossBorder { get; set; }
        public Nullable<decimal> MCCrossBorder { get; set; }
        public bool IsVisaInternationalFee { get; set; }
        public Nullable<decimal> VisaInternationalFee { get; set; }
        public bool Is2VisaIntTransFee { get; set; }
        public Nullable<decimal> C2VisaIntTransFee { get; set; }
        public bool IsDiscoverCrossBorder { get; set; }
        public Nullable<decimal> DiscoverCrossBorder { get; set; }
        public bool IsVisaFileTransmissionFee { get; set; }
        public Nullable<decimal> VisaFileTransmissionFee { get; set; }
        /// <summary>
        /// IsUSAssessment is a general switch above two brand switches, one for credit and one for
        /// debit, each with its own amount. The class does not tie the two sub-switches to the main
        /// one.
        /// </summary>
        public bool IsUSAssessment { get; set; }
        public bool IsUSAssessmentVisaCredit { get; set; }
        public Nullable<decimal> USAssessmentVisaCredit { get; set; }
        public bool IsUSAssessmentVisadebit { get; set; }
        public Nullable<decimal> USAssessmentVisadebit { get; set; }
        public Nullable<decimal> Statement { get; set; }
        public Nullable<decimal> Chargebacks { get; set; }
        /// <summary>
        /// Elvibex rates and fees stand apart from the brand flags above.
        /// </summary>
        public Nullable<decimal> Elvibex_Qual_Rate { get; set; }
        public Nullable<decimal> Elvibex_Other_Item_Rate { get; set; }
        public Nullable<decimal> Elvibex_Network_Fee { get; set; }
        public Nullable<decimal> Elvibex_Card_Not_Present_Fee { get; set; }
    }
}
