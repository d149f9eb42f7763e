using System;

namespace ECommerce.Entities
{
    public partial class USP_IxdaraAllowedPaymentMethodFind_Result
    {
        /// <summary>
        /// This has the same shape as usp_IxdaRaGetAllowedPaymentMethod_Result but is a separate
        /// type. Converting between them needs an explicit copy.
        /// </summary>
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
