/*
 * Carries one logged request and response for a transaction: a long ID, the user, transaction and
 * trace numbers, the request and response text, a second request and response pair, and a status
 * string.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class Usp_CheckLogRequestResponse_Result
    {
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
