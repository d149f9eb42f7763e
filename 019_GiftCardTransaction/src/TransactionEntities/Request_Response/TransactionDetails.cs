/*
 * Holds one gift card transaction's fields along with the filters for listing them: time range,
 * merchant and terminal ids, row and packet counts, and system trace. It has no logic.
 */
using System;

namespace GiftCardTransaction.TransactionEntities.Request_Response
{
    public class TransactionDetails
    {
        public int FunctionCode { get; set; }
        public string CardNumber { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Nullable doubles, so null stays distinct from 0; because the type is double rather than
        /// decimal, an amount such as 0.10 is not stored exactly.
        /// </summary>
        public double? Amount { get; set; }
        public DateTime? TransactionDateTime { get; set; }
        public bool IsActive { get; set; }
        public double? Balance { get; set; }
        public string RedeemFrom { get; set; }
        public int UserId { get; set; }

        public DateTime? StartDateTime { get; set; }

        public DateTime? EndDateTime { get; set; }

        public string MID { get; set; }


        public string TID { get; set; }

        public string RowCount { get; set; }

        public string PacketCount { get; set; }
        public string TransType { get; set; }

        public string MerchantType { get; set; }

        public bool IsBelviriaMerchant { get; set; }

        public int SystemTrace { get; set; }

        public string TransactionId { get; set; }
        public bool ISPFAC { get; set; }
    }
}
