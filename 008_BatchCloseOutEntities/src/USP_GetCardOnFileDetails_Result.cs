/*
 * Carries one stored payment method for a user: card fields (numbers, expiry, type, issuer) or
 * bank fields (ACHType, AccountNumber, RoutingNumber), plus holder contact details and the COFType
 * and OperationType strings. The class does not enforce which group is filled.
 */
namespace BatchCloseOut.Entities
{
    public class USP_GetCardOnFileDetails_Result
    {
        public int COFId { get; set; }
        public int UserId { get; set; }
        public int? CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CardHolderName { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string CardNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string CardType { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string CardIssuer { get; set; }
        public bool IsDefaultCard { get; set; }
        public string Country { get; set; }
        public string ACHType { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        /// <summary>
        /// IsActive is bool? while IsDeleted is a plain bool, so IsActive can be null while
        /// IsDeleted is false. Tests on it need IsActive == true.
        /// </summary>
        public bool? IsActive { get; set; }
        public string COFType { get; set; }
        public string OperationType { get; set; }
        public bool IsDeleted { get; set; }
    }
}
