/*
 * A flat record in which every field is a string except the int CBDRId, with upper-case underscore
 * names kept as they stand. Amounts and rates such as SOC_AMOUNT, NET_CHARGEBACK_AMOUNT and
 * DISCOUNT_RATE must be parsed before any arithmetic.
 */
namespace BatchCloseOut.Entities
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
        /// <summary>
        /// Each amount is stored on its own, and nothing in this class computes
        /// NET_CHARGEBACK_AMOUNT from the others. A caller that changes one amount must update the
        /// related ones itself.
        /// </summary>
        public string SOC_AMOUNT { get; set; }
        public string CHARGEBACK_AMOUNT { get; set; }
        public string DISCOUNT_AMOUNT { get; set; }
        public string SERVICE_FEE_AMOUNT { get; set; }
        public string FILLER1 { get; set; }
        public string NET_CHARGEBACK_AMOUNT { get; set; }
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
