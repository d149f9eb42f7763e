/*
 * Plain data class for one log entry: start and end times, table and employee names, an action,
 * release and deletion flags, and a paid amount stored as text.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class Sp_GetTableLogsDetail_Result
    {
        public int Id { get; set; }
        public string ApiName { get; set; }
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        public string TableName { get; set; }
        public string Employee { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// Tableid can be null, unlike Id, so check HasValue before using it.
        /// </summary>
        public Nullable<int> Tableid { get; set; }
        public bool IsRelease { get; set; }
        public bool IsDeleted { get; set; }
        public string PaidAmount { get; set; }
    }
}
