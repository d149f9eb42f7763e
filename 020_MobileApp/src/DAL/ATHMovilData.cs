/*
 * Stores one AthData text payload with a nullable timestamp, a free-text status and MID and TID
 * strings.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ATHMovilData
    {
        public int id { get; set; }
        public string AthData { get; set; }
        public Nullable<System.DateTime> DataDateTime { get; set; }
        public string Status { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
    }
}
