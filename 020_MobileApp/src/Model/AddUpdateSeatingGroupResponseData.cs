/*
 * Plain holder for a seating group record; dates and flags are nullable so an absent value stays
 * null, while UserId and Parent_UserId default to 0 and Id is text.
 */
using System;

namespace MobileApp.Model
{
    public class AddUpdateSeatingGroupResponseData
    {
        public string Id { get; set; }
        public string MerchantId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string CreatedBy { get; set; }
        public int UserId { get; set; }
        public int Parent_UserId { get; set; }
        public string SeatingName { get; set; }
        public string TableNumber { get; set; }
        public bool? IsSubUser { get; set; }
        public bool? IsActive { get; set; }
    }
}
