using CashService.Utility;
using System;
using System.Linq;
using System.Text;

namespace CashService.Business
{
    public static partial class ParseXmlNAction
    {
        /// <summary>
        /// this will handle the retrieve ref number that is returned from MagTek processing and set the updated value into 
        /// N.Response and C_RESPONSE.
        /// </summary>
        /// <param name="number"></param>
        /// <param name="systemTrace"></param>
        /// <param name="TerminalId"></param>
        /// <returns></returns>
        private static String SetRetrievalRefNumber(int number, String systemTrace, string TerminalId)
        {
            String strSourceForFunction = "SetRetrievalRefNumber";
            StringBuilder sbFunctionInput = new StringBuilder();
            sbFunctionInput.Append("number : ");
            sbFunctionInput.Append(number);
            sbFunctionInput.Append(Environment.NewLine);
            sbFunctionInput.Append("systemTrace : ");
            sbFunctionInput.Append(systemTrace);
            sbFunctionInput.Append(Environment.NewLine);
            sbFunctionInput.Append("TerminalId : ");
            sbFunctionInput.Append(TerminalId);
            sbFunctionInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strSourceForFunction, sbFunctionInput.ToString());

            /*
             * the retrieval ref number needs to be unqiue from the Evosnap side, meaning the first 6 digits has to be unqiue
             * the system trace is not a good option to make unique since for MaxsystemTrace it is being reset to 1,
             * and the 1st digit has to be a 0.
             * the number is padded to 4 digits, followed by the last 2 digits of the terminal id and the system trace.
             * these values are very predictable, but the system trace has to be retained for customer service.
            */
            String strNewRetrivalNumber = string.Empty;
            try
            {
                // Throws when TerminalId is shorter than 2 characters, or null; the catch logs and
                // rethrows.
                String strLastTwoDigits = TerminalId.Substring(TerminalId.Length - 2);
                // When the trace equals the maximum it is about to be reset to 1, so bumping the
                // counter keeps the prefix from repeating once the trace restarts.
                if (systemTrace.Equals(CashTransactionStaticValue.MaxsystemTrace))
                {
                    number = number + 1;
                }

                // Numbers above 9999 are not cut, so the prefix grows past 4 digits. Example: 7
                // becomes "0007"; with terminal "TERM42" and trace "000123" the result is
                // "000742000123".
                String strFourDigits = number.ToString().PadLeft(4, CashTransactionStaticValue.Zero);

                strNewRetrivalNumber = strFourDigits + strLastTwoDigits + systemTrace;

                GenericHandler.CreateFunctionEndTrace(strSourceForFunction);
            }
            catch (Exception hex)
            {
                // The accumulated trace is flushed to the log and cleared before the error is
                // recorded, so the next call starts with an empty trace.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(hex);
                ErrorLogging.LogError(hex.InnerException);
                // Rethrows the original exception so callers see the real type and stack.
                throw;
            }

            return strNewRetrivalNumber;
        }

        /// <summary>
        /// for the amount provided and the percentage provided for tax, calculate taxes and 
        /// return it as decimal.
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="percentage"></param>
        /// <returns></returns>
        private static decimal CalculateTaxes(decimal amount, decimal percentage)
        {
            String strSourceForFunction = "CalculateTaxes";
            StringBuilder sbFunctionInput = new StringBuilder();
            sbFunctionInput.Append("amount : ");
            sbFunctionInput.Append(amount);
            sbFunctionInput.Append(Environment.NewLine);
            sbFunctionInput.Append("percentage : ");
            sbFunctionInput.Append(percentage);
            sbFunctionInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strSourceForFunction, sbFunctionInput.ToString());
            decimal taxes = 0.00M;
            try
            {
                // percentage is a whole-number percent, not a fraction. Example: 8.25 on 19.99
                // gives 1.649175, rounded below to 1.65.
                taxes = (percentage * amount) / 100;

                // round off to 2 digits, away from zero.
                taxes = Math.Round(taxes, 2, MidpointRounding.AwayFromZero);

                GenericHandler.CreateFunctionEndTrace(strSourceForFunction);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // Wraps the error in ApplicationException carrying only the message; the original
                // type and stack are dropped.
                throw new ApplicationException(ex.Message);
            }

            return taxes;
        }
    }
}
