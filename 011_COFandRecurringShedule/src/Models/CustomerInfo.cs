/*
 * Customer identity, contact, address parts, shipping address, notes, tax exemption, TAP merchant
 * and customer links, opt-in status, creation type and reward flags. customerid and UserId are
 * ints that read 0 when not set, and TapCustomerID is the only nullable value field.
 */
using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Customer of the merchant; saved to tbl_CustomerInformation when not found.
    /// </summary>
    public class CustomerInfo
    {
        public int customerid { get; set; }
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string Street { get; set; }
        public string Suite { get; set; }
        /// <summary>
        /// A reference that stays null unless assigned, so readers must check it before reading
        /// IsSameAddress or the shipping fields.
        /// </summary>
        public CustomerShippingAddress CustShippingAddress { get; set; }
        public string Notes { get; set; }
        public string TaxExemption { get; set; }
        public string TapMerchantID { get; set; }
        public Nullable<int> TapCustomerID { get; set; }
        public string OptedStatus { get; set; }
        public string CustomerCreatedType { get; set; }
        public bool IsRewardProgram { get; set; }
        public bool agreetcpa { get; set; }
        public bool IsSignupDiscountReedem { get; set; }
        /// <summary>
        /// OptinRewardInvoiceId is a long, wider than the int IDs here.
        /// </summary>
        public long OptinRewardInvoiceId { get; set; }
        public bool IsOptinTextSent { get; set; }
    }
}
