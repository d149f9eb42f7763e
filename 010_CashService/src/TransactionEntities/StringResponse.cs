/*
 * Wraps a single string result so it can be returned as an object.
 */
namespace CashService.TransactionEntities
{
    public class StringResponse
    {
        public string StringResponseResult { get; set; }
    }
}
