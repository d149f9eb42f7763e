/*
 * Holds one merchant account record with its id, credentials, contact data, payment, marketing and
 * login flags, and created and modified times.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class TapMerchantDetails
    {
        public int ID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string TapMerchantID { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// IsPayment, IsMarketing, IsLogin and IsFirstLogin are plain bools, so a new record reads
        /// false for all four until they are set.
        /// </summary>
        public bool IsPayment { get; set; }
        public bool IsMarketing { get; set; }
        public bool IsLogin { get; set; }
        public bool IsFirstLogin { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
