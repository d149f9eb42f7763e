/*
 * Named lookup entry with an integer ID and optional creation date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MasterSalesGenerated
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
