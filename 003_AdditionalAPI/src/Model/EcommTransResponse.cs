namespace AdditionalAPI.Model
{
    /// <summary>
    /// Result of SaveRecurringDetail: ids of the rows saved for the schedule and, when the first
    /// payment is charged, the gateway's transaction id and status (card) or the ACH reference.
    /// </summary>
    public class EcommTransResponse
    {
        public string ReccuringId { get; set; }
        public string COFMasterId { get; set; }
        public string InvoiceDetailId { get; set; }
        public string ItemId { get; set; }
        public string RecPaymentStatusId { get; set; }
        public string RecTransctionId { get; set; }
        public string TransacionStatus { get; set; }
        public string ReferenceNumber { get; set; }
        public string AchTransactionId { get; set; }
        public string ResponseMessage { get; set; }
        public string TokenExpirestatus { get; set; }
    }
}
