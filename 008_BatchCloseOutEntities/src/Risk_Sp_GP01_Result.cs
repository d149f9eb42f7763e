/*
 * Five settable strings carrying routing and account numbers, a Giact code, its description and a
 * merchant ID.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GP01_Result
    {
        public string Routing_Number { get; set; }
        public string Account_Number { get; set; }
        public string Giact_Code { get; set; }
        public string Giact_Code_Description { get; set; }
        public string MerchantID { get; set; }
    }
}
