/*
 * Closed-ticket reply: response_body binds as a list of ResponseBody entries, and Table holds a
 * nullable id and a name.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json.Linq;

namespace NorbeLor.Model.GetClosedTicket
{
    public class Table
    {
        public int? id { get; set; }
        public string name { get; set; }
    }

    public class RootObjects
    {
        /// <summary>
        /// code is int? here, so a JSON null leaves it null.
        /// </summary>
        public int? code { get; set; }
        public string message { get; set; }
        public IList<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
