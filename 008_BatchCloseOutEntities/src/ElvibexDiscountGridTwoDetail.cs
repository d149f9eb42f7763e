namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class for Elvibex discount grid two detail.
    /// </summary>
    public class ElvibexDiscountGridTwoDetail
    {
        public int ID { get; set; }

        /// <summary>
        /// Only an id and a display name.
        /// </summary>
        public string DiscountGridTwoName { get; set; }
    }
}
