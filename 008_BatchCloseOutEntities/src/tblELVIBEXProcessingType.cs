/*
 * Describes one processing type by name, identifiers and submitter id, and holds the header
 * configurations that point back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to tblELVIBEXProcessingType; each type owns its header configuration rows.
    /// </summary>
    [Table("tblELVIBEXProcessingType")]
    public class tblELVIBEXProcessingType
    {

       
        /// <summary>
        /// Starts the collection as an empty HashSet, so header rows can be added to a new type
        /// without a null check; because tblELVIBEXHeaderConfiguration does not override Equals,
        /// the set drops only a repeat of the same object.
        /// </summary>
        public tblELVIBEXProcessingType()
        {
            this.tblELVIBEXHeaderConfigurations = new HashSet<tblELVIBEXHeaderConfiguration>();
        }

       
        public int ID { get; set; }
        public string Name { get; set; }
        public string CAPNameIdentifier { get; set; }
        public string CAPNumber { get; set; }
        public int SubmitterID { get; set; }
        public System.DateTime CreatedDateTime { get; set; }

        public virtual ICollection<tblELVIBEXHeaderConfiguration> tblELVIBEXHeaderConfigurations { get; set; }
    }

}
