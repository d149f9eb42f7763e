/*
 * Holds one gift card user's merchant profile, contact details, account numbers, token state and
 * terminal login fields as a plain row with no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetGiftCradUserDetails_Result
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
        /// TokenStatus is a nullable bool, so it can be true, false or unknown, and
        /// TokenCreatedDate is nullable as well.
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
