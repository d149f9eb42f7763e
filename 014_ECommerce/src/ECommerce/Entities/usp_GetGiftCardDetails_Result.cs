/*
 * Holds one gift card row with assigned amount, card number, business name, transaction type and
 * an IsActive flag.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetGiftCardDetails_Result
    {
        public Nullable<decimal> AssignedAmount { get; set; }
        public string GiftCardNumber { get; set; }
        /// <summary>
        /// CreatedDate is a string here, unlike the nullable DateTime in usp_GetAllGiftCard_Result.
        /// </summary>
        public string CreatedDate { get; set; }
        public string BusinessName { get; set; }
        public string TransactionType { get; set; }
        public bool IsActive { get; set; }
    }
}
