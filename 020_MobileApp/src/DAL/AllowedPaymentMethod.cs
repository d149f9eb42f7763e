/*
 * Flags which payment methods are allowed, optionally tied to one invoice through InvoiceId.
 */
using System.Web;

namespace MobileApp.DAL
{
    public class AllowedPaymentMethod
    {
        public int Id { get; set; }
        /// <summary>
        /// InvoiceId is nullable, so a row may have no invoice, and every flag below starts as
        /// false.
        /// </summary>
        public int? InvoiceId { get; set; }
        public bool IsACH { get; set; }
        public bool IsCardTransaction { get; set; }
        public bool IsApplePay { get; set; }
        public bool IsGooglePay { get; set; }
        public bool IsSamsungPay { get; set; }
        public bool IsWalletPay { get; set; }
        public bool IsGiftCardPay { get; set; }
        public bool IsATHMovil { get; set; }
    }
}
