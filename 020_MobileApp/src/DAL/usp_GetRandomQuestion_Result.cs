/*
 * Holds one question with its id, an optional active flag and an optional creation date.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetRandomQuestion_Result
    {
        public int Id { get; set; }
        public string Question { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
