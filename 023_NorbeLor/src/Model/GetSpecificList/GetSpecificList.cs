/*
 * Models a single task record. Rpptobject wraps one ResponseBody holding the task's identity,
 * status, arguments and timing strings.
 */
namespace NorbeLor.Model.GetSpecificList
{
    public class ResponseBody
    {
        public string account_id { get; set; }
        public string args { get; set; }
        public string created_at { get; set; }
        public int id { get; set; }
        public string identifier { get; set; }
        public string name { get; set; }
        /// <summary>
        /// result is typed object, so it can hold any value and must be inspected before use.
        /// </summary>
        public object result { get; set; }
        public string status { get; set; }
        public string task_end_time { get; set; }
        public string task_start_time { get; set; }
        /// <summary>
        /// Start, end and task_ttc values are strings, so any duration arithmetic needs parsing
        /// first.
        /// </summary>
        public string task_ttc { get; set; }
        public string username { get; set; }
    }

    public class Rpptobject
    {
        public int code { get; set; }
        public object message { get; set; }
        public ResponseBody response_body { get; set; }
        public string status { get; set; }
    }
}
