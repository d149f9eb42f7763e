/*
 * Holds a user's merchant ids, parent links, sub-user flag and cash discount settings. Every
 * member is nullable or a string, so any of them can be null.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileMerchantIdByEmailId_Result
    {
        #region Default Constructor
        public usp_GetMobileMerchantIdByEmailId_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        /// <summary>
        /// IsDiscountApply and DiscountOnCash are independent, and a DiscountOnCash value is kept
        /// even when the flag is false or null.
        /// </summary>
        public Nullable<bool> IsDiscountApply { get; set; }
        public Nullable<double> DiscountOnCash { get; set; }
        #endregion
    }
    #endregion
}
