/*
 * Records one acknowledgement error per row. It names a submitter and a file tracking number, with
 * a nullable int ErrorCode, a NoOfOccurrence count and a string RecordNumber.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexSettlementAcknowledgementErrorLog
    {
        public int Id { get; set; }
        public string SubmitterId { get; set; }
        public string FileTrackingNumber { get; set; }
        public Nullable<int> ErrorCode { get; set; }
        public string ErrorType { get; set; }
        public Nullable<int> NoOfOccurrence { get; set; }
        public string RecordNumber { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
