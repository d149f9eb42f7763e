/*
 * Resolves an id to a "FirstName LastName" name, reading the sub-user details table first when the
 * caller flags a sub-user, and otherwise the user table.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Purpose: get refund employee name
        /// other params="_db, UserId,IsSubUser"
        /// </summary>

        public string RefundEmployeeNameById(MobileApp_Entities _db,int UserId,bool IsSubuser)
        {
            string EmployeeName = string.Empty;
            try
            {
                if(IsSubuser)
                {
                    EmployeeName = _db.MobileUserDetails.Where(x => x.SubUserId == UserId).Select(x => x.FirstName + " " + x.LastName).FirstOrDefault();
                    // A sub-user id with no matching row (null) or an empty name falls back to the
                    // user table with the same id.
                    if (string.IsNullOrEmpty(EmployeeName))
                    {
                        EmployeeName = _db.User.Where(x => x.UserId == UserId).Select(x => x.FirstName + " " + x.LastName).FirstOrDefault();
                    }
                }
                else
                {
                    EmployeeName = _db.User.Where(x => x.UserId == UserId).Select(x => x.FirstName + " " + x.LastName).FirstOrDefault();
                }
                   
            }
            catch (Exception)
            {
            }
            // Null when the final lookup matches no row; after an exception, whatever was assigned
            // before it, starting from empty.
            return EmployeeName;
        }
    }
}
