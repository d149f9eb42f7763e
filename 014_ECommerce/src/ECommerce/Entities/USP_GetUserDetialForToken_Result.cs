/*
 * Holds a nullable integer id with user name and password strings in a mutable object that has no
 * behavior. A missing id stays null rather than becoming zero.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class USP_GetUserDetialForToken_Result
    {
        #region Default Constructor
        public USP_GetUserDetialForToken_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public Nullable<int> AcH_userId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        #endregion
    }
    #endregion
}
