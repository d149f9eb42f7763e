/*
 * Validates, encodes and decodes the national use data of an authorization message.
 * ValidateNationalUseData checks the request's national use data, adds an error code to the
 * response for each failed rule, and may fill in two identifier fields it derives from other
 * values. GetNationalUseData then writes the fields in a fixed order through SetPUDValues into one
 * shared StringBuilder and puts a three-level length in front of the result. The static helpers
 * report whether any field is set, copy request values onto a response object, and split a
 * received string by position.
 */
using System;
using System.Text;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Gcag;
namespace Com.Prirevia.Ips.Messageformatter
{
  internal class NationalUseDataMsgFormatter
  {
    #region validteNationalUseData
    /// <summary>
    /// This function is used to ValidateNationalUseData.
    /// </summary>
    internal static bool ValidateNationalUseData(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
    {
      // Every check below runs even after an earlier one fails, so the response collects all
      // errors at once; the result is false if any check failed.
      bool validationSuccess = true;
      // PrimaryId is required: if it is null or empty, or differs from DF61_Primary_ID, the same
      // primary-id error is added.
      if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.PrimaryId))
      {
        if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.PrimaryId != Constants.DF61_Primary_ID)
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseDataPrimaryId);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNationalUseDataPrimaryId + Environment.NewLine);
          validationSuccess = false;
        }
      }
      else
      {
        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseDataPrimaryId);
        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNationalUseDataPrimaryId + Environment.NewLine);
        validationSuccess = false;
      }
      if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.SecondaryId))
      {
        // SecondaryId may hold either of two constants: the token-data one or the regular DF61
        // one. Anything else, or an empty value, adds the secondary-id error.
        if ((requestISOMessage.AuthorizationRequestProperties.NationalUseData.SecondaryId != Constants.TokenDataSecondary_ID) && (requestISOMessage.AuthorizationRequestProperties.NationalUseData.SecondaryId != Constants.DF61_Secondary_ID))
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseDataSecondaryId);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNationalUseDataSecondaryId + Environment.NewLine);
          validationSuccess = false;
        }
      }
      else
      {
        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseDataSecondaryId);
        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNationalUseDataSecondaryId + Environment.NewLine);
        validationSuccess = false;
      }
      // The indicator is an enum. The "0" test is true when its value is 0 and has no named
      // member, and that case is reported as an indicator error in the else branch.
      if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString() != "0")
      {
				if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString() != null)
        {
          // Any other value is converted to its integer and checked against the "ValidateECI" set.
          if (!Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator), "ValidateECI"))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeEct);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeEct + Environment.NewLine);
            validationSuccess = false;
          }
        }
      }
      else
      {
        // A zero indicator can be reported twice, here and again in the token branch below, so
        // ErrorCodeEct may appear twice in the list.
        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeEct);
        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeEct + Environment.NewLine);
        validationSuccess = false;
      }
      // The token rules apply when the card is a digital wallet or the secondary id is the token
      // one. GetNationalUseData writes the token blocks only in the second case.
      if ((requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent == Constants.CardPresent.Digital_Wallet) || (requestISOMessage.AuthorizationRequestProperties.NationalUseData.SecondaryId == Constants.TokenDataSecondary_ID))
      {
        // Token transactions must carry the payment-token indicator; any other value adds
        // ErrorCodeEct.
        if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator != Constants.electronicCommerceIndicator.Payment_Token_data_present)
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeEct);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeEct + Environment.NewLine);
          validationSuccess = false;
        }
        // Block A's ID is required and must equal the TokenDataBlockAID constant exactly.
        if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID))
        {
          if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID != Constants.TokenDataBlockAID)
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTokenDataBlockAID);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : APIERR061_9 - " + AuthErrorCodes.ErrorCodeTokenDataBlockAID + Environment.NewLine);
            validationSuccess = false;
          }
        }
        else
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTokenDataBlockAID);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : APIERR061_9 - " + AuthErrorCodes.ErrorCodeTokenDataBlockAID + Environment.NewLine);
          validationSuccess = false;
        }
        if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA))
        {
          // Block A is required and is checked against character set 16. The block B check below
          // differs only in the fourth argument, 1 here being 40.
          if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA, 61, 40, 40, true, true, Constants.VALID_CHAR[16]))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTokenDataBlockA);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : APIERR061_10 - " + AuthErrorCodes.ErrorCodeTokenDataBlockA + Environment.NewLine);
            validationSuccess = false;
          }
        }
        else
        {
          responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTokenDataBlockA);
          Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : APIERR061_10 - " + AuthErrorCodes.ErrorCodeTokenDataBlockA + Environment.NewLine);
          validationSuccess = false;
        }
        // Block B's ID is optional on its own and only checked against its constant when present;
        // the block B check below still requires it whenever block B is sent.
        if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID))
        {
          if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID != Constants.TokenDataBlockBID)
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTokenDataBlockBID);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : APIERR061_11 - " + AuthErrorCodes.ErrorCodeTokenDataBlockBID + Environment.NewLine);
            validationSuccess = false;
          }
        }
        if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB))
        {
          if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB, 61, 40, 1, true, true, Constants.VALID_CHAR[16]))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTokenDataBlockB);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : APIERR061_12 - " + AuthErrorCodes.ErrorCodeTokenDataBlockB + Environment.NewLine);
            validationSuccess = false;
          }
          // Block B without its ID is an error, even though the ID alone may be absent.
          if (string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTokenDataBlockBID);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : APIERR061_12- " + AuthErrorCodes.ErrorCodeTokenDataBlockBID + Environment.NewLine);
            validationSuccess = false;
          }
        }
      }
      else
      {
        // This changes the request itself: a verification value with any indicator other than 07
        // gets the ID "AEVV". A null value also passes this test, because only string.Empty is
        // excluded. Anything that reads this request afterwards sees the filled-in ID.
        if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue != string.Empty)
        {
          // "0#" formats the integer with at least two digits, so 7 becomes "07" and 5 becomes
          // "05".
          if (Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator).ToString("0#") != "07")
          {
            requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = "AEVV";
          }
        }
        // Indicators 05 and 06 require a verification value; without one, ErrorCodeNudAvvi is
        // added.
        if (Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator).ToString("0#") == "05" || Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator).ToString("0#") == "06")
        {
          if (Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNudAvvi);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNudAvvi + Environment.NewLine);
            validationSuccess = false;
          }
        }
        if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId != null && requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId.Trim() != "" && requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId != null)
        {
          // A non-blank ID is checked with limits 4 and 0 against character set 9, so "AEVV" set
          // above is checked here too.
          if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId, 61, 4, 0, true, true, Constants.VALID_CHAR[9]))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNudAavId);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNudAavId + Environment.NewLine);
            validationSuccess = false;
          }
        }
        if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue != null && requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue.Trim() != "" && requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue != null)
        {
          // The verification value is checked with limits 40 and 1 against character set 16, the
          // same arguments used for token block B.
          if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue, 61, 40, 1, true, true, Constants.VALID_CHAR[16]))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNudAvvi);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNudAvvi + Environment.NewLine);
            validationSuccess = false;
          }
        }
        if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue))
        {
          // A transaction ID value implies the ID "XID"; like "AEVV", it is written into the
          // request before the checks below.
          requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
        }
        if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId != null && requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId.Trim() != "" && requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId != null)
        {
          // The ID is checked with limits 3 and 0 against character set 10. The value below uses
          // 40 and 20 against set 16.
          if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId, 61, 3, 0, true, true, Constants.VALID_CHAR[10]))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNudTransactionId);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNudXdid + Environment.NewLine);
            validationSuccess = false;
          }
        }
        if (requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue != null && requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue.Trim() != "" && requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue != null)
        {
          if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue, 61, 40, 20, true, true, Constants.VALID_CHAR[16]))
          {
            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNudXdid);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in NationalUseDataMsgFormatter  class  :: ValidateNationalUseData() method Error is : - " + AuthErrorCodes.ErrorCodeNudTransactionId + Environment.NewLine);
            validationSuccess = false;
          }
        }
      }
      return validationSuccess;
    }
    #endregion
    /// <summary>
    /// Shared helper for length calculation, justification and hex conversion, used by
    /// GetNationalUseData and SetPUDValues.
    /// </summary>
    AuthorizationMessageFormatter objMessageFormatter = new AuthorizationMessageFormatter();
    /// <summary>
    /// Collects the encoded fields for GetNationalUseData. It is never cleared in this class, so
    /// each call adds to whatever earlier calls on the same instance wrote.
    /// </summary>
    StringBuilder SbRequestNUD = new StringBuilder();
    #region getNationalUseData

    /// <summary>
    /// This function is used to get NationalUseData.
    /// </summary>
    internal string GetNationalUseData(RequestNationalUseData nationalUseData)
    {
      #region DF 61 : (Private Use Field)
      // Fields are written in a fixed order: primary id, secondary id, indicator, then either the
      // token blocks or the verification and transaction fields. Empty or null fields are skipped
      // without a placeholder.
      if (nationalUseData.PrimaryId != "" && nationalUseData.PrimaryId != null)
      {
        SetPUDValues(nationalUseData.PrimaryId, "L", false, 61, 2, false, true, false, true);
      }

      if (nationalUseData.SecondaryId != "" && nationalUseData.SecondaryId != null)
      {
        SetPUDValues(nationalUseData.SecondaryId, "L", false, 61, 3, false, true, false, true);
      }

      if (nationalUseData.ElectronicCommerceIndicator.ToString() != "")
      {
        if (nationalUseData.ElectronicCommerceIndicator.ToString() != "0")
        {
          if (nationalUseData.ElectronicCommerceIndicator.ToString() != null)
          {
            // The indicator is written as two digits (for example 5 → "05"), left-justified to 2
            // and hex-converted like the ids.
            SetPUDValues(Convert.ToInt32(nationalUseData.ElectronicCommerceIndicator).ToString("0#"), "L", false, 61, 2, false, true, false, true);
          }
        }
      }

      // Only the token secondary id selects the token blocks here. A digital-wallet request with
      // the regular secondary id gets the verification fields instead.
      if (nationalUseData.SecondaryId == Constants.TokenDataSecondary_ID)
      {
        if (!string.IsNullOrEmpty(nationalUseData.TokenDataBlockAID))
        {
          // The IDs are hex-converted and the blocks are only left-justified to 40. No call passes
          // calculateLength, so no subfield gets its own length prefix, and the "L"/"LL" and
          // bit-number arguments have no effect on the output.
          SetPUDValues(nationalUseData.TokenDataBlockAID, "LL", false, 3, 4, false, false, false, true);
        }
        if (!string.IsNullOrEmpty(nationalUseData.TokenDataBlockA))
        {
          SetPUDValues(nationalUseData.TokenDataBlockA, "L", false, 3, 40, false, true, false, false);
        }
        if (!string.IsNullOrEmpty(nationalUseData.TokenDataBlockBID))
        {
          SetPUDValues(nationalUseData.TokenDataBlockBID, "LL", false, 3, 40, false, false, false, true);
        }
        if (!string.IsNullOrEmpty(nationalUseData.TokenDataBlockB))
        {
          SetPUDValues(nationalUseData.TokenDataBlockB, "L", false, 3, 40, false, true, false, false);
        }
      }
      else
      {
        if (nationalUseData.ElvibexVerificationValueId != "" && nationalUseData.ElvibexVerificationValueId != null)
        {
          // PadRight(4) fills a short ID with trailing spaces to four characters before it is
          // justified and hex-converted.
          SetPUDValues(nationalUseData.ElvibexVerificationValueId.PadRight(4), "L", false, 61, 4, false, true, false, true);
        }

        if (nationalUseData.ElvibexVerificationValue != "" && nationalUseData.ElvibexVerificationValue != null)
        {
          // The verification value and the transaction ID value below are appended exactly as
          // given, with no justification or conversion.
          SetPUDValues(nationalUseData.ElvibexVerificationValue, "LL", false, 61, 40, false, false, false, false);
        }

        if (nationalUseData.SafekeyTransactionId != "" && nationalUseData.SafekeyTransactionId != null)
        {
          SetPUDValues(nationalUseData.SafekeyTransactionId, "L", false, 61, 3, false, true, false, true);
        }

        if (nationalUseData.SafekeyTransactionIdValue != "" && nationalUseData.SafekeyTransactionIdValue != null)
        {
          SetPUDValues(nationalUseData.SafekeyTransactionIdValue, "LL", false, 61, 40, false, false, false, false);
        }
      }
      // With no fields written, the builder is empty, the string is "" and no length prefix is
      // added.
      string requestNationalUseData = Convert.ToString(SbRequestNUD);
      if (SbRequestNUD.Length != 0)
      {
        string strPUDLength = "";
        // Halves the character count, counting two characters per byte; for example 46 characters
        // give a length of 23.
        int temp = SbRequestNUD.Length / 2;

        // The length uses the three-position "LLL" form, is hex-converted and placed in front of
        // the whole field.
        strPUDLength = objMessageFormatter.CalculateLength("LLL", temp);
        strPUDLength = objMessageFormatter.ConvertTo(strPUDLength, Constants.EN_HEX);
        requestNationalUseData = strPUDLength + requestNationalUseData;
      }
      return requestNationalUseData;
      #endregion
    }
    #endregion
    #region SetPUDValues
    /// <summary>
    /// This function is used to set PUDValues
    /// </summary>
    private void SetPUDValues(string temp, string varType, bool calculateLength, int bitNumber, int maxLength, bool isRightJustify, bool isLeftJustify, bool encodeLength, bool encodeValue)
    {
      // Appends one subfield to SbRequestNUD. A null value is treated as empty, so a padded field
      // still gets its full width.
      if (temp == null)
      {
        temp = "";
      }
      int tempLength = temp.Length;
      string strLength = "";
      if (calculateLength)
      {
        // Only when asked, the length of the raw value (before justification) is calculated in
        // varType form, optionally hex-converted, and written before the value.
        strLength = objMessageFormatter.CalculateLength(varType, tempLength);
        if (encodeLength)
        {
          strLength = objMessageFormatter.ConvertTo(strLength, Constants.EN_HEX);
        }
        SbRequestNUD.Append(strLength);
      }
      if (isRightJustify)
      {
        temp = objMessageFormatter.RightJustifyFormatting(temp, maxLength);
      }
      // If both justify flags were set, left justification runs last on the right-justified text.
      if (isLeftJustify)
      {
        temp = objMessageFormatter.LeftJustifyFormatting(temp, maxLength);
      }
      if (encodeValue)
      {
        // Conversion happens after justification, so padding characters are converted along with
        // the value.
        temp = objMessageFormatter.ConvertTo(temp, Constants.EN_HEX);
      }
      SbRequestNUD.Append(temp);
    }
    #endregion

    #region CalculateReqNationlUseDataLength
    /// <summary>
    /// Returns false only when all ten request properties are null. An empty string counts as
    /// present. No length is calculated.
    /// </summary>
    internal static bool CalculateReqNationlUseDataLength(RequestNationalUseData requestNationalUseData)
    {
      if (requestNationalUseData.ElvibexVerificationValueId == null && requestNationalUseData.ElvibexVerificationValue == null && requestNationalUseData.PrimaryId == null && requestNationalUseData.SecondaryId == null && requestNationalUseData.SafekeyTransactionIdValue == null && requestNationalUseData.SafekeyTransactionId == null && requestNationalUseData.TokenDataBlockA == null && requestNationalUseData.TokenDataBlockAID == null && requestNationalUseData.TokenDataBlockB == null && requestNationalUseData.TokenDataBlockBID == null)
      {
        return false;
      }
      return true;
    }
    #endregion
    #region CalculateResNationlUseDataLength
    /// <summary>
    /// Same test for the response, but over only PrimaryId, SecondaryId and the verification value.
    /// </summary>
    internal static bool CalculateResNationlUseDataLength(ResponseNationalUseData responseNationalUseData)
    {
      if (responseNationalUseData.PrimaryId == null && responseNationalUseData.SecondaryId == null && responseNationalUseData.ElvibexVerificationValue == null)
      {
        return false;
      }
      return true;
    }
    #endregion
    #region setNUDResponseProperties


    /// <summary>
    /// Copies the three non-empty request values onto the given response and returns that same
    /// object. Response fields whose request value is empty keep what they had.
    /// </summary>
    internal static ResponseNationalUseData SetNUDResponseProperties(RequestNationalUseData requestNationalUseData,
      ResponseNationalUseData responseNationalUseData)
    {
      if (requestNationalUseData.PrimaryId != "" && requestNationalUseData.PrimaryId != null)
        responseNationalUseData.PrimaryId = requestNationalUseData.PrimaryId;
      if (requestNationalUseData.SecondaryId != "" && requestNationalUseData.SecondaryId != null)
        responseNationalUseData.SecondaryId = requestNationalUseData.SecondaryId;
      if (requestNationalUseData.ElvibexVerificationValue != "" && requestNationalUseData.ElvibexVerificationValue != null)
        responseNationalUseData.ElvibexVerificationValue = requestNationalUseData.ElvibexVerificationValue;
      return responseNationalUseData;
    }
    #endregion

    /// <summary>
    /// Splits a received string by fixed positions: characters 0–1, 2–4, then the single character
    /// at 5. For "1234567" this gives "12", "345" and "6", and the "7" is ignored.
    /// </summary>
    internal static ResponseNationalUseData ParseNationalUseData(string strNUD)
    {
      ResponseNationalUseData nudResponse = new ResponseNationalUseData();
      // A shorter string leaves the later fields null instead of failing; a null strNUD throws.
      if (strNUD.Length >= 2)
      {
        nudResponse.PrimaryId = strNUD.Substring(0, 2);
      }
      if (strNUD.Length >= 5)
      {
        nudResponse.SecondaryId = strNUD.Substring(2, 3);
      }
      if (strNUD.Length >= 6)
      {
        nudResponse.ElvibexVerificationValue = strNUD.Substring(5, 1);
      }
      return nudResponse;
    }
  }
}
