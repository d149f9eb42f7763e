/*
 * Holds one employee row joined with register and cash totals. Identity and device fields sit
 * beside aggregate amounts, all as plain auto-properties without logic. Flags such as IsSubUser,
 * IsAdmin and IsOwner are non-nullable ints, and IsHouseRegister and IsAllowHouse are int?.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetEmployeeCashDetails_Result
    {
        public int RegisterId { get; set; }
        /// <summary>
        /// IsSubUser is an int here, while the invoice classes use bool and the dashboard class
        /// uses bool?.
        /// </summary>
        public int IsSubUser { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public string EmailId { get; set; }
        public string CountryCode { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public bool IsActive { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public int UserId { get; set; }
        public string DeviceUUID { get; set; }
        public int IsAdmin { get; set; }
        public int IsOwner { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string DevicePIN { get; set; }
        public string UserName { get; set; }
        public string FingerPrint { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string RoleName { get; set; }
        public Nullable<int> ParentUserId { get; set; }
        public Nullable<System.DateTime> LastCashSubmittedDate { get; set; }
        public Nullable<System.DateTime> FirstInOutTime { get; set; }
        /// <summary>
        /// TotalCheck, TotalCash and TotalCashSale are decimal?, while TotalTip, TotalCashIn and
        /// TotalCashOut are double?. Adding TotalCash to TotalTip needs an explicit cast on one
        /// side, and a null operand makes the whole sum null.
        /// </summary>
        public Nullable<decimal> TotalCheck { get; set; }
        public Nullable<decimal> TotalCash { get; set; }
        public Nullable<double> TotalTip { get; set; }
        public Nullable<int> NoOfCheck { get; set; }
        public Nullable<decimal> TotalCashSale { get; set; }
        public Nullable<double> TotalCashIn { get; set; }
        public Nullable<double> TotalCashOut { get; set; }
        public int IsAssigned { get; set; }
        public Nullable<int> IsHouseRegister { get; set; }
        public Nullable<int> IsAllowHouse { get; set; }
    }
}
