namespace BatchCloseOut.Entities
{
    public partial class OtherFeesRevenuesDetailRecord
    {
        /// <summary>
        /// Detail record from an Elvibex payment file. Every field except the key is a string.
        /// </summary>
        public int OtherFeeRId { get; set; }
        public string ELVIBEX_PAYEE_NUMBER { get; set; }
        public string ELVIBEX_SE_NUMBER { get; set; }
        public string SE_UNIT_NUMBER { get; set; }
        public string PAYMENT_YEAR { get; set; }
        public string PAYMENT_NUMBER { get; set; }
        /// <summary>
        /// RECORD_TYPE and DETAIL_RECORD_TYPE are kept as two separate strings, so both are
        /// available when telling one line kind from another.
        /// </summary>
        public string RECORD_TYPE { get; set; }
        public string DETAIL_RECORD_TYPE { get; set; }
        public string ELVIBEX_PROCESS_DATE { get; set; }
        /// <summary>
        /// Three amount-and-description pairs follow: asset billing, take-one commission and other
        /// fee, each amount beside its own description. ASSET_BILLING_TAX stands apart from these
        /// pairs.
        /// </summary>
        public string ASSET_BILLING_AMOUNT { get; set; }
        public string ASSET_BILLING_DESCRIPTION { get; set; }
        public string TAKE_ONE_COMMISSION_AMOUNT { get; set; }
        public string TAKE_ONE_DESCRIPTION { get; set; }
        public string OTHER_FEE_AMOUNT { get; set; }
        public string OTHER_FEE_DESCRIPTION { get; set; }
        public string ASSET_BILLING_TAX { get; set; }
        public string PAY_IN_GROSS_INDICATOR { get; set; }
        public string BATCH_CODE { get; set; }
        public string BILL_CODE { get; set; }
        public string SELLER_ID { get; set; }
        public string FILLER { get; set; }
    }
}
