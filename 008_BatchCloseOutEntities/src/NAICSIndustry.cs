/*
 * Names an industry and collects its classification codes in a set that the constructor starts
 * empty, so callers can add to it at once.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class NAICSIndustry
    {
        public NAICSIndustry()
        {
            this.ClassificationCodes = new HashSet<ClassificationCode>();
        }

        public int ID { get; set; }
        public string NAICSIndustryName { get; set; }

        public virtual ICollection<ClassificationCode> ClassificationCodes { get; set; }
    }
}
