/*
 * Holds one charge-detail row tied to a payee, an SE number and unit, and a payment year and
 * number. It carries dates, invoice number, gross, net, discount, service fee, card-not-present
 * and transaction fee amounts, each with its rate. Every field except the integer key is a string,
 * so any arithmetic on these amounts needs parsing first. Eight FILLER columns sit among the data
 * fields and are carried as plain strings with no use in the code here.
 */
namespace MobileApp.DAL
{
    public class SummaryofChargeDetail
    {
        /// <summary>
        /// Integer key of the row; every other member is text.
        /// </summary>
        public int ChargeDetailId { get; set; }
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
        public string DISCOUNT_AMOUNT { get; set; }
        public string SERVICE_FEE_AMOUNT { get; set; }
        public string FILLER1 { get; set; }
        public string NET_SOC_AMOUNT { get; set; }
        public string DISCOUNT_RATE { get; set; }
        public string SERVICE_FEE_RATE { get; set; }
        public string FILLER2 { get; set; }
        public string FILLER3 { get; set; }
        public string FILLER4 { get; set; }
        public string ELVIBEX_GROSS_AMOUNT { get; set; }
        public string ELVIBEX_ROC_COUNT { get; set; }
        public string TRACKING_ID { get; set; }
        public string CPC_INDICATOR { get; set; }
        public string FILLER5 { get; set; }
        public string FILLER6 { get; set; }
        /// <summary>
        /// A second count next to ELVIBEX_ROC_COUNT, kept as its own string.
        /// </summary>
        public string ELVIBEX_ROC_COUNT_POA { get; set; }
        public string BASE_DISCOUNT_AMOUNT { get; set; }
        public string CARD_NOT_PRESENT_BPA_AMOUNT { get; set; }
        public string CARD_NOT_PRESENT_PTA_AMOUNT { get; set; }
        public string CARD_NOT_PRESENT_BPA_RATE { get; set; }
        public string CARD_NOT_PRESENT_PTA_RATE { get; set; }
        public string TRANSACTION_FEE_AMOUNT { get; set; }
        public string TRANSACTION_FEE_RATE { get; set; }
        public string FILLER7 { get; set; }
        public string FILLER8 { get; set; }
    }
}
