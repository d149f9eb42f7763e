/*
 * Describes one cash count for a register: register and device identity, counting user and role,
 * per-denomination tallies, checks and money totals. Tallies are ints defaulting to 0 and money
 * totals are strings defaulting to "0.00", so a new object reads as an empty count rather than
 * holding nulls. The same type serves as the payload of FinalCashCountResponse and as the list
 * items of GetPastCountResponse and GetPastCountResponseData.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class FinalCashCountRequest
    {
        public int CashCountId { get; set; }
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public string MacAddress { get; set; }
        public string AssignTo { get; set; }
        public bool IsTPT { get; set; }
        public bool IsBluetooth { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// RoleId is nullable, while CashCountId and RegisterId are plain ints that read 0 when
        /// never set.
        /// </summary>
        public int? RoleId { get; set; }
        public string RoleName { get; set; }
        public string RegisterCreatedDate { get; set; }
        public string RegisterCloseDateTime { get; set; }
        public string UserName { get; set; }
        public string RegisterStatus { get; set; }
        public List<HouseRegisterEmployee> houseRegisterEmployees { get; set; }
        public int? ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public string CreatedDateTime { get; set; }
        /// <summary>
        /// Piece counts, one property each for seven bill sizes and five coin sizes, all defaulting
        /// to 0.
        /// </summary>
        public int Count_dollar_100 { get; set; }
        public int Count_dollar_50 { get; set; }
        public int Count_dollar_20 { get; set; }
        public int Count_dollar_10 { get; set; }
        public int Count_dollar_5 { get; set; }
        public int Count_dollar_2 { get; set; }
        public int Count_dollar_1 { get; set; }
        public int Count_coin_50c { get; set; }
        public int Count_coin_25c { get; set; }
        public int Count_coin_10c { get; set; }
        public int Count_coin_5c { get; set; }
        public int Count_coin_1c { get; set; }
        public bool IsCountWithDenomination { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public string TotalCheckAmount { get; set; } = "0.00";
        public List<CheckDetails> Checks { get; set; }
        public string TotalCashSale { get; set; } = "0.00";
        public string TotalCashInAmount { get; set; } = "0.00";
        public string TotalCashOutAmount { get; set; } = "0.00";
        public string TotalTipOnCard { get; set; } = "0.00";
        public string ExtraCashAmount { get; set; } = "0.00";
        public string TotalCashAmount { get; set; } = "0.00";
        public string TotalAmount { get; set; } = "0.00";
        public int? CashSaleUserId { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Nullable but initialised to 0, so it is null only when a caller sets it so explicitly.
        /// </summary>
        public int? UserId { get; set; } = 0;
        public bool IsSubUser { get; set; } = false;

        public string ActualTotalTip { get; set; } = "0.00";
        public string ActualTotalCash { get; set; } = "0.00";
        public string ActualTotalCheck { get; set; } = "0.00";
    }
}
