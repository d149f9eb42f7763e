/*
 * Holds one adjustment detail record in which every field, including amounts, rates and dates, is
 * kept as a string. Nothing here parses or checks the values, so any arithmetic on
 * ADJUSTMENT_AMOUNT or the rates needs conversion by the caller.
 */
namespace MobileApp.DAL
{
public class AdjustmentDetailRecord
    {
        /// <summary>
        /// AdDetReId is the only field that is not a string; it is an int key.
        /// </summary>
        public int AdDetReId { get; set; }
        public string ELVIBEX_PAYEE_NUMBER { get; set; }
        public string ELVIBEX_SE_NUMBER { get; set; }
        public string SE_UNIT_NUMBER { get; set; }
        public string PAYMENT_YEAR { get; set; }
        public string PAYMENT_NUMBER { get; set; }
        public string RECORD_TYPE { get; set; }
        public string DETAIL_RECORD_TYPE { get; set; }
        public string ELVIBEX_PROCESS_DATE { get; set; }
        public string ADJUSTMENT_NUMBER { get; set; }
        public string ADJUSTMENT_AMOUNT { get; set; }
        public string DISCOUNT_AMOUNT { get; set; }
        public string SERVICE_FEE_AMOUNT { get; set; }
        public string FILLER { get; set; }
        public string NET_ADJUSTMENT_AMOUNT { get; set; }
        public string DISCOUNT_RATE { get; set; }
        public string SERVICE_FEE_RATE { get; set; }
        public string FILLER1 { get; set; }
        public string FILLER2 { get; set; }
        public string CARDMEMBER_NUMBER { get; set; }
        public string ADJUSTMENT_REASON { get; set; }
        public string BATCH_CODE { get; set; }
        public string BILL_CODE { get; set; }
        public string SELLER_ID { get; set; }
        public string FILLER3 { get; set; }
    }
}
