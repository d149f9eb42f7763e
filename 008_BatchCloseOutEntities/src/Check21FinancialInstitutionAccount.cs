/*
 * Another ID, Name and nullable CreatedDate row, where an unset date stays null.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Check21FinancialInstitutionAccount
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
