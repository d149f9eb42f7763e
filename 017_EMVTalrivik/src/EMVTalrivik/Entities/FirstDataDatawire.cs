/*
 * Entity row that pairs a FirstDataId with a DatawireId and records who created it and when.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class FirstDataDatawire
    {
        public string FirstDataId { get; set; }
        public string DatawireId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
