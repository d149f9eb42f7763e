/*
 * Same five string properties as Risk_Sp_GP01_Result: routing, account, Giact code, description
 * and merchant ID.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_RT00_Result
    {
        public string Routing_Number { get; set; }
        public string Account_Number { get; set; }
        public string Giact_Code { get; set; }
        public string Giact_Code_Description { get; set; }
        public string MerchantID { get; set; }
    }
}
