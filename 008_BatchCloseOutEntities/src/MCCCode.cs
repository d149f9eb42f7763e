/*
 * Gives a numeric merchant category code and its description, tied to one Industry through
 * IndustryId.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MCCCode
    {
        public int ID { get; set; }
        public int IndustryId { get; set; }
        public long MCCCode1 { get; set; }
        public string MCCDescription { get; set; }
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Virtual, so a derived class can override access to the linked Industry.
        /// </summary>
        public virtual Industry Industry { get; set; }
    }
}
