/*
 * Holds a header setting for one processor type: origin, country, message, routing indicator and
 * region, with a creation time and a navigation to its tblELVIBEXProcessingType.
 */
using System;

namespace MobileApp.DAL
{
    public class tblELVIBEXHeaderConfiguration
    {
        public int ID { get; set; }
        public int ProcessorTypeID { get; set; }
        public string Origin { get; set; }
        public string Country { get; set; }
        public string Message { get; set; }
        public int RoutingIndicator { get; set; }
        public string Region { get; set; }

        public System.DateTime CreatedDateTime { get; set; }

        public virtual tblELVIBEXProcessingType tblELVIBEXProcessingType { get; set; }
    }
}
