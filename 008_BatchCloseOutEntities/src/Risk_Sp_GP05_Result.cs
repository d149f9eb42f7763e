/*
 * Same five string properties as Risk_Sp_GP01_Result, held in a separate type, with no logic or
 * validation.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GP05_Result
    {
        public string Routing_Number { get; set; }
        public string Account_Number { get; set; }
        public string Giact_Code { get; set; }
        public string Giact_Code_Description { get; set; }
        public string MerchantID { get; set; }
    }
}
