/*
 * Carries a fixed table identifier and one bill payment type indicator, which is "07" until a
 * caller sets it.
 */
namespace ParadigmGateway.Entities
{
    public class Table60
    {
        #region identifier

        const string tblId = "|36|30";

        public string TableID
        {
            get { return tblId; }
        }

        #endregion

        string defaultBillPaymentTypeIndicator = "07";

        public string BillPaymentTypeIndicator
        {
            get { return defaultBillPaymentTypeIndicator; }
            set { defaultBillPaymentTypeIndicator = value; }
        }
    }
}
