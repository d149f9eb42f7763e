/*
 * Holds one owner's identity and address record for a merchant.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetOwnerShipDetails_Result
    {
        /// <summary>
        /// This is a nullable int, so it holds whole percentages only, and null stands apart from
        /// 0.
        /// </summary>
        public Nullable<int> PercentageOfOwnership { get; set; }
        public string NationalIDType { get; set; }
        public string NationalID { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string OwnerDOB { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        /// <summary>
        /// SSN and NationalID/NationalIDType are separate strings, and nothing here makes them
        /// agree.
        /// </summary>
        public string SSN { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
    }
}
