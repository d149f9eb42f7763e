/*
 * One row of a sync-info reply, pairing an API name and its id with a user id and the last-update
 * time as text.
 */
namespace MobileApp.Model.SyncInfoModel
{
    /// <summary>
    /// class for SyncInfoResponseData
    /// </summary>
    public class SyncInfoResponseData
    {
        public int APINameId { get; set; }
        public string LastUpdatedOn { get; set; }
        public int UserId { get; set; }
        public string APIName { get; set; }

    }
}
