/*
 * Assigns a control number to a gift card request. UpdateTransactionNAssignLotto acts only when
 * the request's AllowLotoGeneration flag and the IsLottoGenerated app setting are both true. It
 * then takes an unused IVULoto row, or adds a new one whose number comes from GetLotoNumber. It
 * marks that row accessed, stores the request's draw info on it, saves it, and copies its number
 * onto the request. GetLotoNumber builds each half from a random integer drawn by
 * GetSecureRandomNumber and written in base 34 by ConvertToBase.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using GiftCardTransaction.Entities;
using ParadigmGateway.Utility;

namespace GiftCardTransaction.Business
{
    /// <summary>
    /// Hands an IVU Loto control number from the gift card database's IVULoto pool to a gift card
    /// sale, marks it used, and makes a new number when the pool is empty.
    /// </summary>
    public class GenerateLotoUpdateTransaction
    {
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        private static readonly RandomNumberGenerator secureGenerator = RandomNumberGenerator.Create();

        /// <summary>
        /// Sets IVULottoNumber on the request when the caller allows a number and the
        /// IsLottoGenerated setting is true; otherwise returns the request unchanged.
        /// </summary>
        public TransactionRequest UpdateTransactionNAssignLotto(TransactionRequest objTransactionRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionLog = new StringBuilder();
            functionLog.Append("objTransactionRequest : ");
            functionLog.Append(objTransactionRequest);
            functionLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());
            try
            {
                // A missing setting converts to false, so nothing is assigned. A value that is not
                // a boolean throws, and the catch below logs and rethrows it.
                if (objTransactionRequest.AllowLotoGeneration && Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]))
                {
                    using (GiftCardDataContextEntities dbContext = new GiftCardDataContextEntities())
                    {
                        IVULoto ivuLotoNumber = dbContext.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();
                        if (ivuLotoNumber == null)
                        {
                            ivuLotoNumber = new IVULoto();
                            ivuLotoNumber.IVUNumber = GetLotoNumber();
                            dbContext.IVULoto.Add(ivuLotoNumber);
                        }
                        // The row is flagged before SaveChanges, so an existing row and a new row
                        // are each saved as used in the same call.
                        ivuLotoNumber.IsAccessed = true;
                        ivuLotoNumber.IVUDrawInfo = objTransactionRequest.IVUDrawInfo;
                        dbContext.SaveChanges();
                        objTransactionRequest.IVULottoNumber = ivuLotoNumber.IVUNumber;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception exception)
            {
                // The accumulated trace is written out and cleared before the exception is logged
                // and rethrown, so the next call starts with an empty trace.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                throw;
            }
            return objTransactionRequest;
        }

        /// <summary>
        /// A control number of the form XXXXX-XXXXX: two random base 34 halves, each left-padded
        /// with zeros to five characters.
        /// </summary>
        public static string GetLotoNumber()
        {
            StringBuilder lottoNumber = new StringBuilder();
            for (int i = 0; i < 2; i++)
            {
                // 34^5 is 45435424, and the upper bound is exclusive, so the value is at most
                // 45435422 and always fits in five base 34 digits. Padding gives a fixed width, so
                // 0 becomes "00000".
                lottoNumber.Append(ConvertToBase(GetSecureRandomNumber(0, 45435423), 34).PadLeft(5, '0'));
            }
            // The hyphen goes after the first half, which makes an 11-character result.
            return lottoNumber.ToString().Insert(5, strLottoSeperator);
        }

        private static int GetSecureRandomNumber(int minValue, int maxValue)
        {
            uint range = (uint)(maxValue - minValue);
            // Rejection sampling keeps the modulo uniform. For range 45435423, limit is 94 ×
            // 45435423 = 4270929762, and higher draws are retried.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                secureGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(minValue + value % range);
        }

        private static string ConvertToBase(int num, int nbase)
        {
            string result = string.Empty;
            do
            {
                // Digits are prepended from least significant upward, so 35 gives "1" and then
                // "11". The do-while makes 0 yield "0" rather than an empty string.
                result = strBase34CharacterSet[num % nbase] + result;
                num /= nbase;
            } while (num > 0);
            return result;
        }
    }
}
