/*
 * Holds a merchant user's contact details, merchant and terminal ids, primary and secondary
 * account numbers, token fields and credentials in one flat row.
 */
using System;

namespace GiftCardTransaction.Entities
{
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
        /// TokenStatus and TokenCreatedDate are nullable, so a row may carry a token with no status
        /// or creation date.
        /// </summary>
        public bool? TokenStatus { get; set; }
        public DateTime? TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string password { get; set; }
        public string TerminalId { get; set; }
        public string BusinessName { get; set; }
        public string username { get; set; }
        /// <summary>
        /// SystemTrace is a non-nullable int, so an absent value reads as 0.
        /// </summary>
        public int SystemTrace { get; set; }
    }
}
