/*
 * Holds a user's four pairs of ACH terminal identifiers, each id paired with its Ident string,
 * plus an IsACH flag and a timestamp.
 */
namespace MobileApp.DAL
{
    using System;
    
public class ACHTerminal
    {
        public long ID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string WebTID { get; set; }
        public string WebTIDIdent { get; set; }
        public string PPDTID { get; set; }
        public string PPDTIDIdent { get; set; }
        public string CCDTID { get; set; }
        public string CCDTIDIdent { get; set; }
        public string TELTID { get; set; }
        public string TELTIDIdent { get; set; }
        public Nullable<bool> IsACH { get; set; }
        public Nullable<System.DateTime> DateTimeStamp { get; set; }
    
        /// <summary>
        /// Virtual navigation property to the owning User.
        /// </summary>
        public virtual User User { get; set; }
    }
}
