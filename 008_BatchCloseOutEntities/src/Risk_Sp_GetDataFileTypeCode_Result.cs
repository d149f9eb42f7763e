/*
 * Holds one lookup row: an int Id and three text fields for code, table name and description.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetDataFileTypeCode_Result
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string DataFileTable { get; set; }
        public string Description { get; set; }
    }
}
