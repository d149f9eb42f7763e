
/*
 * One row of the collection report, keyed by a long CollectionId, with every other value, dates
 * included, kept as text.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetCollectionReportBuilderResponse
    {
        public long CollectionId { get; set; }
        public string Location { get; set; }
        public string ReturnDate { get; set; }
        public string NameOnAccount { get; set; }
        public string TransactionNumber { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Face and collection amounts are strings, so no numeric format or scale is enforced by
        /// this class.
        /// </summary>
        public string FaceAmount { get; set; }
        public string CollectionAmount { get; set; }
    }
}
