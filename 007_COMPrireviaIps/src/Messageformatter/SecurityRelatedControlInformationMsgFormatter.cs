/*
 * Validates and encodes the security related control information field of an authorization
 * request: a primary id, a secondary id and a key serial number.
 * ValidateSecurityRelatedControlInformation adds a response error for each missing or invalid
 * part. GetSecurityRelatedControlInformation joins the parts through SetSRCIValues and puts a
 * two-level length in front. Once a key serial number is encoded, the instance flag isKSN changes
 * how SetSRCIValues computes lengths.
 */
using System;
using System.Text;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Gcag;

namespace Com.Prirevia.Ips.Messageformatter
{
  #region SecurityRelatedControlInformationMsgFormatter
  /// <summary>
  /// This class used to format SecurityRelatedControlInformation
  /// </summary>
  internal class SecurityRelatedControlInformationMsgFormatter : Constants
  {
    /// <summary>
    /// Static, so bits set by GetBitmapValue are shared by every instance and thread and are not
    /// reset here.
    /// </summary>
    static int BitmapId;
    AuthorizationMessageFormatter objMessageFormatter = new AuthorizationMessageFormatter();
    /// <summary>
    /// Set by GetSecurityRelatedControlInformation when a key serial number is present and never
    /// cleared, so it stays true for later SetSRCIValues calls on this instance.
    /// </summary>
    bool isKSN = false;
    #region ValidationSecurityRelatedControlInformation
    /// <summary>
    /// This method is used to ValidateSecurityRelatedControlInformation.
    /// </summary>
    internal static bool ValidateSecurityRelatedControlInformation(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
    {
      // All three parts are required. Each failure adds its own error code and the checks
      // continue, so one call can report all three.
      bool validationSuccess = true;
      if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId))
      {
        if (requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId != Constants.DF53_Primary_ID)
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPrimaryID);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in SecurityRelatedControlInformation  class  :: ValidateSecurityRelatedControlInformation() method Error is : APIERR053_1 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPrimaryID + Environment.NewLine);
          validationSuccess = false;
        }
      }
      else
      {
        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPrimaryID);
        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in SecurityRelatedControlInformation  class  :: ValidateSecurityRelatedControlInformation() method Error is : APIERR053_1 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPrimaryID + Environment.NewLine);
        validationSuccess = false;
      }

      if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId))
      {
        if (requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId != Constants.DF53_Secondary_ID)
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationSecondaryID);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in SecurityRelatedControlInformation  class  :: ValidateSecurityRelatedControlInformation() method Error is : APIERR053_2 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationSecondaryID + Environment.NewLine);
          validationSuccess = false;
        }
      }
      else
      {
        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationSecondaryID);
        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in SecurityRelatedControlInformation  class  :: ValidateSecurityRelatedControlInformation() method Error is : APIERR053_2 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationSecondaryID + Environment.NewLine);
        validationSuccess = false;
      }

      if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber))
      {
        // The key serial number is checked with limits 20 and 1 against character set 16.
        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber, 53, 20, 1, true, true, Constants.VALID_CHAR[16]))
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationKSN);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in SecurityRelatedControlInformation  class  :: ValidateSecurityRelatedControlInformation() method Error is : APIERR053_3 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationKSN + Environment.NewLine);
          validationSuccess = false;
        }
      }
      else
      {
        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationKSN);
        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in SecurityRelatedControlInformation  class  :: ValidateSecurityRelatedControlInformation() method Error is : APIERR053_3 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationKSN + Environment.NewLine);
        validationSuccess = false;
      }
      return validationSuccess;
    }
    #endregion

    #region GetBitmapValue
    /// <summary>
    /// This method is used to get BitmapValue.
    /// </summary>
    /// <param name="pDatafield"></param>
    internal static void GetBitmapValue(int pDatafield)
    {
      int temp = 1;
      // Sets bit pDatafield: 3 ORs in 8. C# masks an int shift count to its low five bits, so 32
      // sets bit 0 again.
      BitmapId = BitmapId | (temp << pDatafield);
    }
    #endregion

    #region getSecurityRelatedControlInformation
    internal string GetSecurityRelatedControlInformation(SecurityRelatedControlInformation requestSecurityRelatedControlInformation)
    {
      StringBuilder strSecurityRelatedControlInformation = new StringBuilder();

      if (!string.IsNullOrEmpty(requestSecurityRelatedControlInformation.PrimaryId))
      {
        // The ids are hex-converted without justification and without their own length.
        strSecurityRelatedControlInformation.Append(SetSRCIValues(requestSecurityRelatedControlInformation.PrimaryId, "L", false, 11, 2, false, false, false, true));
      }

      if (!string.IsNullOrEmpty(requestSecurityRelatedControlInformation.SecondaryId))
      {
        strSecurityRelatedControlInformation.Append(SetSRCIValues(requestSecurityRelatedControlInformation.SecondaryId, "L", false, 11, 3, false, false, false, true));
      }

      if (!string.IsNullOrEmpty(requestSecurityRelatedControlInformation.KeySerialNumber))
      {
        isKSN = true;
        // The key serial number gets a hex-converted length of form VariableLength10 (from the
        // inherited Constants) and is appended unconverted. isKSN must be set first, because
        // SetSRCIValues reads it during this call.
        strSecurityRelatedControlInformation.Append(SetSRCIValues(requestSecurityRelatedControlInformation.KeySerialNumber, VariableLength10, true, 11, 3, false, false, true, false));
      }

      string strSecurityRelatedControlInformationData = Convert.ToString(strSecurityRelatedControlInformation);

      if (strSecurityRelatedControlInformation.Length != 0)
      {
        string strBitDataLength = "";
        // Halves the character count, counting two characters per byte, then writes that count as
        // a hex-converted "LL" length in front. Empty input gets no prefix.
        int temp = strSecurityRelatedControlInformation.Length / 2;
        strBitDataLength = objMessageFormatter.CalculateLength("LL", temp);
        strBitDataLength = objMessageFormatter.ConvertTo(strBitDataLength, Constants.EN_HEX);
        strSecurityRelatedControlInformationData = strBitDataLength + strSecurityRelatedControlInformationData;
      }
      return strSecurityRelatedControlInformationData;
    }
    #endregion
    /// <summary>
    /// This method is used to set SRCIValues.
    /// </summary>
    public string SetSRCIValues(string temp, string varType, bool calculateLength, int bitNumber, int maxLength, bool isRightJustify, bool isLeftJustify, bool encodeLength, bool encodeValue)
    {
      // Returns the optional length followed by the value instead of appending to shared state;
      // null counts as empty.
      if (temp == null)
      {
        temp = "";
      }
      string strLength = "";
      if (calculateLength)
      {
        strLength = objMessageFormatter.CalculateLength(varType, temp.Length);
        if (isKSN)//10 byte, first byte is KSN Leangth and Next 9 is KSN
        {
          // With isKSN set, the length text must parse as an integer and is halved to count bytes;
          // for example "20" becomes "10".
          strLength = Convert.ToString(Convert.ToInt32(strLength) / 2);
          // This compares digit count with 10 once, so any shorter number gets exactly one leading
          // zero: "10" becomes "010".
          if (strLength.Length < 10)
          {
            strLength = "0" + strLength;
          }
        }
        if (encodeLength)
        {
          strLength = objMessageFormatter.ConvertTo(strLength, Constants.EN_HEX);
        }
      }
      if (isRightJustify)
      {
        temp = objMessageFormatter.RightJustifyFormatting(temp, maxLength);
      }
      if (isLeftJustify)
      {
        temp = objMessageFormatter.LeftJustifyFormatting(temp, maxLength);
      }
      if (encodeValue)
      {
        temp = objMessageFormatter.ConvertTo(temp, Constants.EN_HEX);
      }
      // Without calculateLength, strLength stays "", so only the value is returned.
      return strLength + temp;
    }
  }
  #endregion
}
