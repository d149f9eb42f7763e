/*
 * Holds one register's report row: register and device identity, assigned user and role, house
 * employees, cash sale and cash in and out totals, and status with start and close times.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetTransactionReportData
    {
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public string MacAddress { get; set; }
        public string AssignTo { get; set; }
        public bool IsTPT { get; set; }
        public bool IsBluetooth { get; set; }
        public int? UserId { get; set; }
        public string UserName { get; set; }
        public int? ParentUserId { get; set; }
        public int? RoleId { get; set; }
        public string RoleName { get; set; }
        public string DeviceName { get; set; }
        public string RegisterCreatedDate { get; set; }
        public List<HouseRegisterEmployee> houseRegisterEmployees { get; set; }
        /// <summary>
        /// Totals are non-nullable doubles, so a missing value reads as 0 rather than null.
        /// </summary>
        public double TotalCashSale { get; set; }
        public double TotalCashIn { get; set; }
        public double TotalCashOut { get; set; }
        public string RegisterStatus { get; set; }
        /// <summary>
        /// Start and close times are kept as strings; nothing here parses them.
        /// </summary>
        public string RegisterStartDateTime { get; set; }
        public string RegisterCloseDateTime { get; set; }
    }
}
