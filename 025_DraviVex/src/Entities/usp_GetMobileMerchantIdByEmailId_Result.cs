/*
 * Holds a merchant lookup row: user and merchant ids, parent ids, sub-user flag and cash discount
 * settings.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class usp_GetMobileMerchantIdByEmailId_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        /// <summary>
        /// DiscountOnCash may be null, as may IsDiscountApply.
        /// </summary>
        public Nullable<double> DiscountOnCash { get; set; }
    }
}
