/*
 * Records barred-state entries for a user; UserId, Isbarred and CreatedOn are all nullable.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class BarredUserHistory
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> Isbarred { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
