/*
 * Entity row linking a user id to a FirstData id. The virtual FirstDataDatawire navigation lets EF
 * load the related row on access.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UserFirstdata
    {
        public string FirstDataId { get; set; }
        public int UserID { get; set; }
        public virtual FirstDataDatawire FirstDataDatawire { get; set; }
    }
}
