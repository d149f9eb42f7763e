/*
 * Property-only class that mirrors a user-details result row: identity and name fields, contact
 * data, a description, four permission flags, a password, an update stamp and deletion and
 * employee flags.
 */
using System;
using System.Data.SqlClient;
using ParadigmGateway.Utility;
using System.Xml.XPath;

namespace CAPKeyDownload.Entities
{
    public class usp_GetUserDetails_Result
    {
        public string UserName { get; set; }
        public int Id { get; set; }
        public string Phone { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public string UserDescription { get; set; }
        public bool CanView { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// UpdatedBy and UpdatedDate are nullable, so they can stay empty when the source value is
        /// null.
        /// </summary>
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployee { get; set; }
    }
}
