/*
 * Holds one logged transaction exchange: ids, trace number, type and status, plus two request and
 * response pairs, all stored as strings.
 */
namespace BatchCloseOut.Entities
{
    public class Usp_CheckLogRequestResponse_Result
    {
        /// <summary>
        /// ID is a long while the other ids are ints, and all of them read 0 when unset.
        /// </summary>
        public long ID { get; set; }
        public int UserId { get; set; }
        public int TransactionID { get; set; }
        public int SystemTrace { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string TransactionType { get; set; }
        public string FirstDataRequest { get; set; }
        public string FirstDataResponse { get; set; }
        public string Transaction_Status { get; set; }
    }
}
