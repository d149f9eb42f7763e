/*
 * Flat record of one cash in or cash out entry, carrying amounts, reason, bill and coin lists,
 * permission flags and audit fields. Nothing here computes or checks any value, so every rule
 * about amounts lives with the callers.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class CashRecordResponseData
    {
        public int CashRecordId { get; set; }
        public int CT_UserId { get; set; }
        public bool IsCashOut { get; set; }
        /// <summary>
        /// Both amounts are nullable, so an absent amount stays null rather than becoming 0, and
        /// readers must handle null on either side.
        /// </summary>
        public double? CashInAmount { get; set; }
        public double? CashOutAmount { get; set; }
        public string Reason { get; set; }
        public List<string> Bills { get; set; }
        public List<string> Coins { get; set; }
        public bool isEmployeeAllowedToCashDrawer { get; set; }
        public bool isEmployeeAllowedToCashInOut { get; set; }
        public bool isPastCount { get; set; }
        public bool isActive { get; set; }
        public bool isDeleted { get; set; }
        public string CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public string ModifiedDate { get; set; }
        public bool isRegisterNew { get; set; }
        public int? ParentUserId { get; set; }
    }
}
