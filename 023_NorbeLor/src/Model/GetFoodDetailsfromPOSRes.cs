/*
 * Plain holder of per-ticket totals: user and ticket ids, food and non-food price totals, a grand
 * total, and three separate tax totals.
 */
namespace NorbeLor.Model
{
    public class GetFoodDetailsfromPOSRes
    {
        public int C_user_id { get; set; }
        public int C_ticket_id { get; set; }
        public decimal C_Price_food_total { get; set; }
        public decimal C_Price_Non_food_total { get; set; }
        public decimal C_grand_total { get; set; }

        public decimal State_Tax_Total { get; set; }
        public decimal Municipal_Tax_Total { get; set; }

        public decimal Reduced_State_Tax_Total { get; set; }


    }
}
