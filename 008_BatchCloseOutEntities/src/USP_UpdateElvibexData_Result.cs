namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class USP_UpdateElvibexData_Result
    {
        /// <summary>
        /// TransactionID is the only required field.
        /// </summary>
        public int TransactionID { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// IVULotoID is nullable.
        /// </summary>
        public Nullable<int> IVULotoID { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string AcquirerRefData { get; set; }
        public string ActualCardIssuer { get; set; }
        public string ApprovalCode { get; set; }
        public string PosData { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        /// <summary>
        /// ElvibexTranscionId keeps its column spelling, so renaming it would break the mapping.
        /// </summary>
        public string ElvibexTranscionId { get; set; }
        /// <summary>
        /// IsElvibex is nullable, and null is not the same as false.
        /// </summary>
        public Nullable<bool> IsElvibex { get; set; }
    }
}
