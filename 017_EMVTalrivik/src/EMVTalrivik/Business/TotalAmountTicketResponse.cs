/*
 * Holds a single total amount as a string, not a decimal.
 */
namespace EMVTalrivik.Business
{
    public class TotalAmountTicketResponse
    {
        public string TotalAmount { get; set; }

    }
}
