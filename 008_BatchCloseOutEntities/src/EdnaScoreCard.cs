using BatchCloseOut.Entities;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class EdnaScoreCard
    {
        /// <summary>
        /// Both collections start empty so a new score card never exposes null collections before
        /// Entity Framework fills them.
        /// </summary>
        public EdnaScoreCard()
        {
            this.ConsumerKYCResponses = new HashSet<ConsumerKYCResponse>();
            this.Etrs = new HashSet<Etr>();
        }

        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public long ID { get; set; }

        /// <summary>
        ///  Sets/gets the sc  
        /// </summary> 
        public string sc { get; set; }

        /// <summary>
        ///  Sets/gets the ArID  
        /// </summary> 
        public long ArID { get; set; }

        /// <summary>
        ///  Sets/gets the ErID  
        /// </summary> 
        public long ErID { get; set; }

        /// <summary>
        /// Ar and Er are required navigations keyed by the non-nullable ArID and ErID. They are
        /// virtual so Entity Framework can load them lazily.
        /// </summary>
        public virtual Ar Ar { get; set; }
        public virtual ICollection<ConsumerKYCResponse> ConsumerKYCResponses { get; set; }
        public virtual Er Er { get; set; }
        public virtual ICollection<Etr> Etrs { get; set; }
    }
}
