/*
 * Maps a user ID to a FirstData ID, with a virtual navigation property to FirstDataDatawire.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class UserFirstdata
    {
        public int UserID { get; set; }
        public string FirstDataId { get; set; }

        public virtual FirstDataDatawire FirstDataDatawire { get; set; }
    }
}
