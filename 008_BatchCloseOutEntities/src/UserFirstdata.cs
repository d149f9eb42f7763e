/*
 * Links a user to merchant, terminal and FirstDataId values, with references to the related User
 * and FirstDataDatawire records.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class UserFirstdata
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string FirstDataId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    
        public virtual FirstDataDatawire FirstDataDatawire { get; set; }
        /// <summary>
        /// Nothing here keeps User in step with UserID, so the two can be set separately.
        /// </summary>
        public virtual User User { get; set; }
    }
}
