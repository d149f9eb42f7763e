/*
 * Holds one customer record: the name and contact details, a billing address split into parts and
 * a parallel set of shipping fields. It also carries WhatsApp contact strings, consent, reward and
 * card-on-file flags, and creator and modifier audit fields. Nullable and non-nullable members are
 * mixed, so the unset value of a field depends on its type: null for the nullable ones, false or 0
 * for plain bool, int and long.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class tbl_CustomerInformation
    {
        /// <summary>
        /// Plain int, so it reads as 0 until assigned.
        /// </summary>
        public int customerid { get; set; }
        /// <summary>
        /// IsDeleted is a plain bool while IsActive is nullable. The two flags are stored
        /// independently and IsActive can be unknown.
        /// </summary>
        public bool IsDeleted { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        /// <summary>
        /// The creation timestamp is named CreateDate, not CreatedDate, unlike other classes here.
        /// </summary>
        public Nullable<System.DateTime> CreateDate { get; set; }
        /// <summary>
        /// Address, Street, Suite, State, City, Country and ZipCode form the billing address. The
        /// Shipping-prefixed fields below mirror them one for one.
        /// </summary>
        public string Address { get; set; }
        public string Street { get; set; }
        public string Suite { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        /// <summary>
        /// Nullable, so "card on file" can be unknown as well as true or false.
        /// </summary>
        public Nullable<bool> IsCardOnFile { get; set; }
        /// <summary>
        /// The shipping address is kept separately from the billing fields above, and nothing in
        /// this class ties the two sets together.
        /// </summary>
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingState { get; set; }
        public string ShippingCountry { get; set; }
        public string ShippingZipCode { get; set; }
        public string ShippingStreet { get; set; }
        public string ShippingSuite { get; set; }
        public string WhatsappNumber { get; set; }
        public string WhatsappCountryCode { get; set; }
        /// <summary>
        /// TapMerchantID is a string while TapCustomerID is a nullable int, so they are handled
        /// differently on read.
        /// </summary>
        public string TapMerchantID { get; set; }
        public Nullable<int> TapCustomerID { get; set; }
        public string OptedStatus { get; set; }
        /// <summary>
        /// agreetcpa, IsSignupDiscountReedem and IsRewardProgram are plain bools that default to
        /// false.
        /// </summary>
        public bool agreetcpa { get; set; }
        public bool IsSignupDiscountReedem { get; set; }
        public bool IsRewardProgram { get; set; }
        /// <summary>
        /// Non-nullable long, so a customer without an opt-in reward invoice reads as 0.
        /// </summary>
        public long OptinRewardInvoiceId { get; set; }
        public string CustomerCreatedType { get; set; }
    }
}
