/*
 * Links a QuickBookTxnId to a TransactionId for a string MerchantId; unset int ids default to 0.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class QuickBookTransaction
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public int QuickBookTxnId { get; set; }
        public int TransactionId { get; set; }
    }
}
