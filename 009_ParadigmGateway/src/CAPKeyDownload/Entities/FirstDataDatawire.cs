/*
 * Partial entity holding one string id. No set in CAPKeyParadigmDataContext uses it.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FirstDataDatawire
    {
        public string DatawireId { get; set; }
    }
}
