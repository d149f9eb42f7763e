/*
 * Pairs an Auth_Resp_Code with a Description and a Category string, so codes can be grouped by
 * Category.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix18AuthorizationResponseCode
    {
        public int Appendix18Id { get; set; }
        public string Auth_Resp_Code { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
    }
}
