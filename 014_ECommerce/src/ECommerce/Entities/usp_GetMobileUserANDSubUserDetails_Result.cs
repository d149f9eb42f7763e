/*
 * Holds a user name, an email and an integer user id as plain properties; the id reads 0 and the
 * strings read null until set.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileUserANDSubUserDetails_Result
    {
        #region Default Constructor
        public usp_GetMobileUserANDSubUserDetails_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string UserName { get; set; }
        public string EmailID { get; set; }
        public int UserId { get; set; }
        #endregion
    }
    #endregion
}
