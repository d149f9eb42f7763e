/*
 * Describes a security question and gathers its answers in MobileSecurityAnswers, which the
 * constructor starts as an empty HashSet. MobileSecurityAnswer doesn't override equality, so
 * adding the same instance twice keeps one copy.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class MobileSecurityQuestion
    {
        public MobileSecurityQuestion()
        {
            this.MobileSecurityAnswers = new HashSet<MobileSecurityAnswer>();
        }

        public int Id { get; set; }
        public string Question { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }

        public virtual ICollection<MobileSecurityAnswer> MobileSecurityAnswers { get; set; }
    }
}
