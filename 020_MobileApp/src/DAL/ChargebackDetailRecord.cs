/*
 * Holds one chargeback detail line with every field kept as text, including the dates, amounts and
 * rates, so any arithmetic or date handling needs parsing first. CBDRId is the only numeric field.
 */
namespace MobileApp.DAL
{
    public partial class ChargebackDetailRecord
    {
        public int CBDRId { get; set; }
        public string ELVIBEX_PAYEE_NUMBER { get; set; }
        public string ELVIBEX_SE_NUMBER { get; set; }
        public string SE_UNIT_NUMBER { get; set; }
        public string PAYMENT_YEAR { get; set; }
        public string PAYMENT_NUMBER { get; set; }
        public string RECORD_TYPE { get; set; }
        public string DETAIL_RECORD_TYPE { get; set; }
        public string SE_BUSINESS_DATE { get; set; }
        public string ELVIBEX_PROCESS_DATE { get; set; }
        public string SOC_INVOICE_NUMBER { get; set; }
        public string SOC_AMOUNT { get; set; }
        /// <summary>
        /// The amounts are strings, so comparing them as text gives the wrong order: "90.00" sorts
        /// after "100.00" because '9' comes after '1'.
        /// </summary>
        public string CHARGEBACK_AMOUNT { get; set; }
        public string DISCOUNT_AMOUNT { get; set; }
        public string SERVICE_FEE_AMOUNT { get; set; }
        public string FILLER1 { get; set; }
        public string NET_CHARGEBACK_AMOUNT { get; set; }
        /// <summary>
        /// The rates are text as well, so they must be parsed before they are applied to an amount.
        /// </summary>
        public string DISCOUNT_RATE { get; set; }
        public string SERVICE_FEE_RATE { get; set; }
        public string FILLER2 { get; set; }
        public string FILLER3 { get; set; }
        public string CHARGEBACK_REASON { get; set; }
        public string BATCH_CODE { get; set; }
        public string BILL_CODE { get; set; }
        public string SELLERID { get; set; }
        public string FILLER4 { get; set; }
    }
}
