/*
 * Registers a terminal id against a credit merchant id and a user, with status flags, creation and
 * update times, auto host close settings, an optional hierarchy id and time zone data.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class DatawireRegistrationTerminalId
    {
        public int Id { get; set; }
        public string TerminalId { get; set; }
        public string CreditMerchantId { get; set; }
        public int UserId { get; set; }
        public bool Status { get; set; }
        public bool DatawireStatus { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public System.DateTime UpdatedDate { get; set; }
        /// <summary>
        /// AutoHostCloseTime is text, while IsAutoHostCloseTime is a nullable bool, so the flag can
        /// be unset while a time is stored.
        /// </summary>
        public string AutoHostCloseTime { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> PFACHierarchyID { get; set; }
        public bool IsCloverTID { get; set; }
        public Nullable<bool> IsAutoHostCloseTime { get; set; }
        public string TimeZoneName { get; set; }
        /// <summary>
        /// TimeZoneID is required, while TimeZoneName is free text that can be null.
        /// </summary>
        public int TimeZoneID { get; set; }
    }
}
