/*
 * Calculates tax amounts from a percentage, defines small models that pair a tax amount with the
 * percentage used, and wraps common Amazon S3 operations against the US West 2 region. Each S3
 * helper creates its own client, so no state is shared and no call order is required. Every helper
 * except Exists reads the bucket from the BucketName app setting. Upload, delete, existence and
 * download helpers return false on any exception instead of throwing, and the pre-signed URL
 * helper returns an empty string. Uploads can target a subdirectory, which is joined to the bucket
 * name with a slash.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.ServiceModel;

using System.Configuration;
using System.Net.Http;
using System.Net;

using Newtonsoft.Json.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Amazon;
using Amazon.S3;
using Amazon.S3.Transfer;
using Amazon.S3.Model;
using Amazon.S3.IO;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Schema;
using Microsoft.Web.Administration;
using static ElvaDor.Utility.ReturnTax;
using Microsoft.CSharp.RuntimeBinder;
using System.Net.Http.Headers;
using System.Data.SqlClient;
using System.Runtime.Remoting.Contexts;


namespace ElvaDor.Utility
{
    public partial class ReturnTax
    {

        /// <summary>
        /// Read once, when the class is first used. A missing setting converts to false, so tax on
        /// food is off unless the setting is present.
        /// </summary>
        static readonly bool IsTaxApplyOnFood = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTaxApplyOnFood"]);
        /// <summary>
        /// Returns the given percentage of amount, rounded to two decimals. For example, an amount
        /// of 19.99 at 8.25 gives 164.9175 / 100 = 1.649175, which rounds to 1.65.
        /// </summary>
        private static double CalculateTaxes(double amount, double percentage)
        {
             string corelationID = System.Reflection.MethodBase.GetCurrentMethod().Name;

            

            StringBuilder sb = new StringBuilder();
            sb.Append("amount : ");
            sb.Append(amount);
            sb.Append(Environment.NewLine);
            sb.Append("percentage : ");
            sb.Append(percentage);
            sb.Append(Environment.NewLine);

            // The result stays 0.0 only if the calculation below throws, because the exception is
            // swallowed.
            var returnvalue = 0.0;
            try
            {
                returnvalue = (percentage * amount) / 100;
                // AwayFromZero rounds an exact half-cent up in magnitude, where the default
                // banker's rounding would round it to the even cent.
                returnvalue = Math.Round(returnvalue, 2, MidpointRounding.AwayFromZero);

            }
            catch (Exception ex)
            {
               
            }
            return returnvalue;
        }
    }

    /// <summary>
    /// The amount is a double and the percent is a decimal. Passing the percent to CalculateTaxes
    /// needs an explicit cast to double.
    /// </summary>
    public class StateTaxModel
    {

        public double salesTaxAmount { get; set; }
        public decimal stateTaxPercent { get; set; }
    }
    public class MunicipalTaxModel
    {

        public double MunicipalTaxAmount { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
    }
    public class ServiceTaxModel
    {
        public double ServiceTaxAmount { get; set; }
        public decimal ServiceTaxPercent { get; set; }
    }
    /// <summary>
    /// Unlike the other models, both the amount and the percentage are doubles here.
    /// </summary>
    public class ReduceTaxModel
    {
        public double reducedTaxAmount { get; set; }
        public double reducedTaxPercentage { get; set; }
    }


    public class S3Bucket
    {
        /// <summary>
        /// Uploads the stream's contents under the key fileNameInS3. It returns true once Upload
        /// completes and false on any exception. The stream is neither rewound nor disposed here,
        /// so the caller owns its position and lifetime.
        /// </summary>
        public static Boolean sendMyFileToS3(Stream localFilePath, string subDirectoryInBucket, string fileNameInS3)
        {
            try
            {

                IAmazonS3 client;
                client = new AmazonS3Client(Amazon.RegionEndpoint.USWest2);
                TransferUtility utility = new TransferUtility(client);
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();

                string bucketname = ConfigurationManager.AppSettings["BucketName"];

                // Both null and empty mean no subdirectory, so the object goes straight into the
                // configured bucket.
                if (subDirectoryInBucket == "" || subDirectoryInBucket == null)
                {
                    request.BucketName = bucketname; //no subdirectory just bucket name  

                }
                else
                {   // subdirectory and bucket name  
                    request.BucketName = bucketname + @"/" + subDirectoryInBucket;
                }
                request.Key = fileNameInS3; //file name up in S3
                request.InputStream = localFilePath;
                utility.Upload(request); //commensing the transfer
                return true;
            }
            catch
            {
                return false;
            }


        }
        /// <summary>
        /// Despite the parameter name, localFilePath must hold Base64 file content, not a path.
        /// Invalid Base64 throws a FormatException, which is caught, so the method returns false.
        /// </summary>
        public static Boolean sendMyFileToS3(string localFilePath, string subDirectoryInBucket, string fileNameInS3)
        {
            try
            {
                MemoryStream mystream = new MemoryStream(Convert.FromBase64String(localFilePath));
                IAmazonS3 client;
                client = new AmazonS3Client(Amazon.RegionEndpoint.USWest2);
                TransferUtility utility = new TransferUtility(client);
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();

                string bucketname = ConfigurationManager.AppSettings["BucketName"];

                if (subDirectoryInBucket == "" || subDirectoryInBucket == null)
                {
                    request.BucketName = bucketname; //no subdirectory just bucket name  

                }
                else
                {   // subdirectory and bucket name  
                    request.BucketName = bucketname + @"/" + subDirectoryInBucket;
                }
                request.Key = fileNameInS3; //file name up in S3
                request.InputStream = mystream;
                utility.Upload(request); //commensing the transfer
                return true;
            }
            catch
            {
                return false;
            }


        }
        /// <summary>
        /// Deletes the object with this key from the configured bucket. True means only that the
        /// request raised no exception. S3 also reports success for a key that does not exist.
        /// </summary>
        public static Boolean deleteObjectFromS3Bucket(string key)
        {
            try
            {

                string bucketName = ConfigurationManager.AppSettings["BucketName"];

                AmazonS3Client s3Client = new AmazonS3Client(Amazon.RegionEndpoint.USWest2);

                //We are spacifying the bucket name and key, and delete the object with that key
                s3Client.DeleteObject(new Amazon.S3.Model.DeleteObjectRequest
                {
                    BucketName = bucketName,
                    Key = key
                });

                return true;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Takes the bucket as a parameter instead of reading it from configuration. Errors also
        /// return false, so a false result does not separate a missing object from a failed
        /// request.
        /// </summary>
        public static Boolean Exists(string fileKey, string bucketName)
        {
            try
            {
                var s3Client = new AmazonS3Client(Amazon.RegionEndpoint.USWest2);
                IAmazonS3 cliennt = s3Client;
                var fileObject = new S3FileInfo(cliennt, bucketName, fileKey);
                if (fileObject.Exists)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }

        }
        /// <summary>
        /// Saves the object to downloadPath and returns true only when S3 answers 200 OK. A missing
        /// key usually raises an exception from GetObject, which the catch turns into false.
        /// </summary>
        public static Boolean DownloadObject(string fileKey, string downloadPath)
        {
            try
            {
                string bucketName = ConfigurationManager.AppSettings["BucketName"];
                AmazonS3Client s3Client = new AmazonS3Client(Amazon.RegionEndpoint.USWest2);

                GetObjectRequest request = new GetObjectRequest();
                request.BucketName = bucketName;
                request.Key = fileKey;
                GetObjectResponse response = s3Client.GetObject(request);

                if (response.HttpStatusCode == System.Net.HttpStatusCode.OK)
                {
                    response.WriteResponseStreamToFile(downloadPath);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Duration is in hours and may be fractional, so 0.5 gives a URL that expires 30 minutes
        /// after UtcNow. On any error the message goes to the console and the empty string is
        /// returned, so callers must check for "".
        /// </summary>
        public static string GeneratePreSignedURL(double duration, string objectKey)
        {
            string urlString = "";
            string bucketName = ConfigurationManager.AppSettings["BucketName"];
            try
            {

                AmazonS3Client s3Client = new AmazonS3Client(Amazon.RegionEndpoint.USWest2);
                GetPreSignedUrlRequest request1 = new GetPreSignedUrlRequest()
                {
                    BucketName = bucketName,
                    Key = objectKey,
                    Expires = DateTime.UtcNow.AddHours(duration)// added time in utc
                };
                urlString = s3Client.GetPreSignedURL(request1);
            }
            catch (AmazonS3Exception e)
            {
                Console.WriteLine("Error encountered on server. Message:'{0}' when writing an object", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("Unknown encountered on server. Message:'{0}' when writing an object", e.Message);
            }

            return urlString;
        }


    }
}
