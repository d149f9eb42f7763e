namespace GiftCardTransaction.Model
{
    /// <summary>
    /// The merchant a digital gift card is issued for.
    /// </summary>
    public class MLUserDetails
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string MerchantId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
    }
}
