/*
 * Stores a message text for a merchant. UserId, Year and Month are all nullable ints, so a message
 * need not carry a user or a period.
 */
namespace BatchCloseOut.Entities
{
    public class PayoutStatementAccountMessage
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public int? UserId { get; set; }       
        public string Message { get; set; }
        public int? Year { get; set; }
        public int? Month { get; set; }
        
    }
}
