/*
 * A partial class with properties only. IspaymentActive is an int, not a bool, so it is read as a
 * number.
 */
namespace CashService.Entities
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
