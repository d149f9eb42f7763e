/*
 * Lists a bank by name and routing number, with delivery address, zip code, phone and modification
 * date; IsCoopAndFedCu is a non-nullable bool that reads false when unset.
 */
namespace MobileApp.DAL
{
    using System;
    

    public partial class BankDetails
    {
        public long ID { get; set; }
        public string BankName { get; set; }
        public string RoutingNumber { get; set; }
        public string DeliveryAddress { get; set; }
        public string ZipCode { get; set; }
        public string CFR_Phone { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public bool IsCoopAndFedCu { get; set; }
    }
}
