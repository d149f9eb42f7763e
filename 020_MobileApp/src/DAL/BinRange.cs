namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class BinRange
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BinRange()
        {
            // Both collections start empty, so detail and trailer rows can be added without a null
            // check, and a new header reads a Count of 0 for each.
            this.BinRangeDetail = new HashSet<BinRangeDetail>();
            this.BinRangeTrailer = new HashSet<BinRangeTrailer>();
        }
    
        public int Id { get; set; }
        public string DF_HDR_RECORD_TYPE { get; set; }
        public string DF_HDR_RECORD_DATE { get; set; }
        public string DF_HDR_TIME { get; set; }
        public string DF_HDR_FILE_ID { get; set; }
        public string DF_HDR_FILE_NAME { get; set; }
        public string FILLERHeader { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<BinRangeDetail> BinRangeDetail { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<BinRangeTrailer> BinRangeTrailer { get; set; }
    }
}
