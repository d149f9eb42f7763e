namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class for Elvibex discount gride One detail.
    /// </summary>
    public class ElvibexDiscountGridOneDetail
    {
        public int ID { get; set; }

        /// <summary>
        /// Only an id and a display name.
        /// </summary>
        public string DiscountGridOneName { get; set; }
    }
}
