/*
 * Checks the fields of an authorization request before it is formatted, recording each failure as
 * an error code on the response and a line in a shared trace buffer. Field methods such as
 * ValidatePrimaryAccountNumber or ValidateAdditionalDataNational read the request and call
 * ValidateValue for length and pattern checks. Some also run extra checks: a 15-digit card
 * checksum, a 10-digit merchant-ID checksum or a date parse. Bad data comes back as false plus
 * entries in ValidationErrors, while exceptions inside the guarded blocks are logged and rethrown
 * as AuthAPIException. Static state is shared across calls: a once-only latch for the entry trace,
 * the debug flag, and the result flag of ValidateCardAcceptorNameLocation.
 */
using System;
using System.Text.RegularExpressions;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Gcag.Exceptions;



namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// Holds only static members, so every flag below is shared by all callers in the process, and
    /// nothing resets them between requests except the code that assigns them.
    /// </summary>
    class Validator
    {
        /// <summary>
        /// Becomes true the first time ValidateValue runs while the configured debugger flag equals
        /// the "on" constant. This class only ever sets it to true, so once set it stays set unless
        /// code elsewhere assigns it.
        /// </summary>
        public static bool DebugFlag
        {
            get { return _debugflag; }
            set { _debugflag = value; }
        }

        /// <summary>
        /// Backing field for DebugFlag, starting false.
        /// </summary>
        private static bool _debugflag = false;

        /// <summary>
        /// Central check used by every field method here. validateLength and validateData choose
        /// which of the two checks run; with both false the method returns true without looking at
        /// val. Length runs first, and a length failure returns at once, so the pattern is never
        /// evaluated for a value of the wrong size. A null val throws, from ValidateLength or from
        /// the regex call.
        /// </summary>
        public static bool ValidateValue(string val, int bitNumber, int maxLength, int minLength, bool validateLength, bool validateData,string regEx)
        {
            // Because SetValidateTrace is tested first, the configuration value is read only until
            // the first entry trace has been written. After that the && short-circuits and the
            // config lookup is skipped on every later call.
            if (!(SetValidateTrace) && Utility.GetConfigFileValue(Constants.DEBUGGER_FLAG).Equals(Constants.DEBUG_FLAG_ON))
            {
                DebugFlag = true;
                // The entry line is appended at most once per process; SetValidateTrace then
                // latches to true and this class never clears it.
                if (!(SetValidateTrace))
                {

                    // Uses the tab-separated trace format with the INF type, while the field
                    // methods below mostly use the " ERR: " text format.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into Validator class :: ValidateValue() method " + System.Environment.NewLine);
                    SetValidateTrace = true;
                }
            }   
            
            // Starts true so that a call with both checks switched off reports success.
            bool value = true;
         
            if (validateLength)
            {
                // Example: the card-number caller passes min 13 and max 19, so a 12-character
                // value returns false here and the pattern is never tried.
                value = ValidateLength(val,maxLength, minLength);
                if (value == false)
                    return value;
            }
            if (validateData)
            {
                // The regex result replaces the length result, which is already known to be true
                // at this point, so the final value is simply the pattern outcome.
                value = ValidateData(val,regEx);
            }
            return value;
        }
        /// <summary>
        /// Bounds are inclusive: with min 13 and max 19, lengths 13 through 19 pass while 12 and 20
        /// fail. Equal bounds, such as 12 and 12 for the transaction date, demand an exact length.
        /// Length is read directly, so a null val throws NullReferenceException.
        /// </summary>
        public static bool ValidateLength(string val, int maxLength, int minLength)
        {
            bool value = true;
            if (val.Length > maxLength || val.Length < minLength)
                value = false;
            return value;
        }
        /// <summary>
        /// Passes straight through to ValidateCharacters; despite the parameter name, validChars is
        /// treated as a regular expression, not as a list of allowed characters.
        /// </summary>
        public static bool ValidateData(string val, string validChars)
        {
            return ValidateCharacters(val, validChars);        
        }

        /// <summary>
        /// Builds a new Regex from the given pattern on each call, so an invalid pattern surfaces
        /// as an ArgumentException from the constructor. IsMatch succeeds when the pattern matches
        /// anywhere in val, so whether the whole value is constrained depends on the anchors inside
        /// the pattern itself.
        /// </summary>
        public static bool ValidateCharacters(string val, string expression)
        {
            bool valueReturn = false;
            System.Text.RegularExpressions.Regex regularEx = new System.Text.RegularExpressions.Regex(expression);
            if (regularEx.IsMatch(val))
            {
                valueReturn = true;
            }
            return valueReturn;
        }
        /// <summary>
        /// The ValidateEnum string picks one of eight enum types from Constants. The method then
        /// walks that enum's names, converts each back to its value and compares it with Value,
        /// returning true at the first equal value. An unknown selector falls through the switch
        /// and yields false, as does a value that no member holds. The (int) cast unboxes each
        /// parsed member, so the chosen enum's underlying type must be int or the cast throws
        /// InvalidCastException.
        /// </summary>
        public static bool ValidateEnum(int Value, string ValidateEnum)
        {
            bool found = false;
            Array enumObjects;
            switch (ValidateEnum)
            {
                // The same lookup repeats in every case, and only the enum type changes. Adding a
                // selector means adding a case with its own Enum.GetNames and Enum.Parse pair for
                // the new type.
                case "ValidateCountryCode":
                    enumObjects = Enum.GetNames(typeof(Constants.CountryCodes));

                    foreach (String no in enumObjects)
                    {
                        // Each name comes from GetNames on the same type, so Enum.Parse always
                        // finds it. Several names sharing one value are each compared, which does
                        // not change the result.
                        if ((int)Enum.Parse(typeof(Constants.CountryCodes), no) == Value)
                        {
                            found = true;
                            break;
                        }

                    }
                    // This break leaves the switch; the inner break above only ends the foreach.
                    break;

                case "ValidateMessageType":
                    // MessageTypes is the enum whose AUTH_MESSAGE_REQUEST member is compared with
                    // MessageTypeIdentifier in ValidatePrivateUseData2.
                    enumObjects = Enum.GetNames(typeof(Constants.MessageTypes));
                    foreach (String no in enumObjects)
                    {
                        if ((int)Enum.Parse(typeof(Constants.MessageTypes), no) == Value)
                        {
                            found = true;
                            break;
                        }
                    }

                    break;

                case "ValidateFunctionCode":
                    enumObjects = Enum.GetNames(typeof(Constants.FunctionCodes));
                    foreach (String no in enumObjects)
                    {
                        if ((int)Enum.Parse(typeof(Constants.FunctionCodes), no) == Value)
                        {
                            found = true;
                            break;
                        }
                    }

                    break;

                case "ValidateBusinessCode":
                    enumObjects = Enum.GetNames(typeof(Constants.BusinessCode));
                    foreach (String no in enumObjects)
                    {
                        if ((int)Enum.Parse(typeof(Constants.BusinessCode), no) == Value)
                        {
                            found = true;
                            break;
                        }
                    }

                    break;

                case "ValidateCurrencyCode":
                    enumObjects = Enum.GetNames(typeof(Constants.CurrencyCodes));

                    foreach (String no in enumObjects)
                    {
                        if ((int)Enum.Parse(typeof(Constants.CurrencyCodes), no) == Value)
                        {
                            found = true;
                            break;
                        }

                    }
                    break;

                case "ValidateMessageReasonCode":
                    enumObjects = Enum.GetNames(typeof(Constants.messageReasonCode));
                    foreach (String no in enumObjects)
                    {
                        if ((int)Enum.Parse(typeof(Constants.messageReasonCode), no) == Value)
                        {
                            found = true;
                            break;
                        }
                    }
                    break;

                case "ValidateECI":
                    enumObjects = Enum.GetNames(typeof(Constants.electronicCommerceIndicator));
                    foreach (String no in enumObjects)
                    {
                        if ((int)Enum.Parse(typeof(Constants.electronicCommerceIndicator), no) == Value)
                        {
                            found = true;
                            break;
                        }
                    }

                    break;

                // Unlike the other selectors, this one is spelled like the enum itself rather than
                // with a Validate prefix, so callers must pass exactly this string.
                case "SafeKeyEnabledCountries":
                    enumObjects = Enum.GetNames(typeof(Constants.SafeKeyEnabledCountries));
                    foreach (String no in enumObjects)
                    {
                        if ((int)Enum.Parse(typeof(Constants.SafeKeyEnabledCountries), no) == Value)
                        {
                            found = true;
                            break;
                        }
                    }

                    break;

            }
            // False when the selector matched no case or when no member of the chosen enum had
            // Value. Example: ValidateEnum(x, "ValidateCurrencyCode") is true only if some
            // CurrencyCodes member equals x.
            return found;
        }
        /// <summary>
        /// Looks procCode up among the ProcessingCodes values the same way ValidateEnum does.
        /// Passing validateFlag false turns the check off: the lookup still runs, but its result is
        /// forced to true afterwards. So the method returns false only when validateFlag is true
        /// and no member has that value.
        /// </summary>
        public static bool ValidateProcessingCode(int procCode, bool validateFlag)
        {
            bool found = false;
            // The same (int) unboxing as in ValidateEnum applies, so ProcessingCodes must have int
            // as its underlying type.
            Array array = Enum.GetNames(typeof(Constants.ProcessingCodes));


            foreach (String no in array)
            {
                if ((int)Enum.Parse(typeof(Constants.ProcessingCodes), no) == procCode)
                {
                    found = true;
                    break;
                }
            }
            // Applied after the loop, so the loop's outcome only matters when validateFlag is
            // true.
            if (validateFlag == false)
                found = true;

            return found;
        }
        /// <summary>
        /// Checksum over the card number. Only a string that parses as a long and is exactly 15
        /// characters long goes through the digit loop; every other string reaches the final return
        /// true. For the 15-digit case, the doubled positions, the subtract-9 step and the final
        /// modulo 10 follow the Luhn scheme.
        /// </summary>
        public static bool ValidateCardNoMOD10(string CardNo)
        {
            long num;
            // long.TryParse accepts a leading sign or surrounding white space, so a 15-character
            // string such as a minus sign followed by 14 digits gets past here. The
            // single-character Int32.Parse below then throws on that character, and the method
            // returns false.
            if (long.TryParse(CardNo, out num))
            {
                string value = CardNo;
                int cardLength = value.Length;
                // parity is 1 for an odd length. Since the only length checked is 15, it is always
                // 1 inside the loop.
                int parity = (cardLength & 0x1);
                long sum = 0;

                if (cardLength == 15)
                {
                    for (int i = 0; i < cardLength; i++)
                    {
                        int digit = 0;

                        try
                        {
                            // Each character is parsed on its own, so a sign or space that slipped
                            // past TryParse fails here rather than later.
                            digit = Int32.Parse(value.Substring(i, 1));
                        }
                        catch
                        {
                            // Cause card number to me invalid for failure to be numeric.
                            return false;
                        }

                        // With parity 1 this is true for odd indexes, so positions 1, 3, ..., 13
                        // are doubled. The last digit, at index 14, is the check digit and is
                        // added unchanged. Example: a 7 at index 1 becomes 14, then 14 - 9 = 5.
                        if (((i & 1) ^ parity) == 0)
                        {
                            digit *= 2;
                            // Subtracting 9 gives the same result as adding the two digits of the
                            // doubled value: 16 gives 7, the same as 1 + 6.
                            if (digit > 9)
                                digit -= 9;
                        }
                        // sum is a long, though fifteen contributions of at most 9 each stay well
                        // below 136.
                        sum = sum + digit;
                    }

                    // Cause card number to me invalid for failure to sum to zero.
                    if (sum == 0)
                    {
                        // Fifteen zeros sum to 0 and would pass the modulo test below, so they are
                        // rejected here.
                        return false;
                    }
                    // Example: contributions totalling 70 pass, while a total of 72 fails because
                    // 72 % 10 = 2.
                    if ((sum % 10) != 0)
                    {
                        return false;
                    }
                    
                }
            }
            // Reached for a 15-digit number that passed the checksum, and also for every input
            // that skipped the digit loop, such as a 16-digit number or a non-numeric string.
            return true;
        }
        /// <summary>
        /// Gives the same result as String.IsNullOrEmpty: only null and "" count as empty, so a
        /// string of spaces does not.
        /// </summary>
        public static bool IsNullOrEmpty(string token)
        {
            if ((token == null) || (token == String.Empty))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the primary account number in three steps, stopping at the first failure: length
        /// 13 to 19, then the VALID_CHAR[2] pattern, then ValidateCardNoMOD10. Each failure adds
        /// its own error code and a trace line, and true comes back only when all three pass. A
        /// missing or empty number adds a separate code. Exceptions inside the checks become
        /// AuthAPIException, but the emptiness test runs before the try, so a failure there
        /// propagates unchanged.
        /// </summary>
        public static bool ValidatePrimaryAccountNumber(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            bool bValid = false;
            // Convert.ToString turns the property into text for the emptiness test and for the
            // length and pattern checks. The checksum step below uses ToString, which is only
            // reached once the value is known to be non-empty.
            if (!IsNullOrEmpty(Convert.ToString(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber)))
            {
                try
                {
                    // Length only: validateData is false, so the pattern argument plays no part in
                    // this call. The next branch repeats the call with the two flags swapped to
                    // test the characters.
                    if (!Validator.ValidateValue(Convert.ToString(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber), 62, 19, 13, true, false, Constants.VALID_CHAR[2]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrimaryAccountNumberLength);
                        // Trace text goes to the shared Utility.SBTraceInfo buffer, which this
                        // class only appends to.
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in Validator class  ::  ValidatePrimaryAccountNumber() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorCodePrimaryAccountNumberLength + "\r\n");
                        bValid = false;
                    }
                    else if (!Validator.ValidateValue(Convert.ToString(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber), 62, 19, 13, false, true, Constants.VALID_CHAR[2]))
                    {
                        // Reached only when the length was valid, so this code means the
                        // characters did not satisfy the pattern.
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorsCodePrimaryAcountNumber);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in Validator  class  ::  ValidatePrimaryAccountNumber() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorsCodePrimaryAcountNumber + "\r\n");
                        bValid = false;
                    }
                    else if (!Validator.ValidateCardNoMOD10(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.ToString()))
                    {
                        // Reached only after length and pattern have passed. ValidateCardNoMOD10
                        // runs its digit loop only for 15-character values, so numbers of 13, 14
                        // or 16 to 19 digits cannot fail this step.
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrimaryAccountNumberMod10);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in Validator class  ::  ValidatePrimaryAccountNumber() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorCodePrimaryAccountNumberMod10 + "\r\n");
                        bValid = false;
                    }
                    else
                    {
                        bValid = true;
                        // The only path that yields true. It returns directly instead of falling
                        // through to the final return.
                        return bValid;
                    }

                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  GCAGISOMessageFormatter class ::  ValidatePrimaryAccountNumber() method Error is :  " + ex.Message + "\r\n");
                    // Only the caught exception's message text travels in the new
                    // AuthAPIException; the exception object itself is not attached.
                    throw new AuthAPIException("Error in  Validattor class ::  ValidatePrimaryAccountNumber() method Error is :  " + ex.Message + "\r\n");
                }
            }
            else
            {
                // A missing number gets its own code, distinct from the length, pattern and
                // checksum codes, so the caller can tell an absent value from a bad one.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrimaryAccountNumber);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in GCAGISOMessageFormatter  class  ::  ValidatePrimaryAccountNumber() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorCodePrimaryAccountNumber + "\r\n");
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Requires a 12-character local date-time: the exact length is checked first, then
        /// IsValidDateTimeLocalTrasaction must be able to parse it. Both failures add the same
        /// code, while a missing or empty value adds ErrorCodeTimeLocalTransaction instead. All the
        /// work, including the first property read, is inside the try, so any exception becomes an
        /// AuthAPIException.
        /// </summary>
        public static bool ValidateLocalTransactionDateTime(RequestISOMessage requestISOMessage,ResponseISOMessage responseISOMessage)
        {
            bool bValid = false;
           
            try
            {
                if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime))
                {
                    // min and max are both 12, so only exactly twelve characters pass.
                    // validateData is false, so VALID_CHAR[1] is not applied; the date parse that
                    // follows is the only content check.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime, 52, 12, 12, true, false, Constants.VALID_CHAR[1]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeLocalTransmission);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateLocalTransactionDateTime() method Error is :    APIERR012 - " + AuthErrorCodes.ErrorCodeDateTimeLocalTransmission + "\r\n");
                        bValid = false;
                    }
                    else
                    {
                        // Example: "123456789012" is rebuilt as "12-34-56 78:90:12" before
                        // parsing, which cannot succeed because 78 is not an hour, so the request
                        // gets the format error.
                        if(!IsValidDateTimeLocalTrasaction(requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeLocalTransmission);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateLocalTransactionDateTime() method Error is :    APIERR012 - " + AuthErrorCodes.ErrorCodeDateTimeLocalTransmission + "\r\n");
                            bValid = false;
                        }
                        else
                            bValid = true;
                    }
                }
                else
                {
                    // An absent value is reported with a different code from the two format
                    // failures above.
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTimeLocalTransaction);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateLocalTransactionDateTime() method Error is :    APIERR012 - " + AuthErrorCodes.ErrorCodeTimeLocalTransaction + "\r\n");
                    bValid = false;
                }
            }
            catch (Exception e)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateLocalTransactionDateTime() method Error is :    " + e.Message + "\r\n");
                // Unlike the card-number method, the emptiness test here sits inside the try, so a
                // failure reading the request structure also ends up in this wrapper.
                throw new AuthAPIException("Error in  Validator  class  :: ValidateLocalTransactionDateTime() method Error is :     " + e.Message + "\r\n"); 
            }
            return bValid;
        }

        /// <summary>
        /// The card acceptor ID must be 1 to 15 characters long. A value of exactly 10 characters
        /// must also pass the merchant-ID checksum in ValidateMerIDMOD9. Every failure, including a
        /// missing value, adds the same ErrorCodeCardAcceptorIdentificationCode. Other lengths
        /// within range pass on length alone.
        /// </summary>
        public static bool ValidateCardAcceptorIdentificationCode(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            bool valid = true;
            if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode))
            {
                try
                {
                    // validateData is false, so only the length is tested and this call does not
                    // check the characters.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode, 22, 15, 1, true, false, Constants.VALID_CHAR[5]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateCardAcceptorIdentificationCode() method Error is :        APIERR042 - " + AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode + "\r\n");
                        valid = false;
                    }
                    else if (requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode.Length == 10)
                    {
                        // ValidateMerIDMOD9 returns false for non-numeric text or any internal
                        // exception instead of throwing, so a 10-character non-numeric ID lands in
                        // this branch rather than in the catch.
                        if (!ValidateMerIDMOD9(requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateCardAcceptorIdentificationCode() method Error is :        APIERR042 - " + AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode + "\r\n");
                            valid = false;
                        }

                    }
                    else
                    {
                        valid = true;

                    }
                }
                catch (Exception e)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateCardAcceptorIdentificationCode() method Error is :    " + e.Message + "\r\n");
                    throw new AuthAPIException("Error in  Validator  class  :: ValidateCardAcceptorIdentificationCode() method Error is :     " + e.Message + "\r\n"); 
                }
                
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateCardAcceptorIdentificationCode() method Error is :      APIERR042 - " + AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode + "\r\n");
                valid = false;
            }
            // valid starts true, so it is false only when one of the three failure branches ran.
            return valid;
 
        }
  
        /// <summary>
        /// Checks the optional sub-fields of AdditionalDataNational, then the raw
        /// AdditionalDataNationalStr. Unlike the card-number method, it does not stop at the first
        /// failure: every non-empty field is tested, each failure adds its own code and trace line,
        /// and bValid only ever moves from true to false. Empty fields are skipped, except in the
        /// CPD group. If AdditionalDataNational is null, the structured checks are skipped but the
        /// string is still checked.
        /// </summary>
        public static bool ValidateAdditionalDataNational(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            bool bValid = true;
            // The whole structured block sits inside this null test, and the try below wraps only
            // that block, not the string check at the end.
            if (requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational != null)
            {
                try
                {
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail))
                    {
                        // Length 1 to 60 plus the VALID_CHAR[5] pattern. Host name and browser
                        // type below use the same limits and pattern.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail, 17, 60, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerEmail);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_1 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerEmail + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName))
                    {

                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName, 17, 60, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerHostName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_2 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerHostName + "\r\n");
                            bValid = false;
                        }
                    }

                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType, 17, 60, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalHTTPBrowserType);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_3 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalHTTPBrowserType + "\r\n");
                            bValid = false;
                        }
                    }


                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry))
                    {
                        // Exactly 3 characters matching VALID_CHAR[1].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry, 17, 3, 3, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalShipToCountry);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_4 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalShipToCountry + "\r\n");
                            bValid = false;

                        }

                    }

                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod))
                    {
                        // Exactly 2 characters matching VALID_CHAR[4].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod, 17, 2, 2, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalShippingMethod);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_5 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalShippingMethod + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku))
                    {
                        // 1 to 15 characters under VALID_CHAR[5].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku, 17, 15, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalMerchantProductSKU);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_6 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalMerchantProductSKU + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp))
                    {
                        // Length only, 1 to 15: validateData is false, so VALID_CHAR[3] is not
                        // applied to this text.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp, 17, 15, 1, true, false, Constants.VALID_CHAR[3]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerIp);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_7 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerIp + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni))
                    {
                        // Exactly 10 characters under VALID_CHAR[5].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni, 17, 10, 10, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerANI);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_8 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerANI + "\r\n");
                            bValid = false;
                        }
                    }


                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier))
                    {
                        // Exactly 2 characters under VALID_CHAR[5].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier, 17, 2, 2, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomer2Digits);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_9 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomer2Digits + "\r\n");
                            bValid = false;
                        }
                    }

                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDepartureDate))
                    {
                        // Exactly 8 characters matching VALID_CHAR[1].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDepartureDate, 17, 8, 8, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalDepartureDate);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_10 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalDepartureDate + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdPassengerName))
                    {
                        // Length only, up to 40 characters. Origin, destination and fare basis
                        // below are also length-only checks with their own limits.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdPassengerName, 17, 40, 1, true, false, Constants.VALID_CHAR[3]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalPassengerName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_11 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalPassengerName + "\r\n");
                            bValid = false;
                        }

                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdOrigin))
                    {
                        // Up to 5 characters; origin and destination share the same limits.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdOrigin, 17, 5, 1, true, false, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalOrigin);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_12 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalOrigin + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDest))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDest, 17, 5, 1, true, false, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalDest);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_13 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalDest + "\r\n");
                            bValid = false;
                        }

                    }
                    // Count fields such as number of cities and number of carriers require exactly
                    // two characters, so a single-digit count must still be sent as two
                    // characters.
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCities))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCities, 17, 2, 2, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfCities);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_14 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfCities + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdRoutingCities))
                    {
                        // Routing cities may be up to 59 characters and must match VALID_CHAR[6].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdRoutingCities, 17, 59, 1, true, true, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalRoutingCities);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_15 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalRoutingCities + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriersId))
                    {
                        // Carrier ID must be exactly 3 characters under VALID_CHAR[4].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriersId, 17, 3, 3, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCariersId);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_16 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCariersId + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCarriers))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCarriers, 17, 2, 2, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfAirlineCarriers);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_17 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfAirlineCarriers + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriers))
                    {
                        // Carriers may be up to 53 characters under VALID_CHAR[6].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriers, 17, 53, 1, true, true, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCarriers);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_18 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCarriers + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdFareBasis))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdFareBasis, 17, 24, 1, true, false, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalFareBasis);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_19 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalFareBasis + "\r\n");
                            bValid = false;
                        }
                    }

                    // Passenger count may be 1 to 3 characters under VALID_CHAR[2], unlike the
                    // fixed two-character counts above.
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfPassengers))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfPassengers, 17, 3, 1, true, true, Constants.VALID_CHAR[2]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfPassenger);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_21 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfPassenger + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdCardMemberName))
                    {
                        // Card member name: 1 to 40 characters under VALID_CHAR[5].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdCardMemberName, 17, 40, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCardMemberName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_22 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCardMemberName + "\r\n");
                            bValid = false;
                        }

                    }

                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdeTicketIndicator))
                    {
                        // Exactly one character under VALID_CHAR[6].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdeTicketIndicator, 17, 1, 1, true, true, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalTicketIndicator);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_23 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalTicketIndicator + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdReservationCode))
                    {
                        // The reservation code needs at least 6 and at most 15 characters.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdReservationCode, 17, 15, 6, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalReservationCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_24 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalReservationCode + "\r\n");
                            bValid = false;
                        }
                    }
                    // The CPD block is entered when any of the three CPD fields is non-empty, or
                    // when SecondaryId equals "CPD" exactly (case-sensitive). Inside the block all
                    // three fields are required, so an empty one adds its error, although empty
                    // fields elsewhere are skipped. Example: SecondaryId "CPD" with all three
                    // fields empty adds three errors.
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdVersionNumber) ||
                        !IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldProductCode) ||
                        !IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldId) ||
                        requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId == "CPD")     
                    {
                        if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdVersionNumber))
                        {
                            // Version number: 1 to 2 characters under VALID_CHAR[0], the only use
                            // of that pattern in this class.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdVersionNumber, 16, 2, 1, true, true, Constants.VALID_CHAR[0]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_37 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber + "\r\n");
                                bValid = false;
                            }


                        }
                        else
                        {
                            // Missing and malformed version numbers share one error code.
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_37 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber + "\r\n");
                            bValid = false;
                        }
                        if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldProductCode))
                        {
                            // The good-sold product code must be exactly 4 characters.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldProductCode, 16, 4, 4, true, true, Constants.VALID_CHAR[4]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_38 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode + "\r\n");
                                bValid = false;
                            }
                        }
                        else
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_38 :    " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode + "\r\n");
                            bValid = false;
                        }
                        if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldId))
                        {
                            // 1 to 3 characters under VALID_CHAR[13], used nowhere else in this
                            // class.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldId, 16, 3, 1, true, true, Constants.VALID_CHAR[13]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_39 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId + "\r\n");
                                bValid= false;
                            }
                        }
                        else
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_39 : " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId + "\r\n");
                            bValid = false;
                        }
                    }

                }
                catch (Exception e)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is : " + e.Message + "\r\n");
                    // The timestamp is appended directly after the message text in the exception
                    // message.
                    throw new AuthAPIException("Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is :    " + e.Message + Utility.GetLocalDateTime() + "\r\n");
                }

            }
            // This check sits outside both the null test and the try. The raw string is checked
            // even when the structured object is absent, and an exception here propagates without
            // being wrapped. Its length must be 74 to 301 characters.
            if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNationalStr))
            {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNationalStr, 17, 301, 74, true, true, Constants.VALID_CHAR[3]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditionalDataNational);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  Validator  class  :: ValidateAdditionalDataNational() method Error is APIERR047_25 : " + AuthErrorCodes.ErrorCodeAdditionalDataNational + "\r\n");
                    bValid = false;
                }

            }
            // True only if no check above added an error.
            return bValid;
      }

        /// <summary>
        /// Validates the VerificationInformation fields when that object is present; a null object
        /// leaves the result true. Each non-empty field gets a length check, and every field except
        /// ServiceIdentifier also gets a pattern check. Failures accumulate without stopping.
        /// ServiceIdentifier is the only field that can be required. Exceptions anywhere in the
        /// block are logged and rethrown as AuthAPIException.
        /// </summary>
        public static bool ValidatePrivateUseData2(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            bool bValid = true;
            try
            {
                // A missing VerificationInformation object is not an error here;
                // ValidateVerificationInfoAndPrivateUseData is where absence of verification data
                // is judged.
                if (requestISOMessage.AuthorizationRequestProperties.VerificationInformation != null)
                {
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier))
                    {
                        // Length 1 to 2 only; validateData is false, so VALID_CHAR[7] is not
                        // applied.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier, 2, 2, 1, true, false, Constants.VALID_CHAR[7]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeServiceIdentifier);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :  APIERR063.1 - " + AuthErrorCodes.ErrorCodeServiceIdentifier + "\r\n");
                            bValid = false;
                        }
                    }
                    else
                    {
                        // An empty ServiceIdentifier is an error only in this one case: an
                        // authorization request with the ELVIBEX_TRAVL_ENCASH processing code and
                        // RequestTypeIdentifier "AD".
                        if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && requestISOMessage.AuthorizationRequestProperties.ProcessingCode == Constants.ProcessingCodes.ELVIBEX_TRAVL_ENCASH && requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier == "AD")
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeServiceIdentifier);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is : APIERR063.1 - " + AuthErrorCodes.ErrorCodeServiceIdentifier + "\r\n");
                            bValid = false;
                        }
                    }

                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress))
                    {
                        // The billing address is limited to 20 characters, while the ship-to
                        // address below allows 50.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress, 2, 20, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeBillingAddress);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.4 - " + AuthErrorCodes.ErrorCodeBillingAddress + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber))
                    {
                        // Phone numbers, both billing and ship-to, allow up to 10 characters under
                        // VALID_CHAR[4].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber, 2, 10, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardMemberBillingPhoneNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.7 - " + AuthErrorCodes.ErrorCodeCardMemberBillingPhoneNumber + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode))
                    {
                        // Postal codes, both billing and ship-to, allow up to 9 characters.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode, 2, 9, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeBillingPostalCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.3 - " + AuthErrorCodes.ErrorCodeBillingPostalCode + "\r\n");
                            bValid = false;
                        }

                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmFirstName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmFirstName, 2, 15, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardMemberFirstName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.5 - " + AuthErrorCodes.ErrorCodeCardMemberFirstName + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmLastName))
                    {
                        // Last names, both card member and ship-to, allow up to 30 characters and
                        // first names up to 15.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmLastName, 2, 30, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardMemberLastName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.6 - " + AuthErrorCodes.ErrorCodeCardMemberLastName + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToAddress))
                    {
                        // Ship-to address: 1 to 50 characters under VALID_CHAR[4].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToAddress, 2, 50, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoPostalCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.9 - " + AuthErrorCodes.ErrorCodeShiptoPostalCode + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode))
                    {
                        // After the IsNullOrEmpty test, a further Trim test skips values made only
                        // of spaces, so "   " is neither checked nor reported.
                        if (requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode.Trim() != "" && requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode != null)
                        {
                            // 1 to 3 characters under VALID_CHAR[1].
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode, 2, 3, 1, true, true, Constants.VALID_CHAR[1]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoCountry);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.13 - " + AuthErrorCodes.ErrorCodeShiptoCountry + "\r\n");
                                bValid = false;
                            }
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName, 2, 15, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoFirstName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.10 - " + AuthErrorCodes.ErrorCodeShiptoFirstName + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToLastName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToLastName, 2, 30, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoLastName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.11 - " + AuthErrorCodes.ErrorCodeShiptoLastName + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber, 2, 10, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoPhoneNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.12 - " + AuthErrorCodes.ErrorCodeShiptoPhoneNumber + "\r\n");
                            bValid = false;
                        }
                    }
                    if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode, 2, 9, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePostalCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is :          APIERR063.8 - " + AuthErrorCodes.ErrorCodePostalCode + "\r\n");
                            bValid = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error  in Validator  class  :: ValidatePrivateUseData2() method Error is : " + e.Message + "\r\n");
                throw new AuthAPIException("Error in Validator  class  :: ValidatePrivateUseData2() method Error is :    " + e.Message + "\r\n");
            }

            // Reached only when no exception occurred; false means at least one field added an
            // error.
            return bValid;

        }
        /// <summary>
        /// Takes the first 12 characters as six 2-character pairs, joins them as "p1-p2-p3
        /// p4:p5:p6", and has Convert.ToDateTime parse that text under the current culture. Only
        /// whether parsing succeeds matters; the parsed value is discarded. A string shorter than
        /// 12 characters makes Substring throw, which the catch also turns into false. Characters
        /// after the twelfth are ignored.
        /// </summary>
        internal static bool IsValidDateTimeLocalTrasaction(string val)
        {
            bool bValid = true;
            try
            {
                Convert.ToDateTime(val.Substring(0,2)  + "-" + val.Substring(2,2)  + "-" + val.Substring(4,2) + " " + val.Substring(6,2)  + ":" + val.Substring(8,2) + ":" + val.Substring(10,2)  );
            }
            catch (Exception e)
            {
                
                    // Logs in the tab-separated ERR format and does not rethrow, so callers only
                    // see false.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in Validator class :: IsValidDateTimeLocalTransaction() method Error is : " + e.Message + System.Environment.NewLine);
                
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Checks a 10-digit merchant ID against its final check digit. The first nine digits are
        /// kept, and if their first three digits lie outside 930 to 939 the leading digit is
        /// replaced by 0 before summing. Even indexes 0, 2, 4, 6, 8 are doubled, with 9 subtracted
        /// from results over 9; odd indexes are added as they are. The check digit must be 10 minus
        /// the last digit of the total, or 0 when the total ends in 0.
        /// </summary>
        internal static bool ValidateMerIDMOD9(string MerchantID)
        {
            try
            {

                //check for the 10 digit merchant ID 
                //check for the length & wether all the values are numeric

                String strMerID = MerchantID;
                bool bValid = false;
                long num;
                // Length must be exactly 10 and the text must parse as a long; anything else
                // returns false without a checksum.
                if (strMerID.Length == 10 && long.TryParse(MerchantID, out num))
                {
                    //start of the modchk

                    int idLength = strMerID.Length;

                    //get the last value of the CID
                    long lngChkMer = int.Parse(strMerID.Substring(strMerID.Length - 1, 1));
                    //strip value by removing the check digit at the end
                    strMerID = strMerID.Substring(0, idLength - 1);

                    // Example: for "1234567899" the prefix is 123, outside 930 to 939, so the nine
                    // digits "123456789" become "023456789".
                    int strMerInsti = int.Parse(strMerID.Substring(0, 3));

                    if (strMerInsti < 930 || strMerInsti > 939)
                    {
                        // Substring(1, ...) drops the first digit, and prefixing "0" keeps the
                        // string at nine digits.
                        string merid = strMerID.Substring(1, strMerID.ToString().Length - 1);
                        strMerID = "0" + merid;
                    }

                    idLength = strMerID.Length;

                    long lngEvenSum = 0;
                    long lngOddSum = 0;
                    // Continuing the example: the doubled positions give 0, 6, 10 → 1, 14 → 5 and
                    // 18 → 9, which sum to 21. The other positions give 2 + 4 + 6 + 8 = 20, for a
                    // total of 41.
                    for (int i = 0; i < idLength; i++)
                    {
                        int digit = 0;
                        if (i % 2 == 0)
                        {
                            digit = int.Parse(strMerID.Substring(i, 1)) * 2;
                            if (digit > 9)
                                digit = digit - 9;
                            lngEvenSum = lngEvenSum + digit;
                        }
                        else
                        {
                            lngOddSum = lngOddSum + int.Parse(strMerID.Substring(i, 1));
                        }
                    }
                    // lngEvenSum now holds the combined total of both groups.
                    lngEvenSum = lngEvenSum + lngOddSum;
                    // A total ending in 0 requires a check digit of exactly 0.
                    if (lngEvenSum % 10 == 0 && lngChkMer == 0)
                    {
                        bValid = true;
                        return true;
                    }
                    // The left side reduces to 10 - total % 10. For a total of 41 that is 9, so
                    // "1234567899" is accepted and "1234567898" is not.
                    if (lngEvenSum % 10 != 0 && ((lngEvenSum + (10 - lngEvenSum % 10) - lngEvenSum) == lngChkMer))
                    {
                        bValid = true;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            catch (Exception)
            {
                // Catches everything, including parse failures, so this method never throws to its
                // callers.
                return false;
            }
        }
        /// <summary>
        /// Decides whether the request carries enough verification data. If additional national
        /// data is absent (object and string both null) or the string is empty, at least one listed
        /// VerificationInformation field must be non-null; if all are null, it adds
        /// ErrorCodeInfoVarification and returns false. Every other case returns true.
        /// VerificationInformation is read without a null test, so callers must supply it.
        /// </summary>
        internal static bool ValidateVerificationInfoAndPrivateUseData(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            // The empty-string test is a separate operand of ||, so an empty
            // AdditionalDataNationalStr enters this branch even when the structured
            // AdditionalDataNational object is set.
            if ((requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational == null && requestISOMessage.AuthorizationRequestProperties.AdditionalDataNationalStr == null) || requestISOMessage.AuthorizationRequestProperties.AdditionalDataNationalStr == String.Empty)
            {
                // Only null counts as missing here, unlike the IsNullOrEmpty tests used elsewhere,
                // so a field holding "" is enough to pass.
                if (requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmFirstName == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmLastName == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToAddress == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToLastName == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode == null &&
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.Vli == null)
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeInfoVarification);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError  in Validator  class  :: ValidateVerificationInfoAndPrivateUseData() method Error is : APIERR05518  - " + AuthErrorCodes.ErrorCodeInfoVarification + "\r\n");
                    return false;
                }
                else
                    return true;
            }
            else
                return true;
        }
    
        /// <summary>
        /// Checks the name, street, station location code and postal code of the card acceptor,
        /// each only if non-empty, adding an error for each failure. The result is held in the
        /// static invalidFlag, which each checked field overwrites with its own outcome. So the
        /// returned value reflects the last non-empty field tested, and when all four are empty it
        /// keeps whatever the previous call left (true at start).
        /// </summary>
        internal static bool ValidateCardAcceptorNameLocation(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            int strLength = 0;
            try
            {
                if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name))
                {
                    strLength = requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name.Length;
                    // Name: up to 30 characters, length only, since validateData is false.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name, 21, 30, 1, true, false, Constants.VALID_CHAR[5]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationName);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  AuthorizationMsgFormatter  class  :: ValidateCardAcceptorNameLocation() method Error is :      APIERR043_11 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationName + "\r\n");
                        invalidFlag = false;

                    }
                    else
                        invalidFlag = true;

                }
                if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street))
                {
                    strLength = strLength + requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street.Length;


                    // Street: up to 20 characters, and the only field in this method also matched
                    // against VALID_CHAR[5].
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street, 21, 20, 1, true, true, Constants.VALID_CHAR[5]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationStreet);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  AuthorizationMsgFormatter  class  :: ValidateCardAcceptorNameLocation() method Error is :     APIERR043_12 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationStreet + "\r\n");
                        invalidFlag = false;
                    }
                    else
                        invalidFlag = true;
                }
                if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode))
                {
                    strLength = strLength + requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode.Length;
                    // The station location code allows up to 83 characters and is checked for
                    // length only.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode, 21, 83, 1, true, false, Constants.VALID_CHAR[5]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocation);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  AuthorizationMsgFormatter  class  :: ValidateCardAcceptorNameLocation() method Error is :     APIERR043_11 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationName + "\r\n");
                        invalidFlag = false;
                    }
                    else
                        invalidFlag = true;
                }


                if (!IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode))
                {
                    strLength = strLength + requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode.Length;
                    // Postal code: up to 10 characters, length only.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode, 21, 10, 1, true, false, Constants.VALID_CHAR[5]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  AuthorizationMsgFormatter  class  :: ValidateCardAcceptorNameLocation() method Error is :     APIERR043_2 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode + "\r\n");
                        invalidFlag = false;
                    }
                    else
                        invalidFlag = true;
                }


            }
            catch (Exception ex)
            {
                // The trace line records the generic name-location code rather than the exception
                // text; the thrown exception carries ex.Message followed by a timestamp.
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + " ERR: Error in  AuthorizationMsgFormatter  class  :: ValidateCardAcceptorNameLocation() method Error is :     APIERR043 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocation + "\r\n");
                throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateCardAcceptorNameLocation() method Error is :    " + ex.Message + Utility.GetLocalDateTime() + "\r\n");
            }
            // Returns the shared static flag rather than a local, so its value depends on the
            // order of the field checks above.
            return invalidFlag;
        }
        /// <summary>
        /// Latch for the one-time entry trace in ValidateValue. Once it is true, ValidateValue no
        /// longer consults the debug configuration.
        /// </summary>
        private static bool SetValidateTrace = false;
        /// <summary>
        /// Result holder for ValidateCardAcceptorNameLocation, starting true. Because it is static,
        /// its value carries over from one call of that method to the next.
        /// </summary>
        private static bool invalidFlag = true;
    }
}
