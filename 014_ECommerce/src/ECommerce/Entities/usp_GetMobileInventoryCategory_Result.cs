/*
 * Holds an integer id and a category name with no logic; the id defaults to 0 and the name to null
 * until set.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileInventoryCategory_Result
    {
        #region Default Constructor
        public usp_GetMobileInventoryCategory_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public int Id { get; set; }
        public string CategoryName { get; set; }
        #endregion
    }
    #endregion
}
