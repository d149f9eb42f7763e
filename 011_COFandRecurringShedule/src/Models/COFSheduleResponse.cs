/*
 * Result of saving a card on file and a schedule, flagging a card already on file.
 */
using System;

namespace COFandRecurringShedule.Models
{
    public class COFSheduleResponse
    {
        public bool IsAlreadyAvalableCOF { get; set; }
        public int CofID { get; set; }
        public string CoFStatus { get; set; }
        public int RecurringID { get; set; }
        public string RecurringStatus { get; set; }
    }
}
