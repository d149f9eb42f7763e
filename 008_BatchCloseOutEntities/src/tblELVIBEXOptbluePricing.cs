/*
 * Every rate and fee is a non-nullable decimal, so an unset value reads as 0. Volume and
 * OtherVolume sit beside the three tier rates and the qualified rate, but this class computes
 * nothing from them and leaves any pricing math to its readers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to tblELVIBEXOptbluePricing: card pricing per seller and merchant, with tier rates and
    /// per-item fees.
    /// </summary>
    [Table("tblELVIBEXOptbluePricing")]
    public class tblELVIBEXOptbluePricing
    {
        
        public int ID { get; set; }
        public string SellerId { get; set; }
        public string MerchantId { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// IndustrySENumber is a string, the same type as SE_Number on tblELVIBEXIndustrySE.
        /// </summary>
        public string IndustrySENumber { get; set; }
        public string DiscountType { get; set; }
        public string PricingType { get; set; }
        public string FeeClass { get; set; }
        public decimal Volume { get; set; }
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
        public DateTime? CreateDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>
        /// ELVIBEX_Terminal_ID ties the pricing row to a terminal as a plain string, alongside the
        /// seller and merchant ids.
        /// </summary>
        public string ELVIBEX_Terminal_ID { get; set; }
        public decimal OtherVolume { get; set; }
    }
}
