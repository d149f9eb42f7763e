/*
 * Named lookup row with an int ID and an optional creation date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FinancialInstitutionAccount
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
