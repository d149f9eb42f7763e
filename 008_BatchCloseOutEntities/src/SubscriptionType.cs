using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to the SubscriptionType table; the property holding the value is renamed because a
    /// member cannot share its class name.
    /// </summary>
    [Table("SubscriptionType")]
    public class SubscriptionType
    {
        /// <summary>
        /// Gets and sets the ID.
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets and sets the SubscriptionType.
        /// </summary>
        public string SubscriptionType1
        {
            get;
            set;
        }
        
    }
}
