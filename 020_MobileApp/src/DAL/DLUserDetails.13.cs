/*
 * Decides whether a user may have the cash drawer opened automatically. It first resolves the
 * user's role from MobileUserDetails, and uses role 1 when the id is found in User instead. It
 * then looks for an allowed RolePermission row for the AutomaticOpenCashDrawer module that belongs
 * to the parent user.
 */
using MobileApp.Utility;
using System;
using System.Data;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        private DLDetails objDLDetails = new DLDetails();

        public bool CheckIsAllowHouse(MobileApp_Entities db, int UserId, int ParentUserId)
        {
            bool isAllow = false;

            try
            {

                // No MobileUserDetails row, or a row whose RoleID is null, gives a roleId of 0.
                var roleId = db.MobileUserDetails
                    .Where(x => x.SubUserId == UserId)
                    .Select(x => x.RoleID ?? 0).FirstOrDefault();

                if (roleId <= 0)
                {

                    // An id that matches a User row gets role 1; otherwise roleId stays at most 0
                    // and the result stays false.
                    int count = db.User.Where(x => x.UserId == UserId).Count();
                    if (count > 0)
                    {
                        roleId = 1;
                    }


                    if (roleId > 0)
                    {
                        // A row counts only if IsAllow is true and its UserId is non-zero and
                        // equal to ParentUserId; with no such row the result is false.
                        isAllow = db.RolePermission
                            .Where(x => x.ModuleID == MobileAppStaticValue.AutomaticOpenCashDrawer && x.ModuleGroupID == MobileAppStaticValue.CashManagement && x.RoleID == roleId && x.IsAllow == true && x.UserId != 0 && x.UserId == ParentUserId)
                             .Select(x => x.IsAllow).FirstOrDefault();
                    }


                }
                else
                {
                    if (roleId > 0)
                    {
                        isAllow = db.RolePermission
                            .Where(x => x.ModuleID == MobileAppStaticValue.AutomaticOpenCashDrawer && x.ModuleGroupID == MobileAppStaticValue.CashManagement && x.RoleID == roleId && x.IsAllow == true && x.UserId != 0 && x.UserId == ParentUserId)
                            .Select(x => x.IsAllow).FirstOrDefault();
                    }
                }
            }
            catch (Exception)
            {


            }
            // The result is also false when a query throws, because the catch leaves isAllow
            // unchanged.
            return isAllow;
        }



    }
}
