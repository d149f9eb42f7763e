/*
 * Plain data record holding an integer key, two optional integer references and the last user MID
 * string.
 */
namespace EMVTalrivik.Entities
{
    public class AutoConfiguration
    {
        public int Id { get; set; }
        public int? OrderId { get; set; }
        public int? CustomerReferenceIdentifier { get; set; }
        public string LastUserMID { get; set; }
    }
}
