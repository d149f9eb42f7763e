/*
 * Describes one business owner: ownership share, identity numbers, name, birth date, address,
 * status and an extra document reference.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetOwnerShipDetails_Result
    {
        /// <summary>
        /// A nullable int holds whole numbers only, so a share of 33.5 can't be stored, and an
        /// unset share reads null.
        /// </summary>
        public Nullable<int> PercentageOfOwnership { get; set; }
        public string NationalIDType { get; set; }
        public string NationalID { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        /// <summary>
        /// The birth date is text, so no date parsing or range check happens here.
        /// </summary>
        public string OwnerDOB { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string SSN { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
    }
}
