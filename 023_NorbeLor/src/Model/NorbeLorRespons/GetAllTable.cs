/*
 * Models a table listing. GetAllTable wraps a list of ResponseBody entries, each with table and
 * revenue center ids and names.
 */
using System.Collections.Generic;
namespace NorbeLor.Model.NorbeLorRespons
{
    public class GetAllTable
    {
        public int code { get; set; }
        public string message { get; set; }
        public string status { get; set; }
        public IList<ResponseBody> response_body { get; set; }
    }

    /// <summary>
    /// This ResponseBody shares the NorbeLorRespons namespace with AddItem and GetEmployee, so its
    /// name must stay unique there.
    /// </summary>
    public class ResponseBody
    {
        public int id { get; set; }
        public string name { get; set; }
        public int pos_table_id { get; set; }
        public int revenue_center_id { get; set; }
        public string revenue_center_name { get; set; }
    }
}
