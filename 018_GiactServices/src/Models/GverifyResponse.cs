/*
 * Outcome of one verification: item reference id, creation date, error text, account and customer
 * response codes, funds confirmation, bank name, and account dates. It also carries a verification
 * summary, an integer GiactId and the nested customer response.
 */
using System;

namespace GiactServices.Models
{
    public class GverifyResponse
    {
        public long ItemReferenceId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string ErrorMessage { get; set; }
        public string AccountResponseCode { get; set; }
        public string CustomerResponseCode { get; set; }
        public string FundsConfirmationResult { get; set; }
        public string BankName { get; set; }
        public DateTime? AccountAddedDate { get; set; }
        public DateTime? AccountLastUpdatedDate { get; set; }
        public string VerificationResponse { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// GiactId is a non-nullable int that reads 0 when unset, while ItemReferenceId above is a
        /// long.
        /// </summary>
        public int GiactId { get; set; }
        /// <summary>
        /// Null unless business data came back, so callers must test it before reading its nested
        /// arrays.
        /// </summary>
        public GiactCustomerResponse GiactCustomerResponse { get; set; }
    }
}
