/*
 * Carries one record linking a user id to a merchant category code and type, with modification
 * details, as plain properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion

    #region AuthoredClasses
    public class usp_GetMccInfo_Result
    {
        #region Default Constructor
        public usp_GetMccInfo_Result()
        {
        }
        #endregion

        #region Public Properties
        public int Id { get; set; }
        public int UserId { get; set; }
        public string MerchantCategoryCode { get; set; }
        public int MerchantTypeId { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// IsActive is nullable, so it can be null as well as true or false, unlike the
        /// non-nullable ids.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        #endregion
    }
    #endregion
}
