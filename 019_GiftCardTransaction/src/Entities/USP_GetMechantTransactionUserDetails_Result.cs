/*
 * Holds one user's id, credit merchant and terminal ids, email and device type, plus
 * IspaymentActive, which is an int rather than a bool.
 */
namespace GiftCardTransaction.Entities
{
    public partial class USP_GetMechantTransactionUserDetails_Result
    {
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string EmailId { get; set; }
        public string DeviceType { get; set; }
        public int IspaymentActive { get; set; }
    }
}
