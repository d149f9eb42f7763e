using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using System;
using System.Linq;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns the ProfitStars entity and location ids stored for a boarded merchant, found
        /// by its boarding reference in tblACHProfitStarDetail. StatusCode "00" marks a merchant
        /// with both ids stored; "03" an unknown reference, a merchant not yet given its ids, or
        /// a failed lookup (the error is logged).
        /// </summary>
        public EidAndLidResponse GetEidAndLidDetails(string BoardingRefId, string BankName, string CustomerName, string DBAName, bool IsProduction)
        {
            ErrorLogging.LogInfo("Entering GetEidAndLidDetails BoardingRefId: " + BoardingRefId + " IsProduction: " + IsProduction);
            EidAndLidResponse objResponse = new EidAndLidResponse();
            try
            {
                var objDetails = EntitiesObj.tblACHProfitStarDetail.Where(x => x.BoardingRefId == BoardingRefId).FirstOrDefault();
                if (object.Equals(objDetails, null))
                {
                    objResponse.StatusCode = ENUMERAT_ION.ErrorStatus;
                    objResponse.Status = "Failed";
                    objResponse.Message = "No ACH boarding found for the reference " + BoardingRefId;
                }
                else if (string.IsNullOrWhiteSpace(objDetails.EntityId) || string.IsNullOrWhiteSpace(objDetails.LocationId))
                {
                    objResponse.StatusCode = ENUMERAT_ION.ErrorStatus;
                    objResponse.Status = "Failed";
                    objResponse.Message = "The ACH boarding has no entity or location id yet";
                }
                else
                {
                    objResponse.EntityId = objDetails.EntityId;
                    objResponse.LocationId = objDetails.LocationId;
                    objResponse.StatusCode = "00";
                    objResponse.Status = "Success";
                    objResponse.Message = "Success";
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                objResponse.StatusCode = ENUMERAT_ION.ErrorStatus;
                objResponse.Status = "Failed";
                objResponse.Message = ENUMERAT_ION.ServiceError;
            }
            ErrorLogging.LogInfo("Exiting GetEidAndLidDetails StatusCode: " + objResponse.StatusCode);
            return objResponse;
        }
    }
}
