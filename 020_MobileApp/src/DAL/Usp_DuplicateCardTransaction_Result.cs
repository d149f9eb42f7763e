/*
 * Carries one duplicate-card count row per merchant and terminal; TotalCount is nullable, so a
 * null count must be handled before it is compared.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Usp_DuplicateCardTransaction_Result
    {
        public string MerchantID { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public string TerminalID { get; set; }
    }
}
