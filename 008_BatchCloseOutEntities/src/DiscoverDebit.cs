using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DiscoverDebit
    {
        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public long ID { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantID  
        /// </summary> 
        public long MerchantID { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverDebitPricingType  
        /// </summary> 
        public string DiscoverDebitPricingType { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverDebitFeeClass  
        /// </summary> 
        public string DiscoverDebitFeeClass { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverDebitMerchantPricingGrid  
        /// </summary> 
        public string DiscoverDebitMerchantPricingGrid { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverDebitMerchantPricingGrid1  
        /// </summary> 
        public string DiscoverDebitMerchantPricingGrid1 { get; set; }

        /// <summary>
        ///  Sets/gets the Discount  
        /// </summary> 
        public Nullable<decimal> Discount { get; set; }

        /// <summary>
        ///  Sets/gets the DiscountPercent  
        /// </summary> 
        public Nullable<decimal> DiscountPercent { get; set; }

        /// <summary>
        ///  Sets/gets the MPGTXNFee  
        /// </summary> 
        public Nullable<decimal> MPGTXNFee { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverQualDebit  
        /// </summary> 
        public Nullable<decimal> DiscoverQualDebit { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverNonQualFeesPercentERR  
        /// </summary> 
        public Nullable<decimal> DiscoverNonQualFeesPercentERR { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverOtherItemRate  
        /// </summary> 
        public Nullable<decimal> DiscoverOtherItemRate { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverOtherValumePercent  
        /// </summary> 
        public Nullable<decimal> DiscoverOtherValumePercent { get; set; }

        /// <summary>
        /// Navigation to the merchant named by MerchantID, and it mirrors the layout of
        /// DiscoverCredit field for field. The rates above are nullable decimals, so an absent rate
        /// is null rather than zero, and any arithmetic on them yields null unless null is handled
        /// first. It is virtual for lazy loading by Entity Framework.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
