/*
 * Logs one batch close-out for a merchant and terminal: the batch number, amount, tip, count,
 * payment mode and status, along with the API source and account identifiers. Amount and Tip are
 * separate nullable decimals, so a total that includes the tip must add both.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    [Table("Tbl_BatchCloseOutHistory")]
    public class Tbl_BatchCloseOutHistory
    {
        public int Id { get; set; }
        public Int64? BathchNo { get; set; }
        public string MerchantNo { get; set; }
        public string TerminalId { get; set; }
        public int? UserId { get; set; }
        public DateTime? CreateDate { get; set; }
        public Decimal? Amount { get; set; }
        public Decimal? Tip { get; set; }
        public string PaymentMode { get; set; }
        public string SourceOfAPI { get; set; }
        public int? BatchCount { get; set; }
        public string CloverId { get; set; }
        public string Status { get; set; }
        public string CloverMerchantId { get; set; }
        public string AccessToken { get; set; }

    }
}
