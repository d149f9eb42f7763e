/*
 * Records a payment's invoice, user, transaction and device details. Amount is decimal, unlike the
 * double amounts in the gift card models, so mixing them needs a cast.
 */
namespace MobileApp.Model
{
    public class GoogleApplepayDetail
    {
        public string Invoicenumber { get; set; }
        public decimal Amount { get; set; }
        public int Userid { get; set; }
        public string Username { get; set; }
        public string Transactiondate { get; set; }
        public string Transactionid { get; set; }
        public string DeviceType { get; set; }
    }
}
