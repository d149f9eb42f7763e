
/*
 * Items reply: an array of Items with the request id, phone key, token, result code and message,
 * and an error message.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetItemsResponse
    {
        /// <summary>
        /// Items array that stays null unless assigned; each entry carries its own Event array.
        /// </summary>
        public Items[] Item { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string RequestId { get; set; }
        public string ResultCode { get; set; }
        public string ResultMessage { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class Items
    {
        /// <summary>
        /// Amount is the only numeric member; the references and statuses are text.
        /// </summary>
        public decimal Amount { get; set; }
        public string BatchReference { get; set; }
        public string ItemReference { get; set; }
        public string TransactionReferenceNumber { get; set; }
        public string IQAStatus { get; set; }
        public string Status { get; set; }
        public string StatusDescription { get; set; }
        public string ProcessingStatus { get; set; }
        public string ProcessingStatusDescription { get; set; }
        /// <summary>
        /// Array of GetItemEvents that stays null unless assigned, so check it before use.
        /// </summary>
        public GetItemEvents[] Event { get; set; }
    }
}
