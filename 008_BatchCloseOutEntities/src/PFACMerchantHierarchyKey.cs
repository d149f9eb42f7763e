/*
 * A credential row for one region and environment under a PFACMerchantHierarchy; HierarchyID is
 * nullable, so a key can exist with no parent hierarchy.
 */
namespace BatchCloseOut.Entities
{
    public partial class PFACMerchantHierarchyKey
    {
        public int Id { get; set; }
        public int? HierarchyID { get; set; }
        public string ProfileID { get; set; }
        public string APIKey { get; set; }
        public string APISecret { get; set; }
        public string Setup { get; set; }
        public bool IsUSBased { get; set; }
        public bool IsProduction { get; set; }

        public virtual PFACMerchantHierarchy PFACMerchantHierarchy { get; set; }
    }
}
