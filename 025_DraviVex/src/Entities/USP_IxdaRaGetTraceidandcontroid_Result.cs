/*
 * Holds a system trace number together with its IVU number string.
 */
namespace DraviVex.Entities
{
    public partial class USP_IxdaRaGetTraceidandcontroid_Result
    {
        public int SystemTrace { get; set; }
        public string IVUNumber { get; set; }
    }
}
