/*
 * Holds the integer id, name and country of a customer, with the name and country as plain text.
 */
namespace MobileApp.DAL
{
    public partial class Customers
    {
        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
    }
}
