/*
 * Holds one payment record with a nullable decimal Amount, a nullable Userid and Transactiondate,
 * and string invoice, transaction and device type values.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class AndroidIosPaymentDetail
    {
        public int Id { get; set; }
        public string Invoicenumber { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<int> Userid { get; set; }
        public string Username { get; set; }
        public Nullable<System.DateTime> Transactiondate { get; set; }
        public string Transactionid { get; set; }
        public string DeviceType { get; set; }
    }
}
