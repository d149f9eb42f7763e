/*
 * Carries one charge-level pricing record, pairing a fee code and description with discount and
 * fee rates and amounts; like the other summary records, it keeps every value except its integer
 * id as a string and does no conversion.
 */
namespace BatchCloseOut.Entities
{
    public class SummaryofChargeLevelPricingRecord
    {
        public int PrinRecordId { get; set; }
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
        public string FILLER1 { get; set; }
        public string FILLER2 { get; set; }
    }
}
