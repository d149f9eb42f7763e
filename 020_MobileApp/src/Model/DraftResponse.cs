/*
 * Holds a user ID plus deleted and canceled flags, both of which are false unless set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DraftResponse
    {
        public int UserId { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsInvoiceCanceled { get; set; }
    }
}
