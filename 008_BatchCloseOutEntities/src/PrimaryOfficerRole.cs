/*
 * A lookup pair of an integer ID and an officer role name.
 */
namespace BatchCloseOut.Entities
{
    public partial class PrimaryOfficerRole
    {
        public int ID { get; set; }
        public string OfficerRole { get; set; }
    }
}
