/*
 * Holds one gift card user's merchant profile, account numbers, token state and login fields as
 * settable properties with no logic of its own.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class GiftCardUser
    {
        /// <summary>
        /// Lowercase names such as userid, password and username are part of the member names as
        /// declared; renaming them changes every caller that uses them.
        /// </summary>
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
        /// TokenStatus and TokenCreatedDate are nullable, so null means unset, while SystemTrace is
        /// a non-nullable int that starts at 0.
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string password { get; set; }
        public string TerminalId { get; set; }
        public string BusinessName { get; set; }
        public string username { get; set; }
        public int SystemTrace { get; set; }
    }
}
