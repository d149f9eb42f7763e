/*
 * Nests a CustomerProfile in a request object, which CreateCustomerProfile in turn holds, forming
 * a two-level payload.
 */
using AdditionalAPI.Model;


namespace AdditionalAPI
{
    public class CreateCustomerProfileRequest
    {
        public CustomerProfile profile { get; set; }

    }

    public class CreateCustomerProfile
    {
        public CreateCustomerProfileRequest createCustomerProfileRequest { get; set; }
    }
}
