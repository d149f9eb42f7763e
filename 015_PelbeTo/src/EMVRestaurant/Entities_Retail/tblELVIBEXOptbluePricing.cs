/*
 * Maps one pricing row for a seller, merchant, user and terminal. It holds volume, three tier
 * rates, a qualified rate, a surcharge and several fees, each a non-nullable decimal, plus
 * nullable create and update times.
 */
namespace EMVRestaurant.Entities_Retail
{
    using System;
    
    public partial class tblELVIBEXOptbluePricing
    {
        public int ID { get; set; }
        public string SellerId { get; set; }
        public string MerchantId { get; set; }
        public string UserId { get; set; }
        public string IndustrySENumber { get; set; }
        public string DiscountType { get; set; }
        public string PricingType { get; set; }
        public string FeeClass { get; set; }
        /// <summary>
        /// All amounts are non-nullable decimals, so any field that is never set reads as 0.
        /// </summary>
        public decimal Volume { get; set; }
        /// <summary>
        /// The three tier rates are stored alongside QualRate, and nothing here chooses between
        /// them.
        /// </summary>
        public decimal Tiered1 { get; set; }
        public decimal Tiered2 { get; set; }
        public decimal Tiered3 { get; set; }
        public decimal QualRate { get; set; }
        public decimal Surcharge { get; set; }
        public decimal TransactionFee { get; set; }
        public decimal OtherItemRate { get; set; }
        public decimal Discount { get; set; }
        public decimal NetworkFee { get; set; }
        public decimal CardNotPresentFee { get; set; }
        public decimal Phase4MerchantAccessFee { get; set; }
        public Nullable<System.DateTime> CreateDateTime { get; set; }
        public Nullable<System.DateTime> UpdateDateTime { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>
        /// The terminal ID is kept as a string, like the seller and merchant IDs.
        /// </summary>
        public string ELVIBEX_Terminal_ID { get; set; }
        /// <summary>
        /// OtherVolume is a second volume figure held separately from Volume.
        /// </summary>
        public decimal OtherVolume { get; set; }
    }
}
