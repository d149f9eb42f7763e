/*
 * Carries one sequenced data row in which CapkeySeqNumber is a plain int that reads 0 when unset,
 * while CapkeyRequestID may be null.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetCAPkeyData_Result
    {
        public Nullable<long> CapkeyRequestID { get; set; }
        public int CapkeySeqNumber { get; set; }
        public string CapkeyData { get; set; }
        public string BlockStatusCode { get; set; }
    }
}
