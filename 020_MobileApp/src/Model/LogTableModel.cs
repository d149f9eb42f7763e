/*
 * A plain data holder for a table log entry, with no logic: table ids and names, employee, start
 * and end dates as strings, and an action.
 */
using System;

namespace MobileApp.Model
{
    public class LogTableModel
    {

        public int Tableid { get; set; }

        public string Employee { get; set; }

        public string TableName { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }

        public string Action { get; set; }

        public int userid { get; set; }

        public int tableidfrom { get; set; }

        public bool isflaggst1 { get; set; }

        public string tablenamechanged { get; set; }

        /// <summary>
        /// Nullable, so these capacities can be left null, distinct from a capacity of 0.
        /// </summary>
        public int? tablecapacitychanged { get; set; }

        public int? capacity { get; set; }

    }
}
