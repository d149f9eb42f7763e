/*
 * A product with a name and an optional whole-number unit price.
 */
namespace BatchCloseOut.Entities
{
    public partial class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? Units_Price { get; set; }
    }
}
