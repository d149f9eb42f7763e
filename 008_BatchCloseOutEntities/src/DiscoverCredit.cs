using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DiscoverCredit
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
        ///  Sets/gets the DiscoverCreditPricingType  
        /// </summary> 
        public string DiscoverCreditPricingType { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverCreditFeeClass  
        /// </summary> 
        public string DiscoverCreditFeeClass { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverCreditMerchantPricingGrid  
        /// </summary> 
        public string DiscoverCreditMerchantPricingGrid { get; set; }

        /// <summary>
        ///  Sets/gets the DiscoverCreditMerchantPricingGrid1  
        /// </summary> 
        public string DiscoverCreditMerchantPricingGrid1 { get; set; }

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
        ///  Sets/gets the DiscoverQualCredit  
        /// </summary> 
        public Nullable<decimal> DiscoverQualCredit { get; set; }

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
        /// Navigation to the merchant named by MerchantID. It is virtual so Entity Framework can
        /// load it lazily, and it is null until loaded or attached. The pricing figures above are
        /// all nullable decimals, so a missing rate stays null instead of becoming zero. Code that
        /// sums or compares them must handle null explicitly, or the result of the arithmetic is
        /// itself null.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
