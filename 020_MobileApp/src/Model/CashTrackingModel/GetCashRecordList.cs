/*
 * Carries a list of per-user cash summaries with a message and status. Unlike the other envelopes,
 * its StatusCode is an int, so code that compares it must use a number, not a string.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetCashRecordList
    {
        public string Message { get; set; }
        public int StatusCode { get; set; }
        public string Status { get; set; }
        public List<GetCashRecords> ResponseData { get; set; }
    }

    public class GetCashRecords
    {
        public RegisterDetail registerDetails { get; set; }
        /// <summary>
        /// Money values here are doubles defaulting to 0, not the "0.00" strings of the count
        /// types, so they need formatting before display.
        /// </summary>
        public double CashInAmount { get; set; } = 0;
        public double TotalCashInAmount { get; set; } = 0;
        public double TotalCashOutAmount { get; set; } = 0;
        public double TotalOtherCashAmount { get; set; } = 0;
        public double LastWithdrawalAmount { get; set; } = 0;
        public string FirstInOutTime { get; set; }
        public double TotalCashSale { get; set; } = 0;
        public double TotalCheckSale { get; set; } = 0;
        public double TotalTipOnCard { get; set; } = 0;
        /// <summary>
        /// NoOfChecks is an int here, whereas EmployeeTransactionDetail holds the same count as a
        /// string.
        /// </summary>
        public int NoOfChecks { get; set; } = 0;
        public string LastSubmittedDate { get; set; }
        public DenominationDetail Denomination { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int UserId { get; set; }
        public string RoleName { get; set; }
        public int RoleID { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsOwner { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// House register employees for this user; null until assigned.
        /// </summary>
        public List<HouseRegisterEmployee> houseRegisterEmployees { get; set; }
        public bool IsAssigned { get; set; }
        public bool IsHouseRegister { get; set; }
        public bool IsAllowHouse { get; set; }
    }
}
