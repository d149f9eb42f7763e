/*
 * Holds a fixed table ID and a settable SMID that starts from a 20-character default.
 */
namespace PelbeTo.Entities
{
   public class Table33
    {
        private const string tblId = "|33|33";

        public string TableID { get { return tblId; } }

        private string defaultSMID = "FFFFFFFFFF0000100001";
      

        public string SMID { get { return defaultSMID; } set { defaultSMID = value; } }


    }
}
