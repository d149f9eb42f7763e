namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class AddOn_Fees_Result.
    /// </summary>
    public class AddOn_Fees_Result
    {
        /// <summary>
        /// Both values are strings; Price must be parsed before it is summed.
        /// </summary>
        public string Name { get; set; }

        public string Price { get; set; }
    }
}
