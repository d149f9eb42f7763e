/*
 * Holds one pricing line for a charge summary, keyed by payee, SE number, unit, and payment year
 * and number. It has a fee code and description plus discount and fee rates and amounts, all as
 * strings.
 */
namespace MobileApp.DAL
{
    public class SummaryofChargeLevelPricingRecord
    {
        /// <summary>
        /// Integer key of the row.
        /// </summary>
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
