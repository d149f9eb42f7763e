/*
 * Describes a processing type with its name, CAP identifiers and submitter id, and holds the
 * header configurations whose navigation points back to it.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.DAL
{
    public class tblELVIBEXProcessingType
    {
        /// <summary>
        /// Suppresses the analyzer warning raised because the constructor assigns a virtual
        /// property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblELVIBEXProcessingType()
        {
            // Starts the collection empty, so callers can add header configurations to a new
            // instance without a null check.
            this.tblELVIBEXHeaderConfiguration = new HashSet<tblELVIBEXHeaderConfiguration>();
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string CAPNameIdentifier { get; set; }
        public string CAPNumber { get; set; }
        public int SubmitterID { get; set; }
        public System.DateTime CreatedDateTime { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblELVIBEXHeaderConfiguration> tblELVIBEXHeaderConfiguration { get; set; }
    }
}
