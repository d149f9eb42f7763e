/*
 * Holds one item row with its amounts, quantity, category and refund state as plain properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileItemList_Result
    {
        #region Default Constructor
        public usp_GetMobileItemList_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public int ItemId { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public bool IsInventoryItem { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// LeftQuantityAfterRefund and Quantity are separate values, and nothing here derives one
        /// from the other; for example, a Quantity of 3 does not set this to 3.
        /// </summary>
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        #endregion
    }
    #endregion
}
