/*
 * Plain property bag for one item: name, description, quantity, price, tax and a free-form
 * metadata string, with no logic.
 */
namespace MobileApp.Model.AthmovilModel
{
    public class Item
    {
        public string name { get; set; }
        public string description { get; set; }
        public int quantity { get; set; }
        public double price { get; set; }
        public double tax { get; set; }
        public string metadata { get; set; }
    }
}
