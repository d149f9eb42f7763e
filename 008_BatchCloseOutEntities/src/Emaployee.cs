using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public partial class Emaployee
    {
        /// <summary>
        ///  Sets/gets the Id  
        /// </summary> 
        public int Id { get; set; }

        /// <summary>
        ///  Sets/gets the FName  
        /// </summary> 
        public string FName { get; set; }

        /// <summary>
        ///  Sets/gets the MId  
        /// </summary> 
        public string MId { get; set; }
    }
}
