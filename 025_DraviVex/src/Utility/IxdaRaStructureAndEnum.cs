namespace DraviVex.Utility
{
    /// <summary>
    /// Enums of the Ixdara invoice code. MessageLog members keep the numbers of the mobile-app
    /// MessageLog enum, so stored values compare the same.
    /// </summary>
    public class IxdaRaStructureAndEnum
    {
        public enum MessageLog
        {
            Due = 58,
            Success = 60,
            Overdue = 64,
            Paid = 65,
            Failed = 66,
            both = 67,
            sms = 68,
            email = 69,
            Check = 72,
            Void = 82,
            Whatsapp = 83,
            WT = 84,
            WE = 85,
            ET = 86
        }

        /// <summary>
        /// Message type codes sent to the gateway for a card void/refund request (S09).
        /// </summary>
        public enum IxdaraTransactionType
        {
            Refund = 2,
            AVR = 3
        }
    }
}
