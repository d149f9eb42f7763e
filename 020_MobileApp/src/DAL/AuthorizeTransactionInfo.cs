/*
 * Logs the outcome of one call by reference number, with a response code and message, a date and
 * an OriginatedAs tag. Success and Error are separate nullable flags, so a row may have both,
 * neither or only one of them set.
 */
namespace MobileApp.DAL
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
