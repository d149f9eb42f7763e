/*
 * One table log entry; every field is a string except TableId, so StartDate, EndDate and
 * PaidAmount need parsing before any date or amount arithmetic.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableLogResponseData
    {
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string APIName { get; set; }
        public string Employee { get; set; }
        public string Action { get; set; }
        public int TableId { get; set; }
        public string TableName { get; set; }
        public string PaidAmount { get; set; }
    }
}
