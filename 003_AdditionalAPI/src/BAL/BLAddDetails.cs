/*
 * Thin business layer over the data layer: every method creates a fresh DLAddDetails and passes
 * its request straight through, returning that call's result. With no fields, calls share no state
 * and need no set order; validation and error handling are left to DLAddDetails.
 */
using AdditionalAPI.DAL;
using AdditionalAPI.Model;

namespace AdditionalAPI.BAL
{
    public class BLAddDetails
    {
        public CreateCustomerProfileResponse CreateCustomerProfile(CreateCustomerProfileRequest ObjcreateCustProfileRequest)
        {
            // A new data-layer object per call means nothing carries over between requests.
            var ObjDLAddDetails = new DLAddDetails();
            return ObjDLAddDetails.CreateCustomerProfile(ObjcreateCustProfileRequest);
        }       
        /// <summary>
        /// Same request type as CreateCustomerProfile, but routed to a separate data-layer method.
        /// </summary>
        public CreateCustomerProfileResponse AddMultipleCOFAndAOH(CreateCustomerProfileRequest ObjcreateCustProfileRequest)
        {
            var objresponse = new CreateCustomerProfileResponse();
            var ObjDLAddDetails = new DLAddDetails();
            return ObjDLAddDetails.AddMultipleCOFAndAOH(ObjcreateCustProfileRequest);
        }
        /// <summary>
        /// Fetches the customer detail according to customer ID
        /// </summary>
        public GetCustomerProfileResponse GetCustomerDetail(GetCustomerProfileRequest ObjGetCustomerProfileRequest)
        {
            var objresponse = new GetCustomerProfileResponse();
            var ObjDLAddDetails = new DLAddDetails();
            return ObjDLAddDetails.GetCustomerDetail(ObjGetCustomerProfileRequest);
        }
        /// <summary>
        /// No try/catch here, so a null result or an exception from DLAddDetails reaches the caller
        /// unchanged.
        /// </summary>
        public EcommTransResponse SaveRecurringDetail(EcommTransRequest ObjEcommTransRequest)
        {
           var objresponse = new EcommTransResponse();
            var ObjDLAddDetails = new DLAddDetails();
            return ObjDLAddDetails.SaveRecurringDetail(ObjEcommTransRequest);
        }
        public GetTransactionListingResponse GetTransactionListing(GetTransactionListingRequest ObjGetTransactionListingRequest)
        {
            var objresponse = new GetTransactionListingResponse();
            var ObjDLAddDetails = new DLAddDetails();
            return ObjDLAddDetails.GetTransactionListing(ObjGetTransactionListingRequest);
        }

        /// <summary>
        /// The 3-D Secure request model goes to the data layer with no check here.
        /// </summary>
        public Ecomm3DSecureTransResponse Paymentvalidate(Ecomm3DSecureTransRequest model)
        {
            var result = new Ecomm3DSecureTransResponse();
            var ObjDLAddDetails = new DLAddDetails();
            return ObjDLAddDetails.Paymentvalidate(model);
        }
    }
}
