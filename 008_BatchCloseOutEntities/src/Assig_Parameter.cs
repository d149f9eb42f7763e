/*
 * Links a Parameter_Id to an Assignment_Id, with a creation time and separate delete and active
 * flags, all nullable.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Assig_Parameter
    {
        public int assigparid { get; set; }
        public Nullable<int> Parameter_Id { get; set; }
        public Nullable<int> Assignment_Id { get; set; }
        public Nullable<System.DateTime> createdon { get; set; }
        public Nullable<bool> Isdelete { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
