/*
 * Pairs a parameter name with a procedure name under a numeric ID.
 */
namespace BatchCloseOut.Model
{
    public class ViolatedParameter
    {
        public int ID { get; set; }

        public string ParameterName { get; set; }

        public string ProcedureName { get; set; }
    }
}
