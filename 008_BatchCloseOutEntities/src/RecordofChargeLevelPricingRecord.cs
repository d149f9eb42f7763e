/*
 * Holds one pricing line for a charge record: payee and seller identifiers, a fee code and
 * description, and discount and fee rates and amounts, all as text.
 */
namespace BatchCloseOut.Entities
{
    public class RecordofChargeLevelPricingRecord
    {
        public int RCLPRId { get; set; }
        /// <summary>
        /// A nullable number referring to a RecordofChargeDetailRecord. Null means no parent, and
        /// nothing here checks that the number exists.
        /// </summary>
        public int? RecordofChargeDetailRecordid { get; set; }
        public string ELVIBEX_PAYEE_NUMBER { get; set; }
        public string ELVIBEX_SE_NUMBER { get; set; }
        public string SE_UNIT_NUMBER { get; set; }
        public string PAYMENT_YEAR { get; set; }
        public string PAYMENT_NUMBER { get; set; }
        public string RECORD_TYPE { get; set; }
        public string DETAIL_RECORD_TYPE { get; set; }
        public string FEE_CODE { get; set; }
        public string FEE_DESCRIPTION { get; set; }
        public string DISCOUNT_RATE { get; set; }
        public string DISCOUNT_AMOUNT { get; set; }
        public string FEE_RATE { get; set; }
        public string FEE_AMOUNT { get; set; }
        public string SELLER_ID { get; set; }
        public string FILLER { get; set; }
    }
}
