namespace ParadigmGateway.Business
{
    public static partial class TalriVikReport
    {
        /// <summary>
        /// Failure reply of the ticket reports: the same tagged reply as the other reports give.
        /// </summary>
        private static string FormatErrorMesaageData(string messageText)
        {
            return new Reports().FormatErrorMesaageData(messageText);
        }
    }
}
