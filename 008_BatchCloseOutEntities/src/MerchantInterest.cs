/*
 * Records one interest category chosen by a merchant, with quantity, sale state and pricing. It
 * links to both InterestCategory and MerchantBasicInformation.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantInterest
    {
        /// <summary>
        /// An int key, while MerchantId is a long matching MerchantBasicInformation.ID.
        /// </summary>
        public int ID { get; set; }
        public long MerchantId { get; set; }
        public int InterestCategoryId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsBusinessWebsite { get; set; }
        public Nullable<int> GiftCardQuantity { get; set; }
        public Nullable<bool> IsSold { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        /// <summary>
        /// Amount, DiscountPercentage, DiscountPrice and TotalDiscountPrice are stored separately;
        /// nothing here works out one from the others.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public Nullable<decimal> DiscountPercentage { get; set; }
        public Nullable<decimal> DiscountPrice { get; set; }
        public Nullable<decimal> TotalDiscountPrice { get; set; }
        public string Purchase_or_Lease__c { get; set; }
    
        public virtual InterestCategory InterestCategory { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
