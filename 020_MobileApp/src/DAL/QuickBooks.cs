/*
 * Records a CustomerId with its MerchantId, SyncToken, RealMId and create and modify times.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class QuickBooks
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public string MerchantId { get; set; }
        public string SyncToken { get; set; }
        /// <summary>
        /// Non-nullable, so an object never given a date holds DateTime.MinValue.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public string RealMId { get; set; }
    }
}
