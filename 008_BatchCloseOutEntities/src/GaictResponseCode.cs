/*
 * Lookup row mapping a code to a description, verification response and action, with optional
 * created and modified times; even Id is nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GaictResponseCode
    {
        public Nullable<int> Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string VerificationResponse { get; set; }
        public string Action { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> Modified { get; set; }
    }
}
