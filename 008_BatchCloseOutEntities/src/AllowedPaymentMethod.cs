/*
 * Lists which payment kinds one invoice accepts, one non-nullable flag per method, so each flag
 * defaults to false and a new record allows nothing until flags are set.
 */
namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold allowed payment method.
    /// </summary>
    public class AllowedPaymentMethod
    {
        public int Id { get; set; }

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
