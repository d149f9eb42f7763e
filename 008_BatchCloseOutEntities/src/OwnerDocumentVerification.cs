namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class OwnerDocumentVerification
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public bool IsDocumentName { get; set; }
        public bool IsIssueDate { get; set; }
        public bool IsDocumentNumber { get; set; }
        public bool IsExpiryDate { get; set; }
        public bool IsDob { get; set; }
        public bool IsDocumentExpired { get; set; }
        public bool ISDocumentCountry { get; set; }
        public bool IsSelectedType { get; set; }
        public bool IsDocumentVisibility { get; set; }
        public bool IsMatchAddressProofsWithDocument_proofs { get; set; }
        public bool IsFullAddress { get; set; }
        public bool IsAddressDocumentCountry { get; set; }
        public bool IsAddressDocumentProof { get; set; }
        public bool IsAddressDocument { get; set; }
        public bool IsAddressdocumentVisibility { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// Unlike the check flags, IsDocumentDecline is nullable, so null can be told apart from
        /// false. No code ties DeclineReason to this flag.
        /// </summary>
        public Nullable<bool> IsDocumentDecline { get; set; }
        public string DeclineReason { get; set; }
    }
}
