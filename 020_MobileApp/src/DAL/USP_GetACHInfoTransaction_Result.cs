/*
 * Carries one row of ACH check data with every value kept as a string, CheckAmt included, so an
 * amount must be parsed before arithmetic: decimal.Parse("12.50") gives 12.50m.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class USP_GetACHInfoTransaction_Result
    {
        public string AccType { get; set; }
        public string AccNum { get; set; }
        public string CheckNum { get; set; }
        public string RoutingNumber { get; set; }
        public string CheckAmt { get; set; }
        public string RequestID { get; set; }
        public string TerminalId { get; set; }
    }
}
