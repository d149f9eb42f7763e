/*
 * Links two integer customer ids, one row per pair; neither can be null.
 */
namespace BatchCloseOut.Entities
{
    public class GetCustomerReference_Result
    {
        public int CustomerId { get; set; }
        public int QuickBooksCustomerId { get; set; }
    }
}
