/*
 * Holds an int id and a nullable int dataa, with no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class test
    {
        public int id { get; set; }
        public Nullable<int> dataa { get; set; }
    }
}
