/*
 * Defines a security question and holds its MobileSecurityAnswer collection, the other side of
 * each answer's MobileSecurityQuestion reference. The constructor seeds that collection with an
 * empty HashSet, so answers can be added to a new question without a null check.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public partial class MobileSecurityQuestion
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MobileSecurityQuestion()
        {
            this.MobileSecurityAnswer = new HashSet<MobileSecurityAnswer>();
        }
    
        public int Id { get; set; }
        public string Question { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobileSecurityAnswer> MobileSecurityAnswer { get; set; }
    }
}
