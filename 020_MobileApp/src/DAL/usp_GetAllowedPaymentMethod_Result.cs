/*
 * Carries one row of payment-method flags for an invoice: a non-nullable bool per method, each
 * false on a new instance, and an InvoiceId that may be null.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetAllowedPaymentMethod_Result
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
        public bool IsATHMovil { get; set; }
    }
}
