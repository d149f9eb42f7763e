/*
 * Entity for the DatawireInfo set. IsActive and IsRegistered are nullable, so an unset value
 * differs from false.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class DatawireInfo
    {
        public string DatawireID { get; set; }
        public string DatwireXml { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsRegistered { get; set; }
    }
}
