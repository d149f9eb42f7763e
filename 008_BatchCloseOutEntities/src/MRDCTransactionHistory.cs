/*
 * Records one status event for an item in a batch, with an optional mRDCId reference and the
 * status codes and descriptions stored as plain text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MRDCTransactionHistory
    {
        public int Id { get; set; }
        public string userid { get; set; }
        public Nullable<int> mRDCId { get; set; }
        public string BatchReference { get; set; }
        public string Itemreference { get; set; }
        public string ItemStatus { get; set; }
        public string PrecessStatus { get; set; }
        public string ProcessingStatusDescription { get; set; }
        public string StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public string CurrentEvent { get; set; }
        public string SecurityToken { get; set; }
        /// <summary>
        /// createdDate and EventDate are non-nullable, so an instance that was never set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime createdDate { get; set; }
        public System.DateTime EventDate { get; set; }
    }
}
