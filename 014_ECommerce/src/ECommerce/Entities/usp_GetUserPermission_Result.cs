/*
 * Holds a merchant id, a nullable card type, a flag, and maximum amount and discount values as
 * settable properties with no logic.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetUserPermission_Result
    {
        #region Default Constructor
        public usp_GetUserPermission_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string Merchantid { get; set; }
        public Nullable<int> CardType { get; set; }
        public bool IsBelviriaGo { get; set; }
        /// <summary>
        /// MaxAmount is a double while ACHMaxAmount and Discount are decimal, so comparing them
        /// needs a conversion.
        /// </summary>
        public double MaxAmount { get; set; }
        public decimal ACHMaxAmount { get; set; }
        public decimal Discount { get; set; }
        #endregion
    }
    #endregion
}
