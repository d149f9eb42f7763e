/*
 * Record holding an integer Id, which is 0 until it is assigned.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SplitPaymentDetails
    {
        public int Id { get; set; }
    }
}
