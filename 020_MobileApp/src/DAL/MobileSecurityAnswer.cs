/*
 * Stores one answer to a security question, keyed by UserName, with the nullable QuestionId and a
 * reference to the MobileSecurityQuestion.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileSecurityAnswer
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
