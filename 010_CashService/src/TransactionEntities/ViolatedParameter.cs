/*
 * Pairs a parameter name with a procedure name under an int ID.
 */
namespace CashService.TransactionEntities
{
    public class ViolatedParameter
    {
        public int ID { get; set; }
        public string ParameterName { get; set; }
        public string ProcedureName { get; set; }
    }
}
