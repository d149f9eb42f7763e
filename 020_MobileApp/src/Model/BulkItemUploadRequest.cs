/*
 * Identifies a bulk item upload by a long MerchantID and an optional LocationNumber.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class BulkItemUploadRequest
    {
        public long MerchantID { get; set; }
        public int? LocationNumber { get; set; }
    }
}
