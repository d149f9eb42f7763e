/*
 * Single-tax request. TaxId and Percentage are nullable and stay null unless set; the three flags
 * are plain bools defaulting to false, unlike the nullable ones on Tax.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TaxRequest
    {
        public string TaxName { get; set; }
        public string LoggedInUserName { get; set; }
        public int? TaxId { get; set; }
        public int ParentUserId { get; set; }
        public decimal? Percentage { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}
