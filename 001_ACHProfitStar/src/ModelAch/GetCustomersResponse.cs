
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// One customer: the last one of the list the service returned.
    /// </summary>
    public class GetCustomersResponse
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CustomerReference { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string HomeBankingId { get; set; }
        public string LastName { get; set; }
        public string PostalCode { get; set; }
        public string State { get; set; }
    }
}
