/*
 * Stores a tender type's name and type strings, with nullable obj_num, tmed_seq and allows_tips
 * that stay null when unset.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TenderType
    {
        public int Id { get; set; }
        public Nullable<int> obj_num { get; set; }
        public string name { get; set; }
        public Nullable<int> tmed_seq { get; set; }
        public string type { get; set; }
        public Nullable<bool> allows_tips { get; set; }
    }
}
