/*
 * Holds one change-log entry for a merchant. LastUpdatedDate is non-nullable, so an unset row
 * reads DateTime.MinValue instead of null.
 */
namespace ECommerce.Entities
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
