/*
 * Holds fixed names: a static class with three log-level strings and an enum whose members name
 * log labels, response and status codes, and message channels. Nothing here runs logic; it only
 * declares values.
 */
namespace TwilioMessageServices.Utility
{
   /// <summary>
   /// Each constant's text matches its own name, so SendTwilioStaticValue.ERROR yields the string
   /// ERROR.
   /// </summary>
   public static class SendTwilioStaticValue
   {
      #region Constants 
      public const string ERROR = "ERROR";
      public const string INFO = "INFO";
      public const string DEBUG = "DEBUG";

      #endregion
   }
   #region Message Log Enumerator
   /// <summary>
   /// Enumerator used to identify responses and log prefixes
   /// </summary>
   public enum MessageLog
   {
      /// <summary>
      /// No values are assigned, so members number from zero in order: DataWireIdNotFound is 0,
      /// UserAgent 1, ServiceCost 2. Inserting or reordering a member shifts the number of every
      /// later one.
      /// </summary>
      DataWireIdNotFound,
      UserAgent,
      ServiceCost,
      TransactionTime,
      PayloadMessage,
      Retry,
      TransactionCancel,
      Status,
      ReturnCode,
      Did,
      ServiceProvider,
      MaxTransactionsInPackage,
      Ok,
      ApplicationId,
      ServiceId,
      ClientRefId,
      AccessDenied,
      MerchantRegistered,
      RegistrationCancel,
      RegistrationSuccess,
      RegistrationFailed,
      AuthenticationError,
      StatusSuccess,
      StatusOk,
      UnreachableUrlResponse,
      InvalidBuypassId,
      StatusCodeAuthenticationError,
      StatusCodeUnknownServiceid,
      StatusCodeWrongSessionContext,
      StatusCodeAccessDenied,
      StatusCodeFailed,
      StatusCodeRetry,
      StatusCodeTimeOut,
      StatusCodeXmlError,
      StatusCodeOtherError,
      /// <summary>
      /// These are names only; numbering comes from position, so StatusCode200 has the value 36,
      /// not 200.
      /// </summary>
      StatusCode008,
      StatusCode200,
      StatusCode201,
      StatusCode202,
      StatusCode203,
      StatusCode204,
      StatusCode205,
      StatusCode206,
      StatusCode405,
      StatusCode505,
      NoResponse,
      RequestInValid,
      RespClientId,
      URL,
      PayloadText,
      ServiceIdText,
      LabelInfo,
      LabelDebug,
      LabelError,
      TimeStamp,
      ReceiptMessage,
      ReplaceResponse,
      Pointer,
      Due,
      /// <summary>
      /// ToString returns the member name exactly as declared, so sms gives lowercase sms while
      /// Whatsapp keeps its capital.
      /// </summary>
      sms,
      email,
      Whatsapp,
      WT,
      both,
      ET,
      WE
   };
   #endregion
}
