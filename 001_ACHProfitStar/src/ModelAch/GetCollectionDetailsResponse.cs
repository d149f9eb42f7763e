
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// One collection; the item and attempt fields hold the last item and its last attempt.
    /// </summary>
    public class GetCollectionDetailsResponse
    {
        public string ReturnDate { get; set; }
        public string CollectionAmount { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionNumber { get; set; }
        public string OriginalAmount { get; set; }
        public string NameOnAccount { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string CollectionItemType { get; set; }
        public string Amount { get; set; }
        public string Status { get; set; }
        public byte CurrentAttempt { get; set; }
        public byte AttemptsRemaining { get; set; }
        public byte Attempt { get; set; }
        public string CollectionStatus { get; set; }
        public string OriginallyScheduled { get; set; }
    }
}
