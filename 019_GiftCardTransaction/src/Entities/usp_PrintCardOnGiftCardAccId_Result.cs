/*
 * Holds what is needed to print one gift card: a long card id, the card number, merchant and
 * business names, account and terminal data, a PIN and a track 2 string.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class usp_PrintCardOnGiftCardAccId_Result
    {
        public long GiftCardId { get; set; }
        public string GiftCardNumber { get; set; }
        public string MerchantName { get; set; }
        public string BusinessName { get; set; }
        public Nullable<int> AccountId { get; set; }
        public string MerchantId { get; set; }
        /// <summary>
        /// Nullable, and as an int a PIN written as 0123 is held as 123, so its leading zero is
        /// lost.
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }
        public string GiftCardTrack2 { get; set; }
        public string AccountNumber { get; set; }
        public string TerminalId { get; set; }
    }
}
