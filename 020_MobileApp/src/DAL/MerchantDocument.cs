/*
 * Describes one merchant document by type, name and file path, with created, modified and deleted
 * times, plus virtual User and MerchantBasicInformation links; UserId and MerchantId sit beside
 * those links, so setting one never changes the other here.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MerchantDocument
    {
        public long ID { get; set; }
        public int UserId { get; set; }
        public long MerchantId { get; set; }
        public string DocumentsType { get; set; }
        public string DocumentsName { get; set; }
        public string FilePath { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> DeletedDate { get; set; }
        public Nullable<int> LocationNumber { get; set; }
    
        public virtual User User { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
