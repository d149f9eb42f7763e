/*
 * Holds one customer record for a user: name and contact data, billing and shipping address parts,
 * tax exemption, opt-in and reward state, and created and modified audit fields.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class tbl_CustomerInformation
    {
        /// <summary>
        /// customerid keeps its lowercase name; CreatedBy and ModifiedBy are nullable ints here,
        /// unlike the string CreatedBy on InvoiceDetails.
        /// </summary>
        public int customerid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// IsCardOnFile and IsActive are nullable, while IsSameAddress, IsDeleted and the reward
        /// flags are plain bools that start false.
        /// </summary>
        public Nullable<bool> IsCardOnFile { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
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
        /// <summary>
        /// IsSameAddress is only a flag; nothing here copies the billing fields into the Shipping
        /// fields when it is true.
        /// </summary>
        public bool IsSameAddress { get; set; }
        public string Notes { get; set; }
        public string TaxExemption { get; set; }
        public bool IsDeleted { get; set; }
        public string Street { get; set; }
        public string Suite { get; set; }
        public string ShippingStreet { get; set; }
        public string ShippingSuite { get; set; }
        public Nullable<int> UserId { get; set; }
        public string TapMerchantID { get; set; }
        public Nullable<int> TapCustomerID { get; set; }
        public string OptedStatus { get; set; }
        public bool agreetcpa { get; set; }
        public string CustomerCreatedType { get; set; }
        public bool IsRewardProgram { get; set; }
        public bool IsSignupDiscountReedem { get; set; }
        /// <summary>
        /// OptinRewardInvoiceId is a non-nullable long, so a customer without one holds 0. The int
        /// Id of InvoiceDetails widens to long implicitly when compared with it.
        /// </summary>
        public long OptinRewardInvoiceId { get; set; }
        public bool IsOptinTextSent { get; set; }
        public string WhatsappNumber { get; set; }
        public string WhatsappCountryCode { get; set; }
    }
}
