/*
 * Holds one row from a duplicate-capture check: transaction ID, trace, acquirer reference data,
 * user ID and transaction type.
 */
namespace ECommerce.Entities
{
    public partial class usp_CheckDuplicateCapture_Result
    {
        public int TransactionID { get; set; }
        public int SystemTrace { get; set; }
        public string AcquirerRefData { get; set; }
        public int UserId { get; set; }
        public string TransactionType { get; set; }
    }
}
