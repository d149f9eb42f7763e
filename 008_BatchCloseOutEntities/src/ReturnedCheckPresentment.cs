/*
 * Simple named entry with an id and an optional creation date, and no behaviour.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class ReturnedCheckPresentment
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
