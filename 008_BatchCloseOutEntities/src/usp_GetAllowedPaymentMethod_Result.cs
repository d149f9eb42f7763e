/*
 * Carries which payment methods are allowed, with an optional InvoiceId. Each of the seven method
 * flags is a non-nullable bool that is false unless set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class usp_GetAllowedPaymentMethod_Result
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
