/*
 * Holds one add-on's display data, with two non-nullable fee flags that read false when unset.
 */
namespace BatchCloseOut.Entities
{
    public class usp_GetAddonsData_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// Price and SetupFee are strings, so they must be parsed before any fee arithmetic.
        /// </summary>
        public string Price { get; set; }
        public string ButtonText { get; set; }
        public long ImageUploadID { get; set; }
        public string Subtitle { get; set; }
        public bool IsMonthEndFee { get; set; }
        public bool IsOneTimeFee { get; set; }
        public string SetupFee { get; set; }
    }
}
