/*
 * Carries the receipt settings a caller sends for a merchant. It has the same display flags and
 * address fields as ReceiptConfigurationDetail, but no RecConfigId or dates, and adds
 * ParentUserId.
 */
namespace MobileApp.Model
{
    public class ReceiptConfigurationRequest
    {
        public string MerchantID { get; set; }
        public string LoggedInUserName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public int ParentUserId { get; set; }
        /// <summary>
        /// IsReveiwGenerationEnable and IsReveiwGenerationEnamble are two separate properties, so
        /// setting one leaves the other at false.
        /// </summary>
        public bool IsReveiwGenerationEnable { get; set; }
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
        public bool IsReveiwGenerationEnamble { get; set; }
        /// <summary>
        /// Every flag left unset reads false, and every unset string reads null.
        /// </summary>
        public string ReceiptLogoPath { get; set; }
        public bool IsReceiptLogoFlagEnable { get; set; }
        public bool IsPrintReceipt { get; set; }
        public bool IsManualReportTransaction { get; set; }
    }
}
