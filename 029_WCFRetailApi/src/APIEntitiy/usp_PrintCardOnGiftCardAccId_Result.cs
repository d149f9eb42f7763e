/*
 * Plain record linking a gift card number and its track 2 string to an optional account id, an
 * account number and a merchant id.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class usp_PrintCardOnGiftCardAccId_Result
    {
        public string GiftCardNumber { get; set; }
        public Nullable<int> AccountId { get; set; }
        public string MerchantId { get; set; }
        public string GiftCardTrack2 { get; set; }
        public string AccountNumber { get; set; }
    }
}
