/*
 * Holds one user's merchant contact, account numbers, token state and login values in a single
 * flat record with no methods.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetGiftCradUserDetails_Result
    {
        public int userid { get; set; }
        public string Merchantname { get; set; }
        public string MerchantLastname { get; set; }
        public string Phonenumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Address { get; set; }
        public string MID { get; set; }
        public string MerchantType { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string SecondaryAccountNumber { get; set; }
        /// <summary>
        /// TokenStatus and TokenCreatedDate are nullable and set separately, so Token may hold a
        /// value while either of them is null.
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string password { get; set; }
        public string TerminalId { get; set; }
        public string BusinessName { get; set; }
        public string username { get; set; }
        /// <summary>
        /// SystemTrace is a plain int, so an instance that was never filled reads 0.
        /// </summary>
        public int SystemTrace { get; set; }
    }
}
