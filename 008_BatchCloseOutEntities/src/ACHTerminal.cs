/*
 * Holds a user's terminal ids for the Web, PPD, CCD and TEL channels, each id paired with an Ident
 * value, plus an ACH flag and a timestamp.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH terminal.
    /// </summary>
    public class ACHTerminal
    {
        /// <summary>
        /// Long, while UserID is a nullable int.
        /// </summary>
        public long ID { get; set; }

        public int? UserID { get; set; }

        public string WebTID { get; set; }

        public string WebTIDIdent { get; set; }

        public string PPDTID { get; set; }

        public string PPDTIDIdent { get; set; }

        public string CCDTID { get; set; }

        public string CCDTIDIdent { get; set; }

        public string TELTID { get; set; }

        public string TELTIDIdent { get; set; }

        public bool? IsACH { get; set; }

        public DateTime? DateTimeStamp { get; set; }

        public virtual User User { get; set; }
    }
}
