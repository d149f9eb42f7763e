/*
 * Wraps the reply to a receipt-configuration call: status, status code and message strings plus a
 * ReceiptConfigurationResponseData payload holding the merchant's receipt settings. The status
 * strings start empty, and their setters store an empty string for null, so they never read null.
 * The payload shares its property names and types with ReceiptConfigurationDetail, so values can
 * be copied property by property between the two.
 */
using System;

namespace MobileApp.Model
{
   public class ReceiptConfigurationResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get {return _Status;}
            // Example: after Status = null, Status.Length returns 0 instead of throwing.
            set {
                if (value == null)
                {
                    _Status = string.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }
        private string _StatusCode = string.Empty;
        public string StatusCode
        {
            get {return _StatusCode;}
            set {
                if (value == null)
                {
                    _StatusCode = string.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }
        private string _Message = string.Empty;
        public string Message
        {
            get {return _Message;}
            set {
                if (value == null)
                {
                    _Message = string.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }
        /// <summary>
        /// ResponseData has no guard and is null until assigned, so read the settings only after a
        /// null check.
        /// </summary>
        public ReceiptConfigurationResponseData ResponseData { get; set; }
    }
    /// <summary>
    /// Payload of the receipt-configuration reply, with the same 30 property names and types as
    /// ReceiptConfigurationDetail. It is declared separately, so neither type converts to the other
    /// without copying each property.
    /// </summary>
    public class ReceiptConfigurationResponseData
    {
        public int RecConfigId { get; set; }
        public string MerchantID { get; set; }
        public string LoggedInUserName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsReviewGenerationEnable { get; set; }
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
        public bool IsReceiptLogoFlagEnable { get; set; }
        public bool IsPrintReceipt { get; set; }
        public string ReceiptLogoPath { get; set; }
        /// <summary>
        /// CreateDate and Modifydate are nullable and read null when not assigned.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public DateTime? Modifydate { get; set; }
        public bool IsManualReportTransaction { get; set; }
    }
}
