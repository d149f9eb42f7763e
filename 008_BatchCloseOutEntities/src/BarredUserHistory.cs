/*
 * Holds a user's barred flag and its creation time; every field except Id is nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class BarredUserHistory
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> Isbarred { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
