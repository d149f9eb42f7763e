/*
 * Ties a User, held both as UserID and as the User reference, to a merchant ID, terminal ID and
 * FirstDataId string, with creation details and a FirstDataDatawire reference. Both references
 * start null.
 */
namespace ECommerce.Entities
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
    
        public virtual User User { get; set; }
        public virtual FirstDataDatawire FirstDataDatawire { get; set; }
    }
}
