/*
 * Holds a fixed table ID plus DebitNetworkId, a six-character default that each instance may
 * overwrite with no length check.
 */
namespace PelbeTo.Entities
{
  public  class Table66
  {
      private const string tblId = "|36|36";

      public string TableID { get { return tblId; } }

      private string defaultDebitNetworkId = "000000";

      public string DebitNetworkId { get { return defaultDebitNetworkId; } set { defaultDebitNetworkId = value; } }
  }
}
