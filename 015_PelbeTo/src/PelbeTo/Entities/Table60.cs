/*
 * Holds a fixed table ID plus BillPaymentTypeIndicator, which defaults to "02", the same text
 * ParadigmStaticValue.BillPaymentIndicatorForRecurring holds.
 */
namespace PelbeTo.Entities
{
 public   class Table60
    {
        private const string tblId = "|36|30";

        public string TableID { get { return tblId; } }

        private string defaultBillPaymentTypeIndicator = "02";

        public string BillPaymentTypeIndicator { get { return defaultBillPaymentTypeIndicator; } set { defaultBillPaymentTypeIndicator = value; } }
    }
}
