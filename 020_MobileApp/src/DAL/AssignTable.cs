/*
 * Records a table assignment: the table, the merchant and user it belongs to, whether it is
 * assigned and to whom, and who created it. CreatedDate and Id are strings, while ModifiedDate is
 * a DateTime.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class AssignTable
    {
        public bool IsAssigned { get; set; }
        public string AssignedTo { get; set; }
        public DateTime ModifiedDate { get; set; }
        public bool IsActive { get; set; }
        public int UserId { get; set; }
        public string CreatedBy { get; set; }
        public string Id { get; set; }
        public string MerchantId { get; set; }
        public string CreatedDate { get; set; }
        public string TableID { get; set; }
        public bool IsSubUser { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
