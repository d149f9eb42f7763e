/*
 * Holds one created account's id, number, merchant id, merchant type and terminal id as plain
 * properties.
 */
namespace GiftCardTransaction.Entities
{
    public partial class USP_CreateGiftCardAccount_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
        public string MerchantId { get; set; }
        public string MerchantType { get; set; }
        public string TerminalId { get; set; }
    }
}
