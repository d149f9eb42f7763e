/*
 * Holds a merchant's primary and secondary contact names, titles, phone numbers and emails, linked
 * to MerchantBasicInformation both by reference and by MerchantId.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ContactInformation
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string PrimaryContactName { get; set; }
        public string PrimaryContactTitle { get; set; }
        public string PrimaryContactPhoneNumber { get; set; }
        /// <summary>
        /// Extensions are nullable decimals while the phone numbers are strings. An extension is
        /// therefore stored as a number, and any leading zero is lost, so "007" becomes 7.
        /// </summary>
        public Nullable<decimal> PrimaryContactPhoneNumberExt { get; set; }
        public string PrimaryContactEmailAddress { get; set; }
        public string SecondaryContactName { get; set; }
        public string SecondaryContactTitle { get; set; }
        public string SecondaryContactPhoneNumber { get; set; }
        public Nullable<decimal> SecondaryContactPhoneNumberExt { get; set; }
        public string SecondaryContactEmailAddress { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> LocationNumber { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
