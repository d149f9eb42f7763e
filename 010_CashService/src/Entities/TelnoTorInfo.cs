/*
 * Record of a merchant's name, number, tax ID and city, state and zip, with a control number,
 * keyed by ObnoTiaId and tied to a user by UserID.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TelnoTorInfo
    {
        public int ObnoTiaId { get; set; }
        public string ControlNumber { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are nullable, so a record may lack either, while UserID is a
        /// plain int.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
        public string MerchantState { get; set; }
        public string MerchantTaxID { get; set; }
        public string MerchantZip { get; set; }
        public int UserID { get; set; }
    }
}
