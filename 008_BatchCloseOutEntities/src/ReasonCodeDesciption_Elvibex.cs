using System;

namespace BatchCloseOut.Entities
{
    public partial class ReasonCodeDesciption_Elvibex
    {
        /// <summary>
        /// Elvibex reason-code lookup. The property names must stay as they are to match their
        /// mapping.
        /// </summary>
        public int id { get; set; }
        public string ReasonCode { get; set; }
        public string ReasonCodeResciption { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
