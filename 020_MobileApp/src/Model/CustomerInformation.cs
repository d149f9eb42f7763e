/*
 * Carries one customer's contact details, company, reward opt-in flags and WhatsApp number as
 * settable properties with no checks, so any string field, including names and email, may be null.
 */
using System.Web;

namespace MobileApp.Model
{
    public class CustomerInformation
    {
        /// <summary>
        /// Both ids read 0 when not set, so an unassigned id cannot be told apart from an explicit
        /// 0.
        /// </summary>
        public int CustomerId { get; set; } = 0;
        public int TapCustomerId { get; set; } = 0;
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobileNumber { get; set; }
        public string EmailId { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string CompanyName { get; set; }
        public string OptesStatus { get; set; }
        public string TapMerchantId { get; set; }
        public string CustomerCreatedType { get; set; }
        public bool IsOptinRewardProgram { get; set; }
        public bool IsSignupDiscountRedeem { get; set; } = false;

        
        public long OptinRewardInvoiceId { get; set; } = 0;
        public bool IsOptinTextSent { get; set; }

        public string WhatsappNumber { get; set; }
        public string WhatsappCountryCode { get; set; }
    }
}
