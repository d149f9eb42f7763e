/*
 * Carries one table-log entry: the table, the action taken and its id, the API name, a release
 * flag, the employee name and a decimal amount.
 */
using System;

namespace MobileApp.Model.TableModel
{
    public class TableLogRequest
    {
        public int TableLogId { get; set; }
        public int TableId { get; set; }
        public string TableName { get; set; }
        public string Action { get; set; }
        public int ActionId { get; set; }
        public string APIName { get; set; }
        public bool IsRelease { get; set; }
        public string EmployeeName { get; set; }
        public decimal Amount { get; set; }
    }
}
