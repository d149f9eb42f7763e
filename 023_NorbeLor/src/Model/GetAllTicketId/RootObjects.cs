/*
 * Reply listing ticket ids as strings; code is a plain int and throws on JSON null.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.GetAllTicketId
{
    public class RootObjects
    {
        public int code { get; set; }
        public object message { get; set; }
        public List<string> response_body { get; set; }
        public string status { get; set; }

    }
}
