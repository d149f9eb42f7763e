/*
 * Models a task listing. RootObjects wraps a ResponseBody holding a record count and a list of
 * Task entries with identity, status and timing strings. The System.Threading.Tasks import brings
 * in a type also named Task. Inside this namespace, the local Task class takes precedence, so
 * List<Task> refers to this class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorbeLor.Model.ListTask1
{
    /// <summary>
    /// Inside this namespace the name Task resolves to this class before the imported
    /// System.Threading.Tasks.Task, so renaming it changes what List&lt;Task&gt; means.
    /// </summary>
    public class Task
    {
        public string account_id { get; set; }
        public string args { get; set; }
        public string created_at { get; set; }
        public int id { get; set; }
        public string identifier { get; set; }
        public string name { get; set; }
        /// <summary>
        /// result is an untyped object and must be inspected before use.
        /// </summary>
        public object result { get; set; }
        public string status { get; set; }
        public string task_end_time { get; set; }
        public string task_start_time { get; set; }
        public string task_ttc { get; set; }
        public string username { get; set; }
    }

    public class ResponseBody
    {
        /// <summary>
        /// record_count is stored separately from tasks, and nothing here keeps the two in step.
        /// </summary>
        public int record_count { get; set; }
        public List<Task> tasks { get; set; }
    }

    public class RootObjects
    {
        public int code { get; set; }
        public object message { get; set; }
        public ResponseBody response_body { get; set; }
        public string status { get; set; }
    }
}
