/*
 * Has the same shape as the interest row: an ID and a Name with a PaymentCategoryId that may be
 * null.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetMerchantPaymentCategory_Result
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> PaymentCategoryId { get; set; }
    }
}
