/*
 * Maps an int Id, of the same type as ElvibexProcessId, to an ElvibexProcessName string.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexSreviceLogLookUp
    {
        public int Id { get; set; }
        public string ElvibexProcessName { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
