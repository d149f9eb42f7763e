/*
 * Holds the origin, country, message, routing indicator and region for one processing type's
 * header, with a virtual navigation property back to that type, so this reference and the type's
 * collection of headers describe the same link from both sides.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to tblELVIBEXHeaderConfiguration; each row belongs to one processing type through
    /// ProcessorTypeID.
    /// </summary>
    [Table("tblELVIBEXHeaderConfiguration")]
    public class tblELVIBEXHeaderConfiguration
    {
        
        public int ID { get; set; }
        public int ProcessorTypeID { get; set; }
        public string Origin { get; set; }
        public string Country { get; set; }
        public string Message { get; set; }
        public int RoutingIndicator { get; set; }
        public string Region { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public virtual tblELVIBEXProcessingType tblELVIBEXProcessingType { get; set; }
    }

}
