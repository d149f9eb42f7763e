/*
 * Holds three string values for a Bit63 table; TableID is read-only and always returns the fixed
 * constant below.
 */
namespace ECommerce.TransactionEntities.Bit63_Tables
{
    public class TableSK
    {
        private const string tblId = "|53|4B";
        public string TableID { get { return tblId; } }
     

        public string ElvibexSafeKeyECI { get; set; }
        public string AEVV { get; set; }
        public string ElvibexSafeKeyTransactionID { get; set; }

    }
}
