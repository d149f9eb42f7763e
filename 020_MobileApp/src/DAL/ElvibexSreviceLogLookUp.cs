/*
 * Maps an int Id to a process name, with an optional creation date.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ElvibexSreviceLogLookUp
    {
        public int Id { get; set; }
        public string ElvibexProcessName { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
