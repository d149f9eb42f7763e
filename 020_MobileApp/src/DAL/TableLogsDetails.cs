/*
 * One table event log row, written by TableLogs.SetLog with its action text, employee, table, paid
 * amount as text, and start and end times in UTC.
 */
using System;

namespace MobileApp.DAL
{
    public class TableLogsDetails
    {
        public int Id { get; set; }
        public string ApiName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string TableName { get; set; }
        public string Employee { get; set; }
        public string Action { get; set; }
        public int? Tableid { get; set; }
        public bool IsRelease { get; set; }
        public bool IsDeleted { get; set; }
        public string PaidAmount { get; set; }
    }
}
