/*
 * Describes revenue centers as a list of ResponseBody entries with id and name, wrapped by
 * Example.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.RevenuCenter
{
    public class ResponseBody
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Example
    {
        public int code { get; set; }
        public object message { get; set; }
        public IList<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
