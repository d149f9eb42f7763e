/*
 * Holds one record with a code and message alongside an id, name, open tickets, POS table, revenue
 * center, status and creation date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetSpecificTable
    {
        /// <summary>
        /// SpecificTableId is the only non-nullable number and reads 0 when unset. Every other
        /// number and the date read null.
        /// </summary>
        public int SpecificTableId { get; set; }

        public int? Code { get; set; }

        public string Message { get; set; }

        public int? Id { get; set; }

        public string Name { get; set; }

        public string open_tickets { get; set; }

        public int? pos_table_id { get; set; }

        public int? revenue_center_id { get; set; }

        public string revenue_center_name { get; set; }

        public string status { get; set; }

        public DateTime? CreatedDate { get; set; }
    }
}
