/*
 * Carries one update-log row; LastUpdatedDate is non-nullable, so an unset value reads as
 * DateTime.MinValue.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class GetLogHistory_Result
    {
        public int Id { get; set; }
        public string Merchant { get; set; }
        public string UpdateDetails { get; set; }
        public string UserName { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }
}
