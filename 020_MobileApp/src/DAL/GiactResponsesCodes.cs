using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// GiactResponsesCodes is class that contains all properties of GiactResponsesCodes
    /// </summary>
    public class GiactResponsesCodes
    {
        /// <summary>
        /// Property Id
        /// </summary>
        public int Id { get; set; }
        
        /// <summary>
        /// Property Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Property Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Property VerificationResponse
        /// </summary>
        public string VerificationResponse { get; set; }

        /// <summary>
        /// Property Action
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Property CreatedDate
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// Property Modified
        /// </summary>
        public Nullable<System.DateTime> Modified { get; set; }

        /// <summary>
        /// Property JsonEnum
        /// </summary>
        public string JsonEnum { get; set; }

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
