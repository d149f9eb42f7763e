/*
 * Lookup row pairing a business structure name with its organization type under an integer ID.
 */
namespace BatchCloseOut.Entities
{
    public class MasterBusinessStructure
    {
        public int ID { get; set; }
        public string BusinessStructure { get; set; }
        public string OrganizationType { get; set; }
    }
}
