/*
 * Models an employee listing. GetEmployee wraps a list of ResponseBodyEmployee entries holding
 * names and ids.
 */
using System.Collections.Generic;
namespace NorbeLor.Model.NorbeLorRespons
{
    public class GetEmployee
    {
        public int code { get; set; }
        public string message { get; set; }
        public string status { get; set; }
        public IList<ResponseBodyEmployee> response_body { get; set; }
    }
    public class ResponseBodyEmployee
    {
        public string first_name { get; set; }
        /// <summary>
        /// Both id and pos_id are strings, so comparing them with numeric ids elsewhere needs
        /// conversion.
        /// </summary>
        public string id { get; set; }
        public string last_name { get; set; }
        public string pos_id { get; set; }
    }   

}
