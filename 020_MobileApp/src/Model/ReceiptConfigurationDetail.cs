/*
 * Holds a merchant's receipt settings: business address and phone, header and footer text, a logo
 * path and a set of on/off flags for what a receipt shows. It has no logic, so flags default to
 * false and strings to null until assigned.
 */
using System;

namespace MobileApp.Model
{
   public class ReceiptConfigurationDetail
    {
        /// <summary>
        /// RecConfigId and UserID are plain ints, so an unassigned id reads as 0.
        /// </summary>
        public int RecConfigId { get; set; }
        public string MerchantID { get; set; }
        public bool IsReviewGenerationEnable { get; set; }
        public string LoggedInUserName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public int UserID { get; set; }
        public string CustomHeaderText { get; set; }
        public bool IsOrderNoteEnable { get; set; }
        public bool IsCashierNameEnable { get; set; }
        public bool IsLineItemsEnable { get; set; }
        public string Modifiers { get; set; }
        public bool IsModifierGroupNamesEnable { get; set; }
        public bool IsGroupItemsByGuestEnable { get; set; }
        public string CustomFooterText { get; set; }
        public bool IsOnlineReceiptURLEnable { get; set; }
        public bool IsBarcodeEnable { get; set; }
        public bool IsCustomerInformationEnable { get; set; }
        public bool IsAddSpaceReceiptsEnable { get; set; }
        public bool IsPrintReceipt { get; set; }
        public bool IsReceiptLogoFlagEnable { get; set; }
        public string ReceiptLogoPath { get; set; }
        /// <summary>
        /// CreateDate and Modifydate are nullable, so an unset date reads as null rather than as a
        /// default date.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public DateTime? Modifydate { get; set; }
        public bool IsManualReportTransaction { get; set; }
    }
}
