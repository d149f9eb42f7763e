/*
 * Carries one summary record with every field, amounts and dates included, held as a string, so
 * the class does no parsing or validation and any conversion to numbers or dates falls to its
 * callers; RecNumbrId is the only integer.
 */
namespace BatchCloseOut.Entities
{
    public class SummaryRecordContinued
    {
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
