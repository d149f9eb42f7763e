/*
 * Holds one hierarchy record with its profile and API credential strings, and owns the set of
 * PFACMerchantHierarchyKey rows that point back to it.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class PFACMerchantHierarchy
    {
        public PFACMerchantHierarchy()
        {
            // Starts as an empty set so keys can be added or enumerated without a null check.
            PFACMerchantHierarchyKeys = new HashSet<PFACMerchantHierarchyKey>();
        }

        public int Id { get; set; }
        public string PFACHierarchy { get; set; }
        public string ProfileID { get; set; }
        public string APIKey { get; set; }
        public string APISecret { get; set; }
        public string Setup { get; set; }

        public virtual ICollection<PFACMerchantHierarchyKey> PFACMerchantHierarchyKeys { get; set; }
    }
}
