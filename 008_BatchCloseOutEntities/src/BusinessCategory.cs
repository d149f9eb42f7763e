/*
 * Holds a named business category and the product or service entries that belong to it.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class BusinessCategory
    {
        public BusinessCategory()
        {
            // Starts the collection as an empty HashSet so callers can add items without a null
            // check, and adding the same object twice keeps only one.
            this.MerchantProductOrServices = new HashSet<MerchantProductOrService>();
        }

        public int ID { get; set; }
        public string BusinessCategoryName { get; set; }
        public string Category { get; set; }

        public virtual ICollection<MerchantProductOrService> MerchantProductOrServices { get; set; }
    }
}
