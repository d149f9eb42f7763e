/*
 * Holds one gift card's number, merchant and business names, account and merchant IDs, nullable
 * PIN, track data and account number.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_PrintCardOnGiftCardAccId_Result
    {
        public string GiftCardNumber { get; set; }
        public string MerchantName { get; set; }
        public string BusinessName { get; set; }
        public Nullable<int> AccountId { get; set; }
        public string MerchantId { get; set; }
        public Nullable<int> GiftCardPin { get; set; }
        public string GiftCardTrack2 { get; set; }
        public string AccountNumber { get; set; }
    }
}
