/*
 * Handles invoice attachment uploads from a multipart request stream: it parses the parts, takes
 * the ReferenceID part, uploads the file body to a storage folder named after that reference, then
 * records an attachment row and returns a response model whose message, status and code come from
 * the first step that fails. It also decodes a base64 string into a PDF under the site's
 * InvoiceAttachments folder. Both paths pass names through IsSinglePathSegment so that a value
 * with slashes or a dot segment never becomes part of a storage path.
 */
using System;
using MobileApp.Model;
using MobileApp.Utility;
using System.Data.Entity;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        public UpdateAttachementResponseModel UpdateInvoiceAttachment(System.IO.Stream stream)
        {
            UpdateAttachementResponseModel response = new UpdateAttachementResponseModel();
            UpdateAttachementResponseData updateAttachmentData = new UpdateAttachementResponseData();
            string resourceValue = string.Empty;
            string referenceValue ="";

            try
            {
                ErrorLogging.LogInfo("Entered into Updateinvoiceattachment");

                bool isUploaded;
                MultipartParser parser = new MultipartParser(stream);

                if (parser != null && parser.Success)
                {

                    // If several ReferenceID parts arrive, the last one wins; only carriage
                    // returns are stripped, so "INV42\r" becomes "INV42" but a trailing "\n" would
                    // remain.
                    foreach (MyContent data in parser.MyContents)
                    {
                        if (data.PropertyName == "ReferenceID")
                        {
                            referenceValue = data.StringData.Replace("\r", "");
                       }
                        
                    }
                    ErrorLogging.LogInfo("Reference ID : " + referenceValue);

                    // An empty reference and one containing a slash or dot segment both end in the
                    // same ReferenceIDNull response.
                    if (!String.IsNullOrEmpty(referenceValue) && IsSinglePathSegment(referenceValue))
                    {
                        // When the parser kept the raw body but found no file part, that body is
                        // treated as the file bytes.
                        if (parser.requestData != null && parser.FileContents == null)
                        {
                            parser.FileContents = parser.requestData;
                        }

                        string bucketPath = System.Configuration.ConfigurationManager.AppSettings["BucketPath"];
                        string destFolder = "InvoiceAttachment/" + referenceValue;
                        // If FileContents is still null here, the MemoryStream constructor throws
                        // and the catch block answers with DataNotUpdated.
                        System.IO.Stream stream1 = new System.IO.MemoryStream(parser.FileContents);
                        ErrorLogging.LogInfo("FileContent = "+ parser.FileContents.Length);
                        ErrorLogging.LogInfo("Calling sendMyFileToS3");

                        ErrorLogging.LogInfo("FileName = "+parser.Filename);
                        // The && short-circuits, so a file name with a path separator is never
                        // uploaded and falls through to the FileNotUploaded response; an empty
                        // name still passes this check.
                        isUploaded = IsSinglePathSegment(parser.Filename)
                            && ElvaDor.Utility.S3Bucket.sendMyFileToS3(stream1, destFolder, parser.Filename);
                        ErrorLogging.LogInfo("is file uploaded " + isUploaded);

                        string size = "";
                        FileManager fileManager = new FileManager();
                        // The size text is computed before the upload result is known, but it is
                        // only stored when the upload succeeded.
                        size = fileManager.GetSizeInMemory(parser.FileContents.Length);

                        if(isUploaded == true)
                        {
                            ErrorLogging.LogInfo("Saving into database, filepath is : " + bucketPath + destFolder+"/"+ parser.Filename);

                            // The database row is written only after a successful upload, so a
                            // failed save leaves an uploaded file without a record.
                            using (MobileApp_Entities context = new MobileApp_Entities())
                            {

                                var obj = new InvoiceAttachments
                                {
                                    FileName = parser.Filename,
                                    ReferenceId = referenceValue,
                                    FileSize = size,
                                    CreatedDate = DateTime.UtcNow
                                };
                                context.InvoiceAttachments.Add(obj);
                                context.SaveChanges();

                                ErrorLogging.LogInfo("Record Saved" );

                                updateAttachmentData.FileName = parser.Filename;
                                // The path is plain concatenation, e.g. bucketPath +
                                // "InvoiceAttachment/R1" + "/" + "a.pdf", so bucketPath supplies
                                // any separator before the folder.
                                updateAttachmentData.FilePath = bucketPath + destFolder + "/" + parser.Filename;
                                updateAttachmentData.ReferenceId = referenceValue;
                                // Id is read after SaveChanges so the response carries the key as
                                // it stands after the save.
                                updateAttachmentData.Id = Convert.ToInt32(obj.Id);

                                response.ResponseData = updateAttachmentData;
                                response.Message = GenericHandler.GetResourceValue("AttachmentUpdated", resourceValue);
                                response.Status = MessageLog.Success.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("FileNotUploaded", resourceValue);
                            response.Status = MessageLog.Failed.ToString();
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }                        
                }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("ReferenceIDNull", resourceValue);
                        response.Status = MessageLog.Failed.ToString();
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
                else
                {
                    response.Message = GenericHandler.GetResourceValue("MultiParseEror", resourceValue);
                    response.Status = MessageLog.Failed.ToString();
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogInfo(ex.ToString());
                response.Message = GenericHandler.GetResourceValue("DataNotUpdated", resourceValue);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            // Every outcome reaches this line, so each response is logged as JSON before
            // returning.
            ErrorLogging.LogInfo(Newtonsoft.Json.JsonConvert.SerializeObject(response));

            return response;
        }
        /// <summary>
        /// Returns only the bare file name, e.g. fileName "A" and invoiceNumber "7" give
        /// "Invoice_A7.pdf", or an empty string on any failure, because filePath is set only after
        /// the name passes the check.
        /// </summary>
        public string DecodeBase64ToFile(string base64BinaryStr, string fileName, string invoiceNumber)
        {
            string filePath = string.Empty;
            try
            {
                // Invalid base64 throws here, before any name is built, so nothing is written.
                byte[] b64bytes = Convert.FromBase64String(base64BinaryStr);
                string name = "Invoice_" + fileName + invoiceNumber +".pdf";
                if (!IsSinglePathSegment(name))
                {
                    throw new ArgumentException("Invalid invoice file name.");
                }
                filePath = name;
                var path = System.Web.Hosting.HostingEnvironment.MapPath("\\InvoiceAttachments\\" + filePath) ;              
                // WriteAllBytes replaces an existing file of the same name.
                System.IO.File.WriteAllBytes(path, b64bytes);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }            
            return filePath;
        }

        /// <summary>
        /// Treats null or empty as valid, so callers must test for emptiness themselves; "a/b",
        /// "a\\b" and ".." fail, while "a..b" passes.
        /// </summary>
        private static bool IsSinglePathSegment(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            return value.IndexOfAny(new[] { '/', '\\' }) < 0 && value != "." && value != "..";
        }
    }
}
