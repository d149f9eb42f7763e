/*
 * Holds one pricing record that combines a subset of the pass-through interchange rates with a set
 * of per-card-type and per-service charges, most of them paired with an on/off flag. It is a plain
 * property bag with no behaviour, and nothing here checks a flag against its value. Only credit
 * brands carry a qualified rate; the MasterCard and Visa debit entries have only an other item
 * fee.
 */
namespace BatchCloseOut.Entities
{
    public class PassThroughless45Trans
    {
        public long ID { get; set; }
        /// <summary>
        /// Typed bool here but string in PassThruInterchange and its template, so copying between
        /// them needs an explicit conversion.
        /// </summary>
        public bool IsStatementshowingInterchange { get; set; }
        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }
        public decimal? MasterCardDebit_OtherItemFee { get; set; }
        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }
        public decimal? VisaDebit_OtherItemFee { get; set; }

        /// <summary>
        /// int? here while the FeeClass of PassThruInterchange is a string, so a copy between them
        /// needs parsing and a non-numeric string has no int form.
        /// </summary>
        public int? FeeClass { get; set; }
        public decimal? Elvibex_OtherItemFee { get; set; }
        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }
        public decimal? Debit_Rate { get; set; }
        public decimal? Debit_OtherItemFee { get; set; }
        public bool Debit_IsPassThruNetworkFees { get; set; }

        /// <summary>
        /// Each Is* flag is a non-nullable bool that defaults to false, while its paired amount is
        /// decimal?, so a true flag with a null amount and a false flag with a set amount can both
        /// occur.
        /// </summary>
        public bool IsAllCardTypes { get; set; }
        public decimal? AllCardTypes { get; set; }
        public bool IsMCCR { get; set; }
        public decimal? MCCR { get; set; }
        public bool IsMCDB { get; set; }
        public decimal? MCDB { get; set; }
        public bool IsVisaCR { get; set; }
        public decimal? VisaCR { get; set; }
        public bool IsVisaDB { get; set; }
        public decimal? VisaDB { get; set; }
        public bool IsELVIBEX { get; set; }
        public decimal? ELVIBEX { get; set; }
        public bool IsDiscoverCR { get; set; }
        public decimal? DiscoverCR { get; set; }
        public bool IsDiscoverDB { get; set; }
        public decimal? DiscoverDB { get; set; }

        public bool IsDebit { get; set; }
        public decimal? Debit { get; set; }
        public bool IsBatchFee { get; set; }
        public decimal? BatchFee { get; set; }

        public bool IsAVS { get; set; }
        public decimal? AVS { get; set; }
        public bool IsACHReject { get; set; }
        public decimal? ACHReject { get; set; }
        /// <summary>
        /// Chargebacks and TransArmor have no Is* flag, unlike the charges above.
        /// </summary>
        public decimal? Chargebacks { get; set; }
        public decimal? TransArmor { get; set; }

    }
}
