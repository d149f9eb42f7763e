/*
 * Describes one merchant location for a multi-location listing: the MerchantId, location number,
 * names, address and file paths.
 */
using System;



namespace BatchCloseOut.Entities
{
    public class GetMerchantListForMultipleLocation_Result
    {
        public string ApplicationID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// Nullable, so a row with no location number reads null rather than 0.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public string GiftCardLogoPath { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public string InventoryFilePath { get; set; }
        public string BusinessName { get; set; }
        public string BusinessLegalName { get; set; }
        public string BusinessAddress { get; set; }
        public Nullable<int> UserID { get; set; }
    }
}
