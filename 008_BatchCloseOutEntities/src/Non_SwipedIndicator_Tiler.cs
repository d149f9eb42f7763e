namespace BatchCloseOut.Entities
{
    public partial class Non_SwipedIndicator_Tiler
    {
        /// <summary>
        /// Lookup row that pairs a Code with a Description.
        /// </summary>
        public int swipedid { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Stored as a string rather than a bool, so compare it as text.
        /// </summary>
        public string IsCardPresent { get; set; }
    }
}
