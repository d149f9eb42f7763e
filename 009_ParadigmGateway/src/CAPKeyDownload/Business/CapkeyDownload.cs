/*
 * Holds the data classes for CAP key download responses and Datawire records, plus
 * RestaurantInformation, which reads user, merchant-category and Datawire rows from SQL Server.
 * RestaurantInformation's methods are GetUserDetailsByID, GetMCCInfo, GetDatawireId and
 * GetDatawireInfo. Each one reads the "ParadigmRestConnection" connection string, opens its own
 * SqlConnection, runs one stored procedure with its arguments as parameters, and maps the returned
 * columns onto UserDetailsRest or DatawireInfoModel objects, or onto a plain string. The methods
 * keep no state between calls, so they can be called in any order. Exceptions pass to the caller
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using log4net;
using CAPKeyDownload.Entities;
using System.Linq;
using ParadigmGateway.Utility;
using ParadigmGateway.TransactionBuilder;

namespace CAPKeyDownload.Business
{
    /// <summary>
    /// The sequence number and request id are nullable here, but not in CapkeyResponse, whose
    /// CapkeySeqNumber is an int and whose CapkeyDownloadID is a plain long.
    /// </summary>
    public class CapkeyDownloadResponse
    {
        public long? CapkeySeqNumber { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string DeviceSerialNo { get; set; }
        public long? CapkeyRequestID { get; set; }
        public string CapkeyData { get; set; }
        public string BlockStatusCode { get; set; }
    }
    /// <summary>
    /// Combines file metadata with the exchanged XML and the merchant, terminal and device fields.
    /// The metadata is a download date, a decimal version, and creation date, type, size and CRC
    /// kept as strings. The exchanged XML is RequestXML and ResponseXML.
    /// </summary>
    public class CapkeyResponse
    {
        public DateTime DownloadDate { get; set; }
        public decimal FileVersion { get; set; }
        public string XmlFile { get; set; }
        public string RawData { get; set; }
        public string RequestXML { get; set; }
        public string ResponseXML { get; set; }
        public bool IsNew { get; set; }
        public string FileCreationDate { get; set; }
        public string FileType { get; set; }
        public string FunCode { get; set; }
        public string FileSize { get; set; }
        public string FileCRC16 { get; set; }
        public bool IsContactLess { get; set; }
        public long? CapkeyRequestID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string DeviceSerialNo { get; set; }
        public long CapkeyDownloadID { get; set; }
        public string CapkeyData { get; set; }
        public int CapkeySeqNumber { get; set; }
        public string BlockStatusCode { get; set; }
    }

    /// <summary>
    /// GetDatawireInfo fills these properties from columns with the same names, including
    /// DatwireXml. Renaming a property therefore means changing the column key read there as well.
    /// </summary>
    public class DatawireInfoModel
    {
        public string DatawireID { get; set; }
        public string DatwireXml { get; set; }
        public bool IsRegistered { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Has no fields and reads the connection string on every call. If the "ParadigmRestConnection"
    /// entry is absent, the ConnectionStrings indexer returns null and reading ConnectionString
    /// throws before any query runs.
    /// </summary>
    public class RestaurantInformation
    {
        /// <summary>
        /// Returns one UserDetailsRest per row that GetUserDetailsByID returns, or an empty list
        /// when there are no rows. Only the id, name, credit and debit merchant and terminal ids,
        /// category code and system trace are set. A null UserId or SystemTrace makes
        /// Convert.ToInt32 throw, while a null string column becomes an empty string.
        /// </summary>
        public List<UserDetailsRest> GetUserDetailsByID(int UserId)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["ParadigmRestConnection"].ConnectionString;
            DataSet dtUserDetails = new DataSet();
            List<UserDetailsRest> lstResult = new List<UserDetailsRest>();
            DataTable _dataTable = new DataTable();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(connectionString);
                using (SqlCommand SqlCmd = new SqlCommand("GetUserDetailsByID"))
                {
                    if (sqlConnection != null && sqlConnection.State == ConnectionState.Closed)
                    {
                        sqlConnection.Open();
                    }
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.AddWithValue("@UserId", UserId);
                    SqlCmd.Connection = sqlConnection;
                    // DataTable.Load reads every row before the connection closes, so the mapping
                    // below works on rows already in memory.
                    _dataTable.Load(SqlCmd.ExecuteReader());
                    sqlConnection.Close();
                }
                // The query is deferred and only runs when ToList enumerates the rows.
                var result = from DataRow dr in _dataTable.Rows
                             select new UserDetailsRest()
                             {
                                 UserId = Convert.ToInt32(dr["UserId"]),
                                 UserName = Convert.ToString(dr["UserName"]),
                                 CreditMerchantID = Convert.ToString(dr["CreditMerchantID"]),
                                 CreditTerminalID = Convert.ToString(dr["CreditTerminalID"]),
                                 DebitMerchantID = Convert.ToString(dr["DebitMerchantID"]),
                                 DebitTerminalID = Convert.ToString(dr["DebitTerminalID"]),
                                 MerchantCategoryCode = Convert.ToString(dr["MerchantCategoryCode"]),
                                 SystemTrace = Convert.ToInt32(dr["SystemTrace"])
                             };
                lstResult = result.ToList<UserDetailsRest>();
                return lstResult;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sets only UserId, MerchantTypeId and MerchantCategoryCode. SingleOrDefault returns null
        /// when the procedure yields no row and throws InvalidOperationException when it yields
        /// more than one.
        /// </summary>
        public UserDetailsRest GetMCCInfo(int UserId)
        {
            UserDetailsRest obj = new UserDetailsRest();
            string connectionString = ConfigurationManager.ConnectionStrings["ParadigmRestConnection"].ConnectionString;
            DataSet dtUserDetails = new DataSet();
            SqlConnection sqlConnection = null;
            DataTable _dataTable = new DataTable();
            try
            {
                sqlConnection = new SqlConnection(connectionString);
                using (SqlCommand SqlCmd = new SqlCommand("GetMCCInfo"))
                {
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.AddWithValue("@UserId", UserId);
                    SqlCmd.Connection = sqlConnection;
                    sqlConnection.Open();
                    _dataTable.Load(SqlCmd.ExecuteReader());
                    sqlConnection.Close();
                }
                var result = from DataRow dr in _dataTable.Rows
                             select new UserDetailsRest()
                             {
                                 UserId = Convert.ToInt32(dr["UserId"]),
                                 MerchantTypeId = Convert.ToInt32(dr["MerchantTypeId"]),
                                 MerchantCategoryCode = Convert.ToString(dr["MerchantCategoryCode"])
                             };
                return result.SingleOrDefault<UserDetailsRest>();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes the connection if it is still open, for example when ExecuteReader or
                // Load throws after Open.
                if (!object.Equals(sqlConnection, null))
                {
                    if (sqlConnection.State.Equals(System.Data.ConnectionState.Open))
                    {
                        sqlConnection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the first row's DatawireId. With no row, Read returns false and the column
        /// access throws, and a database null fails the string cast, so the caller gets an
        /// exception instead of an empty id.
        /// </summary>
        public string GetDatawireId(int UserId, string FirstDataId)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["ParadigmRestConnection"].ConnectionString;

            SqlConnection sqlConnection = null;
            try
            {
                sqlConnection = new SqlConnection(connectionString);
                string DatawireId = string.Empty;
                using (SqlCommand SqlCmd = new SqlCommand("GetDatawireId", sqlConnection))
                {
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.AddWithValue("@UserId", UserId);
                    SqlCmd.Parameters.AddWithValue("@FirstDataId", FirstDataId);
                    SqlCmd.Connection = sqlConnection;
                    sqlConnection.Open();
                    SqlDataReader sqlDataReader = SqlCmd.ExecuteReader();
                    sqlDataReader.Read();
                    DatawireId = (string)sqlDataReader["DatawireId"];
                    sqlConnection.Close();
                }
                return DatawireId;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null when GetDatawireInfo yields no row, and the first row when it yields
        /// several. A null IsRegistered or IsActive makes Convert.ToBoolean throw.
        /// </summary>
        public DatawireInfoModel GetDatawireInfo(string datawireId)
        {
            DatawireInfoModel model = new DatawireInfoModel();
            string connectionString = ConfigurationManager.ConnectionStrings["ParadigmRestConnection"].ConnectionString;
            DataSet dtUserDetails = new DataSet();
            DataTable _dataTable = new DataTable();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(connectionString);
                using (SqlCommand SqlCmd = new SqlCommand("GetDatawireInfo"))
                {
                    if (sqlConnection != null && sqlConnection.State == ConnectionState.Closed)
                    {
                        sqlConnection.Open();
                    }
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.AddWithValue("@DatawireID", datawireId);
                    SqlCmd.Connection = sqlConnection;
                    _dataTable.Load(SqlCmd.ExecuteReader());
                    sqlConnection.Close();
                }
                var result = from DataRow dr in _dataTable.Rows
                             select new DatawireInfoModel()
                             {
                                 DatawireID = Convert.ToString(dr["DatawireID"]),
                                 DatwireXml = Convert.ToString(dr["DatwireXml"]),
                                 IsRegistered = Convert.ToBoolean(dr["IsRegistered"]),
                                 IsActive = Convert.ToBoolean(dr["IsActive"])
                             };
                return result.FirstOrDefault<DatawireInfoModel>();
            }
            catch
            {
                throw;
            }
        }
    }

    /// <summary>
    /// The methods above fill only a few of these properties; every other property keeps its type's
    /// default, such as null, 0, false or DateTime.MinValue.
    /// </summary>
    public class UserDetailsRest
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public DateTime PasswordResetOn { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public int Id { get; set; }
        public int MerchantTypeId { get; set; }
    }
}
