/*
 * Holds one other-fees detail record in which every field except the id is a string, amounts and
 * dates included, so nothing here parses or checks their format.
 */
namespace MobileApp.DAL
{
    public class OtherFeesRevenuesDetailRecord
    {
        /// <summary>
        /// OtherFeeRId is the only int property.
        /// </summary>
        public int OtherFeeRId { get; set; }
        public string ELVIBEX_PAYEE_NUMBER { get; set; }
        public string ELVIBEX_SE_NUMBER { get; set; }
        public string SE_UNIT_NUMBER { get; set; }
        public string PAYMENT_YEAR { get; set; }
        public string PAYMENT_NUMBER { get; set; }
        public string RECORD_TYPE { get; set; }
        public string DETAIL_RECORD_TYPE { get; set; }
        public string ELVIBEX_PROCESS_DATE { get; set; }
        /// <summary>
        /// Amount fields such as ASSET_BILLING_AMOUNT and OTHER_FEE_AMOUNT are strings, so any sum
        /// needs parsing first, and parsing can fail on malformed text.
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
