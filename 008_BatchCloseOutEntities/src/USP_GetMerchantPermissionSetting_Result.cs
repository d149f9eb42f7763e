/*
 * Holds one row of per-merchant processing settings: identifiers, a card type number, and a set of
 * amount and count limits. Every value-type member is non-nullable, so an instance built without
 * assignment reads zero or false for every limit. A caller cannot tell that apart from a limit
 * that was set to zero.
 */
namespace BatchCloseOut.Entities
{
    public partial class USP_GetMerchantPermissionSetting_Result
    {
        public bool Is_ELVIBEX_OptBlue { get; set; }
        public bool Is_ELVIBEX_Processor { get; set; }
        public string Merchant_SE_Number { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public int UserId { get; set; }
        public int CardType { get; set; }
        /// <summary>
        /// MaxAmount is a double while the other amount limits are decimal. Comparing MaxAmount
        /// with any of them needs an explicit cast such as (decimal)MaxAmount, because C# has no
        /// implicit conversion between the two types.
        /// </summary>
        public double MaxAmount { get; set; }
        public decimal Discount { get; set; }
        public decimal ACHMaxAmount { get; set; }
        public decimal VMDMaxAmount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public decimal PinDebitMaxAmount { get; set; }
        public decimal ACHCreditMaxAmount { get; set; }
        public decimal PushToCardMaxAmount { get; set; }
        public decimal MaxPinDebitRefundAmountPerTransaction { get; set; }
        public decimal MaxPinDebitRefundAmountPerDay { get; set; }
        /// <summary>
        /// Count limits are ints and amount limits are decimals, kept as separate fields. A per-day
        /// amount and its per-day count are therefore checked one by one, with no property
        /// combining them.
        /// </summary>
        public int MaxPinDebitRefundSingleDayCount { get; set; }
        public int MaxPinDebitRefundPeriodCount { get; set; }
        public string SellerID { get; set; }
        public string SellersStatus { get; set; }
        public decimal MerchDebitSingleTransAmount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        public int MerchDebitSingleDayCount { get; set; }
        public int MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
    }
}
