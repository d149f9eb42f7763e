/*
 * Records one transaction outcome by reference number; Success and Error are independent nullable
 * flags, so nine true, false and null combinations are possible.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class AuthorizeTransactionInfo
    {
        public int Id { get; set; }
        public string ReferenceNumber { get; set; }
        public Nullable<bool> Success { get; set; }
        public Nullable<bool> Error { get; set; }
        public string ResponseCode { get; set; }
        public Nullable<System.DateTime> ActualDate { get; set; }
        public string ResponseMessage { get; set; }
        public string OriginatedAs { get; set; }
    }
}
