/*
 * Row of UserFirstdata linking a UserID, with its merchant and terminal ids, to a FirstDataId, the
 * same kind of id that FirstDataDatawire also holds.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UserFirstdata
    {
        public int UserID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string FirstDataId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
