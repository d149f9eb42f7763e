/*
 * Plain data holder for one gift card's details. GiftCardId is a plain long that reads 0 when
 * unset, while AccountId and GiftCardPin are nullable ints.
 */
namespace BatchCloseOut.Entities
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
        public Nullable<int> GiftCardPin { get; set; }
        public string GiftCardTrack2 { get; set; }
        public string AccountNumber { get; set; }
    }
}
