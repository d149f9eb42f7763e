/*
 * Pool entry for a terminal id with a used flag, a country flag, auto-close host time and time
 * zone as strings, and an optional integer MID.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MasterTerminalId
    {
        public int Id { get; set; }
        public string TerminalId { get; set; }
        public bool IsUsed { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string AutoCloseHostTime { get; set; }
        public bool IsUsa { get; set; }
        public int? MID { get; set; }
        public string TimeZone { get; set; }
    }
}
