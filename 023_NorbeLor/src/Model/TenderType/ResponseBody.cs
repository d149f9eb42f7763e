/*
 * Describes tender types. RootObject wraps a list of ResponseBody entries with tip permission,
 * name, type and two numeric ids.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.TenderType
{
    public class ResponseBody
    {
        public bool allows_tips { get; set; }
        public string name { get; set; }
        /// <summary>
        /// obj_num and tmed_seq are non-nullable, so an unset value reads as 0.
        /// </summary>
        public int obj_num { get; set; }
        public int tmed_seq { get; set; }
        public string type { get; set; }
    }

    public class RootObject
    {
        public int code { get; set; }
        public object message { get; set; }
        public List<ResponseBody> response_body { get; set; }
        public string status { get; set; }
    }
}
