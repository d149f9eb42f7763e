/*
 * Three strings: the current status, a reference number and an account response code, with no
 * logic.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_PrenoteACHCredit_Result
    {
        public string Current_Status { get; set; }
        public string Reference_Number { get; set; }
        public string Account_Response_Code { get; set; }
    }
}
