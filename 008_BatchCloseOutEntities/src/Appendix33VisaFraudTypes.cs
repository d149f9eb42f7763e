/*
 * Holds a fraud type Code with its Description and free-text Comments, under an int ApdixID, with
 * nullable CreatedOn and ModifiedOn stamps.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class Appendix33VisaFraudTypes
    {
        public int ApdixID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Comments { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
