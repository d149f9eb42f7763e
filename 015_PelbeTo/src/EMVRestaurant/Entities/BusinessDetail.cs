/*
 * Entity row pairing a merchant id with that merchant's DBA business name.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class BusinessDetail
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string DBAName { get; set; }
    }
}
