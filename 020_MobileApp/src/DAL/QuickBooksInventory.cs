/*
 * Pairs a local ItemId and UserId with a QuickBookItemId, keeping the SyncToken and RealMId
 * alongside.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
   public class QuickBooksInventory
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public string SyncToken { get; set; }
        public int QuickBookItemId { get; set; }
        /// <summary>
        /// Both dates are non-nullable and fall back to DateTime.MinValue when unset.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public string RealMId { get; set; }
        public int UserId { get; set; }
    }
}
