using System.Collections.Generic;

namespace AdditionalAPI.Model
{
    /// <summary>
    /// A customer is found by id together with its e-mail or mobile number, for one merchant.
    /// </summary>
    public class GetCustomerProfileRequest
    {
        public string customerProfileId { get; set; }
        public string emailID { get; set; }
        public string MobileNumber { get; set; }
        public string MercahntNumber { get; set; }
    }

    public class GetCustomerProfileResponse
    {
        public GetCustomerProfile profile { get; set; }
        public string ResponseMessage { get; set; }
        public string TokenExpirestatus { get; set; }
    }

    /// <summary>
    /// One payment profile per card on file and per bank account on file.
    /// </summary>
    public class GetCustomerProfile
    {
        public string email { get; set; }
        public List<PaymentProfile> paymentProfiles { get; set; }
    }

    public class PaymentProfile
    {
        public string customerPaymentProfileId { get; set; }
        public string paymentProfileId { get; set; }
        public PaymentRes paymentRes { get; set; }
        public BillToResponse billToResponse { get; set; }
    }

    /// <summary>
    /// paymentType is "card" or "ach"; only the matching one of creditCard and ACHDetail is set.
    /// </summary>
    public class PaymentRes
    {
        public string customerProfileId { get; set; }
        public string paymentProfileId { get; set; }
        public string paymentType { get; set; }
        public CreditCard creditCard { get; set; }
        public ACHDetailRequest ACHDetail { get; set; }
    }

    public class BillToResponse
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string country { get; set; }
        public string zip { get; set; }
        public string phoneNumber { get; set; }
        public string MerchantId { get; set; }
    }
}
