/*
 * Maps an ID and Name to an InterestCategoryId that may be null.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetManageInterest_Result
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> InterestCategoryId { get; set; }
    }
}
