/*
 * Holds a transaction's id, trace number, acquirer reference, user id and type. Its three int
 * members read 0 when unset.
 */
namespace BatchCloseOut.Entities
{
    public class usp_CheckDuplicateCapture_Result
    {
        public int TransactionID { get; set; }
        public int SystemTrace { get; set; }
        public string AcquirerRefData { get; set; }
        public int UserId { get; set; }
        public string TransactionType { get; set; }
    }
}
