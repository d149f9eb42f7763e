/*
 * Employee-list reply: response_body is a JSON array of employees, each with a nullable id and a
 * long? pos_id; message is object, so any JSON type binds there.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.Employee
{
    public  class ResponseBody
    {
        public string check_name { get; set; }
        public string first_name { get; set; }
        public int? id { get; set; }
        public string last_name { get; set; }
        public long? pos_id { get; set; }
    }

    public class RootObjects
    {
        public int? code { get; set; }
        public object message { get; set; }
        public List<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }

}
