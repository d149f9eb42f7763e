/*
 * Wraps one e-commerce request as a single raw string.
 */
namespace ECommerce.Business
{
    public class EcomRequest
    {
        public string Request { get; set; }
    }
}
