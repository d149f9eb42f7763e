/*
 * Pairs a nullable account id with a string named result, stored as given with no logic; a missing
 * id reads null, not zero.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMerchantAccountId_Result
    {
        #region Default Constructor
        public usp_GetMerchantAccountId_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public Nullable<int> AccountId { get; set; }
        public string result { get; set; }
        #endregion
    }
    #endregion
}
