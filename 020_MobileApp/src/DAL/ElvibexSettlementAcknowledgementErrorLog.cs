/*
 * Records one error from a settlement acknowledgement: submitter, file tracking number, error code
 * and type, occurrence count, record number and creation date.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ElvibexSettlementAcknowledgementErrorLog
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
