/*
 * Record carrying an integer Id, which reads 0 until it is assigned.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class InvoiceDetails
    {
        public int Id { get; set; }
    }
}
