/*
 * Stores a user's answer to a security question; QuestionId holds the key, while
 * MobileSecurityQuestion holds the related object itself.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileSecurityAnswer
    {
        public int Id { get; set; }
        public Nullable<int> QuestionId { get; set; }
        public string Answer { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string UserName { get; set; }

        public virtual MobileSecurityQuestion MobileSecurityQuestion { get; set; }
    }
}
