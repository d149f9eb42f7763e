/*
 * Holds one row of an int id and a parameter name.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_sp_GetChildParameterList_Result
    {
        public int id { get; set; }
        public string ParameterName { get; set; }
    }
}
