/*
 * Stores one customer as an integer id with a name and a country string.
 */
namespace BatchCloseOut.Entities
{
    public partial class Customer
    {
        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
    }
}
