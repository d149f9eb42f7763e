/*
 * Holds an interest category's names, icon path and created date, with IsUSA and IsPR flags that
 * default to false.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class InterestCategory
    {
        /// <summary>
        /// Starts MerchantInterests as an empty HashSet so it can be added to without a null check.
        /// </summary>
        public InterestCategory()
        {
            this.MerchantInterests = new HashSet<MerchantInterest>();
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string SubName { get; set; }
        public string IconPath { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsUSA { get; set; }
        public bool IsPR { get; set; }

        public virtual ICollection<MerchantInterest> MerchantInterests { get; set; }
    }
}
