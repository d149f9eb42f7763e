/*
 * Models a location details reply. RootObject wraps one ResponseBody, which combines CPU and
 * memory figures, POS process state, a nested SystemInfo with disk and process lists, and a set of
 * small href holders. The classes only hold values. A reader walks from RootObject.response_body
 * to system_info or to an href object. Any reference along that path can be null when unset, so
 * each step needs a check.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetLocationdetails
{
    /// <summary>
    /// Each of these single-property classes wraps one href string; ResponseBody holds one instance
    /// of each under a matching property name.
    /// </summary>
    public class ClosedTickets
    {
        public string href { get; set; }
    }

    public class Discounts
    {
        public string href { get; set; }
    }

    public class Employees
    {
        public string href { get; set; }
    }

    public class MenuItems
    {
        public string href { get; set; }
    }

    public class OpenTickets
    {
        public string href { get; set; }
    }

    public class OrderTypes
    {
        public string href { get; set; }
    }

    public class RevenueCenters
    {
        public string href { get; set; }
    }

    /// <summary>
    /// Every size in Disk is a string, so comparing free space with size needs parsing first.
    /// </summary>
    public class Disk
    {
        public string caption { get; set; }
        public string dive_type { get; set; }
        public string freespace { get; set; }
        public string size { get; set; }
    }

    public class Process
    {
        /// <summary>
        /// Nullable decimal, so a process without a reading keeps null, while pid falls back to 0.
        /// </summary>
        public decimal? memory_usage { get; set; }
        public string name { get; set; }
        public int pid { get; set; }
    }

    public class SystemInfo
    {
        public string cpu { get; set; }
        public string cpu_usage { get; set; }
        public List<Disk> disk { get; set; }
        /// <summary>
        /// memory is a long, and memory_usage next to it is a nullable decimal; the two are set
        /// independently.
        /// </summary>
        public long memory { get; set; }
        public decimal? memory_usage { get; set; }
        public string os { get; set; }
        public List<Process> processes { get; set; }
        public string processor { get; set; }
    }

    public class Tables
    {
        public string href { get; set; }
    }

    public class TenderTypes
    {
        public string href { get; set; }
    }

    public class ResponseBody
    {
        public decimal? CPU_percent { get; set; }
        public string agent_version { get; set; }
        public ClosedTickets closed_tickets { get; set; }
        public Discounts discounts { get; set; }
        public Employees employees { get; set; }
        /// <summary>
        /// The available, free and total figures are long, while memory_used is an int whose
        /// largest value is 2,147,483,647.
        /// </summary>
        public long memory_available { get; set; }
        public long memory_free { get; set; }
        public long memory_total { get; set; }
        public decimal? memory_usage { get; set; }
        public int memory_used { get; set; }
        public MenuItems menu_items { get; set; }
        public OpenTickets open_tickets { get; set; }
        public OrderTypes order_types { get; set; }
        public string pos_process { get; set; }
        public bool pos_running { get; set; }
        public string pos_type { get; set; }
        public RevenueCenters revenue_centers { get; set; }
        public SystemInfo system_info { get; set; }
        public Tables tables { get; set; }
        public TenderTypes tender_types { get; set; }
    }

    /// <summary>
    /// A non-nullable int code reads as 0 when unset, so 0 cannot be told apart from a missing
    /// code.
    /// </summary>
    public class RootObject
    {
        public int code { get; set; }
        public string message { get; set; }
        public ResponseBody response_body { get; set; }
        public string status { get; set; }
    }
}
