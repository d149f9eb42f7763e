/*
 * Holds one set of payment method flags tied to an InvoiceId that may be null. Each Is flag is a
 * non-nullable bool, so an unset method reads as false.
 */
namespace ECommerce.Entities
{
    using System;
    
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
    }
}
