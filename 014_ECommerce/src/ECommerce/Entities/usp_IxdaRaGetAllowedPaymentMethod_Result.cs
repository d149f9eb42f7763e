/*
 * Carries one set of payment method flags tied to an optional invoice ID.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_IxdaRaGetAllowedPaymentMethod_Result
    {
        public int Id { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        /// <summary>
        /// Each flag is a plain bool and reads false when unset.
        /// </summary>
        public bool IsACH { get; set; }
        public bool IsCardTransaction { get; set; }
        public bool IsApplePay { get; set; }
        public bool IsGooglePay { get; set; }
        public bool IsSamsungPay { get; set; }
        public bool IsWalletPay { get; set; }
    }
}
