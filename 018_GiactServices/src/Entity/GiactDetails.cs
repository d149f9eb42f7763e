/*
 * Database row for one completed inquiry: stored account and routing numbers, the looked-up result
 * texts, which services were requested, and the requesting user.
 */
using System;

namespace GiactServices.Entity
{
    public class GiactDetails
    {
        public int Id { get; set; }
        /// <summary>
        /// Holds EncryptACH output, as written by GetgVerifyDetails.
        /// </summary>
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string GVerificationCode { get; set; }
        public string GDescription { get; set; }
        public string ItemReferenceId { get; set; }
        public string AccountResponseCode { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int UserId { get; set; }
        public bool IsGverify { get; set; }
        public bool IsGAuthenticate { get; set; }
        public bool IsGIdentify { get; set; }

    }
}
