/*
 * Records units of a product at a creation time; every field except Id is nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Sale
    {
        public int Id { get; set; }
        public Nullable<int> Product_Id { get; set; }
        public Nullable<DateTime> Created_At { get; set; }
        public Nullable<int> Units { get; set; }
    }
}
