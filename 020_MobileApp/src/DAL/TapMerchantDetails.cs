/*
 * Holds a merchant account record: an optional user id, a merchant id and password, contact names,
 * company, email and phone, flags for payment, marketing, login and first login, and optional
 * created and modified dates.
 */
using System;

namespace MobileApp.DAL
{
    public class TapMerchantDetails
    {
        public int ID { get; set; }
        public int? UserID { get; set; }
        public string TapMerchantID { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsPayment { get; set; }
        public bool IsMarketing { get; set; }
        public bool IsLogin { get; set; }
        public bool IsFirstLogin { get; set; }
        public Nullable<DateTime> CreatedDate { get; set; }
        public Nullable<DateTime> ModifiedDate { get; set; }
    }
}
