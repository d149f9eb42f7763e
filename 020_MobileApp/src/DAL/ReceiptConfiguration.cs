/*
 * Receipt settings for one user and merchant: business header details, custom header and footer
 * text, modifier data, a logo path, a review short link and a set of on/off switches for receipt
 * sections. Every switch is a plain bool, so a new object starts with all of them false, and only
 * the two dates and ModifierId can be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class ReceiptConfiguration
    {
        /// <summary>
        /// The key-like field is RecConfigId, not Id; Entity Framework's default key convention
        /// looks only for Id or ReceiptConfigurationId.
        /// </summary>
        public int RecConfigId { get; set; }

        public int UserID { get; set; }

        public string MerchantID { get; set; }

        public string BusinessName { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        public string State { get; set; }
        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string PhoneNumber { get; set; }

        public string CustomHeaderText { get; set; }
        public string CustomFooterText { get; set; }

        /// <summary>
        /// ModifierId is a nullable int while Modifiers is free text; nothing in this class ties
        /// the two together.
        /// </summary>
        public int? ModifierId { get; set; }

        public string Modifiers { get; set; }

        public bool IsOrderNoteEnable { get; set; }

        public bool IsCashierNameEnable { get; set; }

        public bool IsLineItemsEnable { get; set; }

        public bool IsModifierGroupNamesEnable { get; set; }

        public bool IsOnlineReceiptURLEnable { get; set; }

        public bool IsQRCodeEnable { get; set; }

        public bool IsCustomerInformationEnable { get; set; }

        public bool IsAddSpaceReceiptsEnable { get; set; }

        public bool IsReveiwGenerationEnable { get; set; }

        public bool IsReceiptLogoFlagEnable { get; set; }

        /// <summary>
        /// The path is a plain string, set independently of IsReceiptLogoFlagEnable above.
        /// </summary>
        public string ReceiptLogoPath { get; set; }

        public string ReveiwShortURL { get; set; }

        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// Spelled Modifydate with a lower-case d, unlike CreateDate; name-based mapping must match
        /// it exactly.
        /// </summary>
        public DateTime? Modifydate { get; set; }

        public string EmailId { get; set; }

        public bool IsPrintReceipt { get; set; }

        public bool IsManualReportTransaction { get; set; }

    }
}
