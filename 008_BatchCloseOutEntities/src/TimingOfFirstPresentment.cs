/*
 * Simple lookup row: an integer ID, a name and an optional creation date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TimingOfFirstPresentment
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
