/*
 * Submits one mobile check deposit to the remote RDC web service and records the outcome locally.
 * AddItem builds the service request from the caller's credentials and amounts, adds data fields
 * when GetSettings reports data entry, and geocodes the user's stored address (or a configured
 * default) into a latitude and longitude. After the service call it uploads the front and rear
 * images to an S3 bucket, maps the service reply into the returned response, and writes an
 * mRDCCheckDeposit row whether or not the status came back as "Created". Any exception is logged
 * and the response built so far is returned.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using ACHProfitStar.com.ProfitStarmRDC;
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using log4net;
using Newtonsoft.Json;
using ElvaDor.Utility;
using AddItemResponse = ACHProfitStar.ModelAch.AddItemResponse;
using GetDataFieldsRequest = ACHProfitStar.ModelAch.GetDataFieldsRequest;
using GetSettingsResponse = ACHProfitStar.ModelAch.GetSettingsResponse;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Runs the whole deposit flow in fixed order: settings and data fields, geolocation, the
        /// remote AddItem call, image upload, response mapping, then the database insert. An
        /// exception at any step skips every later step, so a failure after the remote call can
        /// leave a submitted item with no local row.
        /// </summary>
        public AddItemResponse AddItem(AddItemReqst objAddItemRequest)
        {
            ErrorLogging.LogTrace("Entering  Add Items API");
            AddItemResponse objAddItemResponse = new AddItemResponse();
            GetSettingsResponse objGetSettingsResponse = new GetSettingsResponse();
            GetSettingsReqst objGetSettingsRequest = new GetSettingsReqst();
            GetDataFieldResponse objgetDataFieldResponse = new GetDataFieldResponse();
            GetDataFieldsRequest objGetDataFieldsRequest = new GetDataFieldsRequest();
            try
            {
                RDCWebServiceClient objWebService = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                Request objRequest = new Request();
                TokenCredentials objCredential = new TokenCredentials();
                AddItemRequest objitem = new AddItemRequest();
                GeoLocation objLocation = new GeoLocation();
                objitem.RequestDate = DateTime.Now;
                // The same RequestId is reused for the settings and data-field lookups and is
                // stored on the local record.
                objitem.RequestId = objAddItemRequest.RequestId;
                objCredential.PhoneKey = objAddItemRequest.CredentialsData.PhoneKey;
                objCredential.SecurityToken = objAddItemRequest.CredentialsData.SecurityToken;
                objitem.Credentials = objCredential;
                objitem.Amount = objAddItemRequest.Amount;
                objitem.BatchReference = objAddItemRequest.BatchReference;
                objitem.CustomerReference = objAddItemRequest.CustomerReference;

                objGetSettingsRequest.PhoneKey = objCredential.PhoneKey;
                objGetSettingsRequest.RequestId = objitem.RequestId;
                objGetSettingsRequest.SecurityToken = objCredential.SecurityToken;
                // The settings decide whether data fields are fetched at all. A null settings
                // response is treated like ShowDataEntry being false, and the item is sent without
                // fields.
                objGetSettingsResponse = GetSettings(objGetSettingsRequest);
                if (!object.Equals(objGetSettingsResponse, null))
                {
                    if (objGetSettingsResponse.ShowDataEntry)
                    {
                        objGetDataFieldsRequest.PhoneKey = objCredential.PhoneKey;
                        objGetDataFieldsRequest.RequestId = objitem.RequestId;
                        objGetDataFieldsRequest.SecurityToken = objCredential.SecurityToken;
                        objGetDataFieldsRequest.LocationReference = objAddItemRequest.LocationReference;
                        objgetDataFieldResponse = GetDataFields(objGetDataFieldsRequest);
                        // The index i fills the array in the order the fields were returned, so
                        // the array is sized exactly to datFields.Length and has no gaps.
                        int i = 0;
                        DataField[] data = new DataField[objgetDataFieldResponse.datFields.Length];
                        foreach (var item in objgetDataFieldResponse.datFields)
                        {
                            DataField df = new DataField();
                            df.FieldName = item.FieldName;
                            // Enum.Parse is case-sensitive and throws if the returned FieldType
                            // text is not a FieldType member name. The catch at the end then
                            // handles it and nothing is submitted.
                            df.FieldType = (FieldType)Enum.Parse(typeof(FieldType), item.FieldType);
                            df.IsRequired = item.IsRequired;
                            df.Text = item.Text;
                            df.Validation = item.Validation;
                            df.ValidationMessage = item.ValidationMessage;
                            df.Value = item.Value;
                            data[i] = df;
                            i++;
                        }
                        objitem.DataFields = data;
                    }
                }
                objitem.LocationReference = objAddItemRequest.LocationReference;
                using (ACHProfitStarEntities _db = new ACHProfitStarEntities())
                {
                    // If no user matches UserId, result is null and reading Address throws. The
                    // catch handles it before the item is ever sent.
                    var result = _db.User.Where(x => x.UserId == objAddItemRequest.UserId).FirstOrDefault();
                    if (String.IsNullOrWhiteSpace(result.Address))
                    {
                        // A blank stored address falls back to the configured address. This
                        // assignment changes only the tracked entity and is never saved, because
                        // this context does not call SaveChanges.
                        result.Address = ConfigurationManager.AppSettings["MRDCAddress"];
                    }
                    // The address is URL-encoded because it is appended directly to the configured
                    // geocoding URL, followed by the key parameter.
                    var referenceUrl = HttpUtility.UrlEncode(result.Address);
                    using (WebClient client = new WebClient())
                    {
                        // SecurityProtocol is a process-wide static setting, so this forces TLS
                        // 1.2 for every later connection in the application, not just this client.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        Uri address = new Uri(ConfigurationManager.AppSettings["GetGeoLocation"] + referenceUrl + "&key=" + ConfigurationManager.AppSettings["GiftCardGoogleApiKey"].ToString());

                        var data = client.UploadString(address, "Get");

                        // The response body is parsed as geocoding JSON. When res itself is null,
                        // objLocation keeps its default coordinates.
                        LatLongResponse res = JsonConvert.DeserializeObject<LatLongResponse>(data);

                        if (res != null)
                        {
                            // An empty result list or a ZERO_RESULTS status both fall back to the
                            // configured default latitude and longitude, so the service always
                            // receives some location once geocoding returns a body.
                            if (res.results.Count == 0 || res.status == "ZERO_RESULTS")
                            {
                                objLocation.Latitude = Convert.ToDouble(ConfigurationManager.AppSettings["MRDCGeoLatitude"]);
                                objLocation.Longitude = Convert.ToDouble(ConfigurationManager.AppSettings["MRDCGeoLongitude"]);
                            }
                            else
                            {
                                objLocation.Latitude = Convert.ToDouble(res.results[0]?.geometry?.location.lat);
                                objLocation.Longitude = Convert.ToDouble(res.results[0]?.geometry?.location.lng);
                            }
                        }
                    }
                }

                objitem.GeoLocation = objLocation;
                // Credentials are cleared just for the trace log so PhoneKey and SecurityToken are
                // not written to it, then restored before the call. The images are attached only
                // after logging, which keeps the large base64 strings out of the log.
                objitem.Credentials = null;
                ErrorLogging.LogTrace("Add Item Request" + new JavaScriptSerializer().Serialize(objitem));
                objitem.Credentials = objCredential;
                // The images are sent to the service exactly as the caller supplied them,
                // including any data-URL prefix. The prefix is stripped only later, for the S3
                // upload.
                objitem.FrontImage = objAddItemRequest.FrontImage;
                objitem.RearImage = objAddItemRequest.RearImage;
                ErrorLogging.LogTrace("Geolocation parameters lat:" + objLocation.Latitude.ToString() + " Long:" + objLocation.Longitude.ToString());
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var content = objWebService.AddItem(objitem);
                ErrorLogging.LogTrace("Add Items Response Log :" + new JavaScriptSerializer().Serialize(content));
                // Takes the last six characters of BatchReference, so "BATCH0001234" gives
                // "001234". A reference shorter than six characters throws, and because the remote
                // AddItem has already run, no local row is written in that case.
                string BatchNumber = objAddItemRequest.BatchReference.Substring(objAddItemRequest.BatchReference.Length - 6, 6);
                string Bucket = ConfigurationManager.AppSettings["MRDCImagePathName"];
                if (!string.IsNullOrEmpty(objAddItemRequest.FrontImage))
                {
                    // Removes the png, jpg and jpeg data-URL prefixes so the remainder is plain
                    // base64. Any other prefix is left in place and makes FromBase64String throw.
                    objAddItemRequest.FrontImage = objAddItemRequest.FrontImage.Replace("data:image/png;base64,", String.Empty).Replace("data:image/jpg;base64,", String.Empty).Replace("data:image/jpeg;base64,", String.Empty);
                    string orientation = "Fr_";
                    // The file is always named with a .jpeg extension whatever the source format.
                    // For batch number 001234 the front image becomes "image_Fr_001234.jpeg".
                    string FileName = "image_" + orientation + BatchNumber + ".jpeg";
                    //This will return true after uploading to bucket -- S3Bucket(Utility)
                    var retval = S3Bucket.sendMyFileToS3(new MemoryStream(Convert.FromBase64String(objAddItemRequest.FrontImage)), Bucket, FileName);
                    if (retval)
                    {
                        // From here on FrontImage holds the uploaded file name rather than the
                        // image data, and that name is what the database row stores. A failed
                        // upload stores an empty string.
                        objAddItemRequest.FrontImage = FileName;
                    }
                    else
                    {
                        objAddItemRequest.FrontImage = string.Empty;
                    }
                }
                else
                {
                    objAddItemRequest.FrontImage = string.Empty;
                }
                if (!string.IsNullOrEmpty(objAddItemRequest.RearImage))
                {
                    objAddItemRequest.RearImage = objAddItemRequest.RearImage.Replace("data:image/png;base64,", String.Empty).Replace("data:image/jpg;base64,", String.Empty).Replace("data:image/jpeg;base64,", String.Empty);
                    string orientation = "Re_";
                    // Uses the same naming scheme as the front image with the Re_ marker, so both
                    // images of one batch share the batch number, for example
                    // "image_Re_001234.jpeg".
                    string FileName = "image_" + orientation + BatchNumber + ".jpeg";
                    //This will return true after uploading to bucket -- S3Bucket(Utility)
                    var retval = S3Bucket.sendMyFileToS3(new MemoryStream(Convert.FromBase64String(objAddItemRequest.RearImage)), Bucket, FileName);
                    if (retval)
                    {
                        objAddItemRequest.RearImage = FileName;
                    }
                    else
                    {
                        objAddItemRequest.RearImage = string.Empty;
                    }
                }
                else
                {
                    objAddItemRequest.RearImage = string.Empty;
                }
                if (!object.Equals(content, null))
                {
                    if (content.Item != null)
                    {
                        objAddItemResponse.Amount = content.Item.Amount;
                        objAddItemResponse.BatchReference = content.Item.BatchReference;
                        // Each event overwrites Date and Description, so only the last event's
                        // values remain. With events A then B, B's date and description are
                        // returned. With no events, Date keeps its default value.
                        foreach (var item in content.Item.Events)
                        {
                            objAddItemResponse.Date = item.Date;
                            objAddItemResponse.Description = item.Description;
                        }
                        objAddItemResponse.IQAStatus = content.Item.IQAStatus;
                        objAddItemResponse.ItemReference = content.Item.ItemReference;
                        objAddItemResponse.ProcessingStatus = content.Item.ProcessingStatus;
                        objAddItemResponse.ProcessingStatusDescription = content.Item.ProcessingStatusDescription;
                        objAddItemResponse.StatusDescription = content.Item.StatusDescription;
                        objAddItemResponse.TransactionReferenceNumber = content.Item.TransactionReferenceNumber;
                    }
                    else
                    {
                        objAddItemResponse.Date = DateTime.Now;
                        // A reply with no Item is treated as a validation failure. The first
                        // validation message becomes the status description, and the response date
                        // is set to now.
                        objAddItemResponse.StatusDescription = content.ValidationResults[0].Message;
                    }
                }
                else
                {
                    objAddItemResponse.StatusDescription = content.Item.StatusDescription;
                }
                // Only an exact "Created" status counts as success. Every other value, including a
                // null status, takes the failure branch, which still inserts a row.
                if (objAddItemResponse.StatusDescription == "Created")
                {
                    using (ACHProfitStarEntities _db = new ACHProfitStarEntities())
                    {
                        mRDCCheckDeposit item = new mRDCCheckDeposit();
                        item.RequestId = objAddItemRequest.RequestId;
                        item.UserID = objAddItemRequest.UserId;
                        item.PhoneKey = objAddItemRequest.CredentialsData.PhoneKey;
                        item.SecurityToken = objAddItemRequest.CredentialsData.SecurityToken;
                        // The requested amount is stored as text here, while MRDCCheckAmount below
                        // holds the amount the service echoed back.
                        item.Amount = objAddItemRequest.Amount.ToString();
                        item.BatchReference = objAddItemRequest.BatchReference;
                        item.CustomerReference = objAddItemRequest.CustomerReference;
                        item.FrontImage = objAddItemRequest.FrontImage;
                        item.LocationReference = objAddItemRequest.LocationReference;
                        item.RearImage = objAddItemRequest.RearImage;
                        // The success row takes its date and processing details from the mapped
                        // response, whereas the failure row uses the current time.
                        item.RequestDate = objAddItemResponse.Date;
                        item.IQAStatus = objAddItemResponse.IQAStatus;
                        item.ItemReference = objAddItemResponse.ItemReference;
                        item.Description = objAddItemResponse.Description;
                        item.ProcessingStatus = objAddItemResponse.ProcessingStatus;
                        item.ProcessingStatusDescription = objAddItemResponse.ProcessingStatusDescription;
                        item.Status = objAddItemResponse.Status;
                        item.StatusDescription = objAddItemResponse.StatusDescription;
                        item.TransactionReferenceNumber = objAddItemResponse.TransactionReferenceNumber;
                        item.MRDCCheckAmount = objAddItemResponse.Amount.ToString();
                        item.BatchSDescription = "";
                        item.BatchStatus = "";
                        item.AppBundleId = objAddItemRequest.AppBundleId;
                        item.AppVersion = objAddItemRequest.AppVersion;
                        item.DeviceModel = objAddItemRequest.DeviceModel;
                        item.DeviceSystemName = objAddItemRequest.DeviceSystemName;
                        item.DeviceSystemVersion = objAddItemRequest.DeviceSystemVersion;
                        item.Vendor = objAddItemRequest.Vendor;
                        _db.mRDCCheckDeposit.Add(item);
                        _db.SaveChanges();
                    }
                }
                else // failed deposit is also inserted into mRDCCheckDeposit (table)
                {
                    using (ACHProfitStarEntities _db = new ACHProfitStarEntities())
                    {
                        mRDCCheckDeposit item = new mRDCCheckDeposit();
                        item.RequestId = objAddItemRequest.RequestId;
                        item.UserID = objAddItemRequest.UserId;
                        item.PhoneKey = objAddItemRequest.CredentialsData.PhoneKey;
                        item.SecurityToken = objAddItemRequest.CredentialsData.SecurityToken;
                        item.Amount = objAddItemRequest.Amount.ToString();
                        item.BatchReference = objAddItemRequest.BatchReference;
                        item.CustomerReference = objAddItemRequest.CustomerReference;
                        item.FrontImage = objAddItemRequest.FrontImage;
                        item.LocationReference = objAddItemRequest.LocationReference;
                        item.RearImage = objAddItemRequest.RearImage;
                        // Because the service supplied no item details on failure, these columns
                        // get the literal text "null" rather than database nulls. Only the status
                        // description carries the service's reason.
                        item.RequestDate = DateTime.Now;
                        item.IQAStatus = "null";
                        item.ItemReference = "null";
                        item.Description = "null";
                        item.ProcessingStatus = "null";
                        item.ProcessingStatusDescription = "null";
                        item.Status = "null";
                        // On failure this holds the validation message or a status other than
                        // "Created", which is what distinguishes a failed deposit when the table
                        // is read.
                        item.StatusDescription = objAddItemResponse.StatusDescription;
                        item.TransactionReferenceNumber = "null";
                        item.MRDCCheckAmount = objAddItemRequest.Amount.ToString();
                        item.BatchSDescription = "";
                        item.BatchStatus = "";
                        item.AppBundleId = objAddItemRequest.AppBundleId;
                        item.AppVersion = objAddItemRequest.AppVersion;
                        item.DeviceModel = objAddItemRequest.DeviceModel;
                        item.DeviceSystemName = objAddItemRequest.DeviceSystemName;
                        item.DeviceSystemVersion = objAddItemRequest.DeviceSystemVersion;
                        item.Vendor = objAddItemRequest.Vendor;
                        _db.mRDCCheckDeposit.Add(item);
                        _db.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. The method still returns the partly filled
                // response, so callers must judge success from its StatusDescription and not from
                // an exception.
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogTrace("Exiting  Add Items API");
            // The same response object is returned on success, on failure and after an exception.
            // Its fields are only those set before the flow stopped.
            return objAddItemResponse;
        }
    }
}
