/*
 * Holds per-batch payout figures under ERR pricing, with each brand's fee parts kept next to its
 * total. Credit brands carry a qualified rate, an ERR surcharge, other volume and other item fee,
 * while debit brands carry regulated and non-regulated figures in place of the rate and surcharge.
 * The Debit block adds a pass-through network fee, and three ATM debit pairs split ATM debit
 * further. Every amount is decimal?, and unlike the bundled and interchange payout classes this
 * one has no created or modified dates.
 */
namespace BatchCloseOut.Entities
{
    public class PayoutDataERR
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Parts for MasterCard credit. Nothing in this class ties TotalFee to them, so each one
        /// must be written on its own.
        /// </summary>
        public decimal? MasterCard_Credit_Qual_Rate { get; set; }
        public decimal? MasterCard_Credit_ERR_Surcharge { get; set; }
        public decimal? MasterCard_Credit_Other_Volume { get; set; }
        public decimal? MasterCard_Credit_Other_ItemFee { get; set; }
        public decimal? MasterCard_Credit_TotalFee { get; set; }
        /// <summary>
        /// Debit brands swap the qual rate and ERR surcharge for Regulated and NonRegulated values.
        /// </summary>
        public decimal? MasterCard_Debit_Regulated { get; set; }
        public decimal? MasterCard_Debit_NonRegulated { get; set; }
        public decimal? MasterCard_Debit_Other_Volume { get; set; }
        public decimal? MasterCard_Debit_Other_ItemFee { get; set; }
        public decimal? MasterCard_Debit_TotalFee { get; set; }
        public decimal? Visa_Credit_Qual_Rate { get; set; }
        public decimal? Visa_Credit_ERR_Surcharge { get; set; }
        public decimal? Visa_Credit_Other_Volume { get; set; }
        public decimal? Visa_Credit_Other_ItemFee { get; set; }
        public decimal? Visa_Credit_TotalFee { get; set; }
        public decimal? Visa_Debit_Regulated { get; set; }
        public decimal? Visa_Debit_NonRegulated { get; set; }
        public decimal? Visa_Debit_Other_Volume { get; set; }
        public decimal? Visa_Debit_Other_ItemFee { get; set; }
        public decimal? Visa_Debit_TotalFee { get; set; }
        /// <summary>
        /// Elvibex starts like a credit brand, with a qual rate and an ERR surcharge.
        /// </summary>
        public decimal? Elvibex_Qual_Rate { get; set; }
        public decimal? Elvibex_ERR_Surcharge { get; set; }
        public decimal? Elvibex_Other_Volume { get; set; }
        public decimal? Elvibex_Other_ItemFee { get; set; }
        /// <summary>
        /// Elvibex has extra network, card-not-present, access, other and AVS fields that no other
        /// brand has. A generic per-brand loop would miss them.
        /// </summary>
        public decimal? Elvibex_Network_Fee { get; set; }
        public decimal? Elvibex_CNP_Fee { get; set; }
        public decimal? Elvibex_Access_Fee { get; set; }
        /// <summary>
        /// The other-fee and AVS fields of Elvibex each come as a rate and amount pair.
        /// </summary>
        public decimal? Elvibex_OtherFee_RateAmount { get; set; }
        public decimal? Elvibex_OtherFee_Amount { get; set; }
        public decimal? Elvibex_AVS_Rate { get; set; }
        public decimal? Elvibex_AVS_Amount { get; set; }
        public decimal? Elvibex_TotalFee { get; set; }
        public decimal? Discover_Credit_Qual_Rate { get; set; }
        public decimal? Discover_Credit_ERR_Surcharge { get; set; }
        public decimal? Discover_Credit_Other_Volume { get; set; }
        public decimal? Discover_Credit_Other_ItemFee { get; set; }
        public decimal? Discover_Credit_TotalFee { get; set; }
        public decimal? Discover_Debit_Regulated { get; set; }
        public decimal? Discover_Debit_NonRegulated { get; set; }
        public decimal? Discover_Debit_Other_Volume { get; set; }
        public decimal? Discover_Debit_Other_ItemFee { get; set; }
        public decimal? Discover_Debit_TotalFee { get; set; }
        /// <summary>
        /// The generic Debit block has a rate but no regulated split, plus a pass-through network
        /// fee that no brand has.
        /// </summary>
        public decimal? Debit_Rate { get; set; }
        public decimal? Debit_Other_Volume { get; set; }
        public decimal? Debit_Other_ItemFee { get; set; }
        public decimal? Debit_PassThru_NetworkFee { get; set; }
        public decimal? Debit_TotalFee { get; set; }
        /// <summary>
        /// ACH has a total and a type but no part fields.
        /// </summary>
        public decimal? ACH_TotalFee { get; set; }

        public string Elvibex_TypeOfFee { get; set; }
        public string Visa_Credit_TypeOfFee { get; set; }
        public string Visa_Debit_TypeOfFee { get; set; }
        public string MasterCard_Credit_TypeOfFee { get; set; }
        public string MasterCard_Debit_TypeOfFee { get; set; }
        public string Discover_Credit_TypeOfFee { get; set; }
        public string Discover_Debit_TypeOfFee { get; set; }
        public string ACH_TypeOfFee { get; set; }
        /// <summary>
        /// ATMDebit has a type and a total here, separate from the three ATM debit pairs at the
        /// end.
        /// </summary>
        public string ATMDebit_TypeOfFee { get; set; }
        public decimal? ATMDebit_TotalFee { get; set; }

        /// <summary>
        /// BrandFee strings exist for the card brands, Elvibex and ATM debit, but not for ACH or
        /// EBT.
        /// </summary>
        public string Visa_Credit_BrandFee { get; set; }
        public string Visa_Debit_BrandFee { get; set; }
        public string MasterCard_Debit_BrandFee { get; set; }
        public string MasterCard_Credit_BrandFee { get; set; }
        public string Discover_Credit_BrandFee { get; set; }
        public string Discover_Debit_BrandFee { get; set; }
        public string Elvibex_BrandFee { get; set; }
        public string ATMDebit_BrandFee { get; set; }

        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }

        //EBT Total Fee
        public decimal? EBT_TotalFee { get; set; }
        public string EBT_TypeOfFee { get; set; }


        /// <summary>
        /// These three ATM debit pairs sit apart from ATMDebit_TotalFee and appear in neither the
        /// bundled nor the interchange payout class.
        /// </summary>
        public string ATMDebitPinLess_TypeOfFee { get; set; }
        public decimal? ATMDebitPinLess_TotalFee { get; set; }
        public string ATMDebitPinSignature_TypeOfFee { get; set; }
        public decimal? ATMDebitPinSignature_TotalFee { get; set; }
        public string ATMDebitPinNetworkFee_TypeOfFee { get; set; }
        public decimal? ATMDebitPinNetworkFee_TotalFee { get; set; }
    }
}
