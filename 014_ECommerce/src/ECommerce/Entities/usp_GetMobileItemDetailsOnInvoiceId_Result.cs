/*
 * Holds one invoice line's amount, quantity, name, inventory link, category, tax, taxable flag and
 * image path as settable properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileItemDetailsOnInvoiceId_Result
    {
        #region Default Constructor
        public usp_GetMobileItemDetailsOnInvoiceId_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<bool> IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// ItemTaxAmount is a plain double, so it reads 0 when unset, whereas Amount and Quantity
        /// are nullable and read null.
        /// </summary>
        public double ItemTaxAmount { get; set; }
        public Nullable<bool> IsTaxable { get; set; }
        public string ImagePath { get; set; }
        #endregion
    }
    #endregion
}
