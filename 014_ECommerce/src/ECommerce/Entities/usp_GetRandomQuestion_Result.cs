/*
 * Holds one question row with its id, text, nullable active flag and nullable creation date. It
 * does no selection of its own, random or otherwise.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetRandomQuestion_Result
    {
        #region Default Constructor
        public usp_GetRandomQuestion_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public int Id { get; set; }
        public string Question { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        #endregion
    }
    #endregion
}
