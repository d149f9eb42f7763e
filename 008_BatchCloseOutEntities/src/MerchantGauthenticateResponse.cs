/*
 * Stores one bank-account verification reply for a merchant location, with its response codes,
 * bank name, account dates and any error text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantGauthenticateResponse
    {
        public int Id { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string ItemRefrenceId { get; set; }
        public string VerficationResponse { get; set; }
        /// <summary>
        /// Response codes are kept as raw strings and are not parsed here.
        /// </summary>
        public string AccountResponseCode { get; set; }
        public string BankName { get; set; }
        public string CustomerResponseCode { get; set; }
        /// <summary>
        /// Closed, updated and added dates are each nullable, so any of them may be absent in a
        /// reply.
        /// </summary>
        public Nullable<System.DateTime> AccountClosedDate { get; set; }
        public Nullable<System.DateTime> AccountUpdateDate { get; set; }
        public Nullable<System.DateTime> AccountAddedDate { get; set; }
        /// <summary>
        /// Text is kept as received; nothing here sets or clears it.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
