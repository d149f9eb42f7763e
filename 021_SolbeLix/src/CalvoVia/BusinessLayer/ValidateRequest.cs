/*
 * Checks that a pinless credit request carries both a sender name and a receiver name. It returns
 * a failed status with a message for the first one missing, and a success status otherwise.
 */
using CalvoVia.Model;
using CalvoVia.Utility;

namespace CalvoVia.BusinessLayer
{
    public class ValidateRequest
    {
        /// <summary>
        /// Expects ExtendedData, SenderInfo and Receiverinfo to be non-null; a null in any of them
        /// throws instead of producing a failed status.
        /// </summary>
        public StatusResponse ValidatePinlessCreditRequest(SolbeLix.PinlessCreditRequest objPinlessCreditRequest)
        {
            StatusResponse objStatusResponse = new StatusResponse();

            if (string.IsNullOrEmpty(objPinlessCreditRequest.ExtendedData.SenderInfo.Name))
            {
                objStatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objStatusResponse.Status = SolbeLixStaticValue.Failed;
                objStatusResponse.Message = "Sender name is requeired";
                return objStatusResponse;
            }
            if (string.IsNullOrEmpty(objPinlessCreditRequest.ExtendedData.Receiverinfo.Name))
            {
                objStatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objStatusResponse.Status = SolbeLixStaticValue.Failed;
                objStatusResponse.Message = "Receiver name is requeired";
                return objStatusResponse;
            }

            objStatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
            objStatusResponse.Status = SolbeLixStaticValue.Success;
            objStatusResponse.Message = "";
            return objStatusResponse;
        }
    }
}
