/*
 * Customer record with contact, address, shipping and reward fields. GetCustomerReference reads
 * only customerid, FirstName and UserId from it to find the local customer, then maps that
 * customer to a QuickBooks customer id through QuickBooksMerchantCustomer.
 */
using System;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class tbl_CustomerInformation
    {
        /// <summary>
        /// Key used as CustomerId in QuickBooksMerchantCustomer lookups.
        /// </summary>
        public int customerid { get; set; }
        /// <summary>
        /// A FirstName of exactly "Terminal" marks the record chosen when GetCustomerReference
        /// receives customerId 0; the comparison runs in the database, so its collation decides
        /// case.
        /// </summary>
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        public bool? IsCardOnFile { get; set; }
        public bool? IsActive { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingState { get; set; }
        public string ShippingZipCode { get; set; }
        public string ShippingCountry { get; set; }
        public bool IsSameAddress { get; set; }
        public string Notes { get; set; }
        public string TaxExemption { get; set; }
        public bool IsDeleted { get; set; }
        public string Street { get; set; }
        public string Suite { get; set; }
        public string ShippingStreet { get; set; }
        public string ShippingSuite { get; set; }
        /// <summary>
        /// Nullable: in the lookup's UserId == userId comparison, rows with a null UserId never
        /// match.
        /// </summary>
        public int? UserId { get; set; }
        public string TapMerchantID { get; set; }
        public int? TapCustomerID { get; set; }
        public string OptedStatus { get; set; }
        public bool agreetcpa { get; set; }
        public string CustomerCreatedType { get; set; }
        public bool IsRewardProgram { get; set; }
        public bool IsSignupDiscountReedem { get; set; }
        public long OptinRewardInvoiceId { get; set; }
        public bool IsOptinTextSent { get; set; }
        public string WhatsappNumber { get; set; }
        public string WhatsappCountryCode { get; set; }
    
    }
}
