/*
 * Records one payment by invoice number, amount, user id and name, date, transaction id and device
 * type; Amount, Userid and Transactiondate are nullable and may be absent.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class AndroidIosPaymentDetails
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
