/*
 * Maps a nullable parameter ID to a nullable decimal default value.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_SetDefaultParameterMaster
    {
        public int ID { get; set; }
        public int? ParameterID { get; set; }
        public decimal? ParameterValue { get; set; }
    }
}
