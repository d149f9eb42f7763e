/*
 * Holds a Bit63 table with a constant TableID and a DebitNetworkID that reads a fixed default
 * until it is set.
 */
namespace EMVRetail.TransactionEntities.Bit63_Tables

{
    public class Table66
    {
        private const string tblId = "|36|36";
        public string TableID { get { return tblId; } }



        private string defaultDebitNetworkID = "|30|30|30|30|30|30";
        public string DebitNetworkID { get { return defaultDebitNetworkID; } set { defaultDebitNetworkID = value; } }
    }
}
