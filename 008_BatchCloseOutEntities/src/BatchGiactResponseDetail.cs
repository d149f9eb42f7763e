/*
 * Holds one response row for a batch's account and routing numbers, with the returned codes,
 * description and item reference id. Only Id is non-nullable. GiactId is a plain nullable int with
 * no navigation property attached.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class BatchGiactResponseDetail
    {
        public int Id { get; set; }
        public Nullable<int> Userid { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public Nullable<long> BatchID { get; set; }
        public Nullable<System.DateTime> BatchDateTime { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string GVerificationCode { get; set; }
        public string GDescription { get; set; }
        public string ItemReferenceId { get; set; }
        public string AccountResponseCode { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> GiactId { get; set; }
    }
}
