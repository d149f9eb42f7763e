/*
 * Holds one user's name, contact details, description, view, update, add and delete flags,
 * password string, update audit fields, and deleted and employee markers as settable properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion

    #region AuthoredClasses
    public class usp_GetUserDetails_Result
    {
        #region Default Constructor
        public usp_GetUserDetails_Result()
        {
        }
        #endregion

        #region Public Properties
        public string UserName { get; set; }
        public int Id { get; set; }
        public string Phone { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// The four permission flags are independent bools, and nothing here enforces a relation
        /// between them; for example, CanUpdate can be true while CanView is false.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public string Password { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployee { get; set; }
        #endregion
    }
    #endregion
}
