/*
 * Same three string properties as Risk_Sp_PrenoteACHCredit_Result, held in a separate type.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_PrenoteACHDebit_Result
    {
        public string Current_Status { get; set; }
        public string Reference_Number { get; set; }
        public string Account_Response_Code { get; set; }
    }
}
