/*
 * Holds a customer's integer id, name and country as plain properties.
 */
namespace BatchCloseOut.Entities
{
    public class Getcustomerdetails_Result
    {
        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
    }
}
