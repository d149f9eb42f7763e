/*
 * Holds one payment summary row: the payee, two sort fields, payment year and number, record
 * types, payment date, amount, debit balance and bank routing and account fields, every one kept
 * as a string.
 */
namespace MobileApp.DAL
{
    public class SummaryRecordContinued
    {
        /// <summary>
        /// Integer key of the row, and the only member that is not a string.
        /// </summary>
        public int RecNumbrId { get; set; }
        public string ELVIBEX_PAYEE_NUMBER { get; set; }
        public string ELVIBEX_SORT_FIELD_1 { get; set; }
        public string ELVIBEX_SORT_FIELD_2 { get; set; }
        public string PAYMENT_YEAR { get; set; }
        public string PAYMENT_NUMBER { get; set; }
        public string RECORD_TYPE { get; set; }
        public string DETAIL_RECORD_TYPE { get; set; }
        public string PAYMENT_DATE { get; set; }
        public string PAYMENT_AMOUNT { get; set; }
        public string DEBIT_BALANCE_AMOUNT { get; set; }
        public string ABA_BANK_NUMBER { get; set; }
        public string SE_DDA_NUMBER { get; set; }
        public string FILLER { get; set; }
    }
}
