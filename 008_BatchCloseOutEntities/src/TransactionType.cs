/*
 * Holds a lookup row with a string ID and code, a required creation date and optional modification
 * fields.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TransactionType
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string TransactionType1 { get; set; }
        /// <summary>
        /// Not nullable, so it reads as DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> ModifiedBy { get; set; }
    }
}
