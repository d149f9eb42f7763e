/*
 * Holds one IVU number record with its draw info and a flag marking whether it has been accessed.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class IVULoto
    {
        public int ID { get; set; }
        public string IVUDrawInfo { get; set; }
        public string IVUNumber { get; set; }
        public bool IsAccessed { get; set; }
    }
}
