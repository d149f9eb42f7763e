/*
 * Plain data holder for one guest: every member is an auto-property with no checks, so callers set
 * and read values directly.
 */
using System;

namespace MobileApp.DAL
{
    public class GuestDetails
    {
        public int Id { get; set; }
        public string GuestName { get; set; }
        /// <summary>
        /// Nullable fields can be null when unset, unlike the plain bool flags below, which default
        /// to false.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public bool IsWholeTable { get; set; }
        public Nullable<int> TableId { get; set; }
        public bool IsFlag { get; set; }
        public bool IsRelease { get; set; }
        public bool IsPaid { get; set; }
        public bool IsPayForItem { get; set; }
    }
}
