using System;

namespace MobileApp.DAL
{
    // <summary>
    ///     Defines Entity Frameworks version of the GiactDetails class
    /// </summary>
    public class GiactDetails
    {
        /// <summary>
        /// Property Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property AccountNumber
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Property RoutingNumber
        /// </summary>
        public string RoutingNumber { get; set; }

        /// <summary>
        /// Property GVerificationCode
        /// </summary>
        public string GVerificationCode { get; set; }

        /// <summary>
        /// Property GDescription
        /// </summary>
        public string GDescription { get; set; }

        /// <summary>
        /// Property ItemReferenceId
        /// </summary>
        public string ItemReferenceId { get; set; }

        /// <summary>
        /// Property AccountResponseCode
        /// </summary>
        public string AccountResponseCode { get; set; }

        /// <summary>
        /// Property CreatedDate
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// Property UserId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Property IsGverify
        /// </summary>
        public bool IsGverify { get; set; }

        /// <summary>
        /// Property IsGAuthenticate
        /// </summary>
        public bool IsGAuthenticate { get; set; }

        /// <summary>
        /// Property IsGIdentify
        /// </summary>
        public bool IsGIdentify { get; set; }
    }
}
