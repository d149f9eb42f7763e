/*
 * Envelope with a list of InventoryItemDetailResponse items, status strings, and references to
 * deleted records.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InventoryItemResponse
    {
        public List<InventoryItemDetailResponse> ResponseData { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// The Deleted fields are single strings, not lists, holding the deleted category, modifier
        /// group, modifier and item references.
        /// </summary>
        public string DeletedCategory { get; set; }
        public string DeletedModifierGroupID { get; set; }
        public string DeletedModifierID { get; set; }
        public string DeletedItemID { get; set; }
    }
}
