/*
 * Pairs a fixed table ID with a TaxAmountCapable string; each new instance starts at the default
 * and may be overwritten.
 */
namespace PelbeTo.Entities
{
   public class Table48
    {
        private const string tblId = "|34|38";

        public string TableID { get { return tblId; } }
       
        private string defaultTaxAmountCapable = "|20";
       

        public string TaxAmountCapable { get { return defaultTaxAmountCapable; } set { defaultTaxAmountCapable = value; } }
    }
}
