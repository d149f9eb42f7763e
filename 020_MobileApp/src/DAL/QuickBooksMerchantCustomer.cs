/*
 * Pairs a local CustomerId and UserId with a QuickBooksCustomerId, plus RealMId, SyncToken and two
 * dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class QuickBooksMerchantCustomer
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int QuickBooksCustomerId { get; set; }
        public int UserId { get; set; }
        public string RealMId { get; set; }
        public string SyncToken { get; set; }
        /// <summary>
        /// Named CreatedDate here but CreateDate in QuickBooks and QuickBooksInventory, so shared
        /// code cannot read all three by one name.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public DateTime ModifyDate { get; set; }
    }
}
