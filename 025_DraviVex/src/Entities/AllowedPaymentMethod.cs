/*
 * Per-invoice switches for which payment kinds are accepted. InvoiceId is nullable, so a row can
 * exist without an invoice, while every flag is a non-null bool.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class AllowedPaymentMethod
    {
        public int Id { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public bool IsACH { get; set; }
        public bool IsCardTransaction { get; set; }
        public bool IsApplePay { get; set; }
        public bool IsGooglePay { get; set; }
        public bool IsSamsungPay { get; set; }
        public bool IsWalletPay { get; set; }
        public bool IsGiftCardPay { get; set; }
    }
}
