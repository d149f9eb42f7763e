/*
 * Partial entity for the CapKey set. Its date, size and raw data are all kept as strings.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CapKey
    {
        public string FileCreationDate { get; set; }
        public string FileSize { get; set; }
        public string FileType { get; set; }
        public string FunCode { get; set; }
        public string RawData { get; set; }
    }
}
