/*
 * Carries one record with an integer MCCCode, a Type string and an integer TypeID, an active flag,
 * and creation and modification audit fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Industries
    {
        public int ID { get; set; }
        public int MCCCode { get; set; }
        public string Type { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public DateTime? ModifiedBy { get; set; }
        public int TypeID { get; set; }
    }
}
