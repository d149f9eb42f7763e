namespace BatchCloseOut.Entities
{
    using System;
    
    /// <summary>
    /// Holds one active merchant: user id, MID and TID, application and business details, and three
    /// nullable status flags.
    /// </summary>
    public class USP_GetActiveMerchants_Result
    {
        public int UserId { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        /// <summary>
        /// ID is a nullable long, while UserId is a plain int that reads 0 when unset.
        /// </summary>
        public Nullable<long> ID { get; set; }
        public string ApplicationID { get; set; }
        public string BusinessName { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public Nullable<bool> IsMerchantRegistered { get; set; }
        public Nullable<bool> IsUSBased { get; set; }
        public string BusinessAddress { get; set; }
    }
}
