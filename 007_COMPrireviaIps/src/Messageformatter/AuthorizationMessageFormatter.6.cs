/*
 * Parses a hex-text ISO authorization response, where each byte arrives as two characters, into a
 * ResponseISOMessage. One StringReader is consumed strictly in order: the header, then the message
 * type, then the primary bitmap, then whatever CreateBitmaps reads, then each present field in
 * ascending bit order. Every read therefore depends on the exact width the previous one consumed.
 * Each field becomes a FieldProperties. It is appended to printResponse, with masking for a few
 * bit numbers, mapped by its table name onto AuthorizationResponseProperties, and kept as raw hex
 * in CollectionResponseHexValue. Failures set _invalidTrace and return null, and only a complete
 * pass sets _hasBeenparsed.
 */
using System;
using System.IO;
using System.Collections;
using Com.Prirevia.Ips.Gcag.Properties;
using System.Text;
namespace Com.Prirevia.Ips.Messageformatter
{
	internal partial class AuthorizationMessageFormatter : Constants
	{
		/// <summary>
		/// trace is the whole response as hex text. With withNull set, fields whose bit is absent
		/// are also run through the mapping with empty values. The method replaces _header,
		/// _messageType, _primaryBitmapStr and _presentFieldList on every call. It only appends to
		/// printResponse and CollectionResponseHexValue, so a second call on the same instance adds
		/// to what the first left there. Callers must treat a null result as failure and look at
		/// _errorMessage and _invalidTrace.
		/// </summary>
		ResponseISOMessage ParseISOGCAGResponse(bool withNull, string trace)
		{
			// Shared by every masking case in the print switch below; it only ever holds the most
			// recently masked field.
			string maskedvalue = "";
			// The entry trace is written only when the debugger property is exactly "ON". The
			// error lines further down are appended to SBTraceInfo whatever that setting is.
			if(PropertyReader.DEBUGGER_FLAG_PROP=="ON"){
			Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.INF+"\t"+"Entered into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method"+Environment.NewLine);
			}
			ResponseISOMessage ISOMessage = new ResponseISOMessage();

			// The single reader never seeks back, so the order of the reads below is the order of
			// the fields in the trace.
			StringReader SR = new StringReader(trace);

			_header = new StringBuilder();
			// Every width in this method is doubled because each byte is two hex characters. For
			// example, a HeaderLength of 6 would consume 12 characters here.
			int HEADER_LEN = 2 * HeaderLength;
			
			try
			{
				// This loop has no end-of-text check. If the trace is shorter than the header, the
				// reader is already exhausted by the message type loop, and its -1 test below
				// catches it.
				for (int i = 0; i < HEADER_LEN; i++)
				{
					int ch = SR.Read();
					_header.Append((char) ch);
				}
			}
			catch (IOException e)
			{
				_errorMessage = "Error occured when reading the Header into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method " + e.Message;
				Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage+Environment.NewLine);
				// Every error exit in this method follows the same order: set _errorMessage,
				// append a trace line, set _invalidTrace, and return null.
				_invalidTrace = true;
				return null;
			}


			_messageType = new StringBuilder();
			// From here on HEADER_LEN is reused as the character count for whatever is being read
			// next, not only for headers.
			HEADER_LEN = 2 * MES_TYPE_LEN;
			// c keeps only the last character read. That is enough for the EOF test after the
			// loop: once the text runs out, every later Read returns -1, including the last one.
			int c = - 1;
			try
			{				
				for (int i = 0; i < HEADER_LEN; i++)
				{
					c = Convert.ToInt32(SR.Read());
					_messageType.Append((char) c);
				}
			}
			catch (IOException e)
			{
				_errorMessage = "Error occured when reading the Message Type into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method " + e.Message;
				Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage+Environment.NewLine);
				_invalidTrace = true;
				return null;
			}
			// The message type is converted and recorded before the EOF test, so an EOF return
			// still leaves its entry in CollectionResponseHexValue.
			ISOMessage.AuthorizationResponseProperties.MessageTypeIdentifier = DataConversion.ConvertHexToString(_messageType.ToString());
			// Unlike the field entries below, this entry is stored as the StringBuilder itself
			// rather than as a string.
			CollectionResponseHexValue.Add("MESSAGE TYPE IDENTIFIER", (StringBuilder)_messageType);
			if (c == -1)
			{
				_errorMessage = "Error occured when reading the Message Type ( EOF reached ) into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
				Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage+Environment.NewLine);
				_invalidTrace = true;
				return null;
			}
			// BMP_LEN counts bytes, so the primary bitmap takes BMP_LEN * 2 characters.
			HEADER_LEN = BMP_LEN*2;
			char[] primaryBitMapCharArray = new char[HEADER_LEN];
			int k ;
		    try
			{                  
                // The block read returns how many characters it copied. If the text is short, the
                // tail of the new array stays '\0'.
                k = SR.Read(primaryBitMapCharArray, 0, HEADER_LEN);                				
			}
			catch (Exception e)
			{
				_errorMessage = "Error occured when reading the bitmap string into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method " + e.Message;
				_invalidTrace = true;
				Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage+Environment.NewLine);
				return null;
			}
			if (k == - 1)
			{
				_errorMessage = "Error occured when reading the bitmap string ( EOF reached ) into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
				Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage+Environment.NewLine);
				_invalidTrace = true;
				return null;
			}
			// The raw bitmap hex is kept in _primaryBitmapStr, separately from the numeric bitmap
			// tested below.
			_primaryBitmapStr = new StringBuilder();
			_primaryBitmapStr.Append(primaryBitMapCharArray);
			_presentFieldList = new ArrayList();
			// CreateBitmaps gets the same reader, positioned just after the primary bitmap,
			// together with that bitmap's characters and length. The loop below tests
			// _primaryBitMap and _secondaryBitMap, so they must hold the bitmap values by the time
			// this returns. A result of 2 means the second bitmap is in use, and -1 means failure.
			int noOfBitMaps = CreateBitmaps(SR, primaryBitMapCharArray, HEADER_LEN);
			
			// No _errorMessage is set on this path; whatever CreateBitmaps left in it stands.
			if (noOfBitMaps == - 1)
			{
				_invalidTrace = true;
				return null;
			}
			// responseValue and llValue live outside the loop, so they carry over from one field
			// to the next. A length type other than 1, 2 or 3 reads nothing and passes on the
			// previous field's contents.
			char[] responseValue = new char[1];
			string llValue = "";
			// bitNo is a zero-based index into FIELD_LEN_TYPE, MAX_FIELD_LEN and FIELD_NAME, and
			// the error messages report bitNo + 1 as the field number. All 128 indices are visited
			// even with one bitmap; indices 64 to 127 then never count as present.
			for (int bitNo = 0; bitNo < 128; bitNo++)
			{
				bool bitPresent = false;
			
				if (bitNo < 64)
				{
					// With a second bitmap, index 0 is the bit that announces it rather than a
					// data field, so the index moves on to 1 before testing. With one bitmap,
					// index 0 is tested like any other bit.
					if (noOfBitMaps == 2 && bitNo == 0)
					{
						//First bit of second string assumed to be present
						bitNo++;
					}
					// Bits are counted from the most significant end. Index 0 tests 1L << 63, and
					// index 2 tests 1L << 61, the third bit from the top of the primary bitmap.
					if (((1L << (63 - bitNo)) & _primaryBitMap) != 0)
					{
						bitPresent = true;
					}
				}
				else
				{
					// This is the same scheme shifted by 64. Index 64 tests 1L << 63, the sign bit
					// of _secondaryBitMap, and index 127 tests 1L << 0.
					if (noOfBitMaps == 2 && ((1L << (127 - bitNo)) & _secondaryBitMap) != 0)
					{
						bitPresent = true;
					}
				}
				if (bitPresent)
				{
					// Type 1 is fixed width. Type 2 has a two-byte length prefix (4 characters)
					// and type 3 a three-byte prefix (6 characters). The value that follows the
					// prefix is read in the same way in both variable cases.
					switch (FIELD_LEN_TYPE[bitNo])
					{
						
						case 1: 
							// A fixed field always consumes its full table width. For example, a
							// MAX_FIELD_LEN of 6 reads 12 characters.
							HEADER_LEN = (MAX_FIELD_LEN[bitNo]) * 2;
							responseValue = new char[HEADER_LEN];
							
							try
							{
								k = SR.Read(responseValue, 0, HEADER_LEN);
							}
							catch (Exception e)
							{
								_errorMessage = "Error occured when reading the " + e.Message + (bitNo + 1) + " string into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								_invalidTrace = true;
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								return null;
							}
							if (k == - 1)
							{
								_errorMessage = "Error occured when reading the " + (bitNo + 1) + " string ( EOF reached ) into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								_invalidTrace = true;
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								return null;
							}
							// Fixed fields have no length prefix, so llValue is cleared. The
							// variable cases below leave their prefix hex in llValue, and it is
							// handed to FieldProperties.
							llValue = "";
							break;

						
						case 2: 
							char[] llVarValue = new char[4];
							try
							{
								k = SR.Read(llVarValue, 0, 4);
							}
							catch (Exception e)
							{
								_errorMessage = "Error occured when reading the " + e.Message + (bitNo + 1) + " string's LL value into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							if (k == - 1)
							{
								_errorMessage = "Error occured when reading the " + (bitNo + 1) + " string's LL value ( EOF reached ) into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							llValue =  new string(llVarValue);
							// The prefix is first converted from hex to text, then parsed as a
							// decimal number. For example, if the conversion gives "12", the field
							// is 12 bytes and 24 characters are read next. A prefix that does not
							// convert to digits makes Convert.ToInt32 throw, which ends the parse.
							string stringToConvert = DataConversion.ConvertHexToString(llValue);
							
							int convertedLen = 0;
							try
							{
								convertedLen = Convert.ToInt32(stringToConvert);
							}
							catch (Exception e)
							{
								_errorMessage = "Problem calculating length of LLVAR: " + FIELD_NAME[bitNo] + "into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method " + e.Message;
								_invalidTrace = true;
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								return null;
							}
							// The declared length is held to the table maximum. A longer one ends
							// the parse rather than reading on into the following fields.
							if (convertedLen > MAX_FIELD_LEN[bitNo])
							{
								_errorMessage = "The length of " + (bitNo + 1) + "th field " + FIELD_NAME[bitNo] + "is more that allowed into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								_invalidTrace = true;
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								return null;
							}
							// A zero length allocates an empty array and reads nothing, which
							// leaves the field value empty.
							HEADER_LEN = convertedLen * 2;
							responseValue = new char[HEADER_LEN];
							try
							{
								k = SR.Read(responseValue, 0, HEADER_LEN);
							}
							catch (Exception e)
							{
								_errorMessage = "Error occured when reading the " + e + (bitNo + 1) + " string into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								_invalidTrace = true;
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								return null;
							}
							if (k == - 1)
							{
								_errorMessage = "Error occured when reading the " + (bitNo + 1) + " string ( EOF reached ) into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							break;
						
						
						case 3: 
							char[] lllVarValue = new char[6];
							try
							{
								k = SR.Read(lllVarValue, 0, 6);
							}
							catch (Exception e)
							{
								_errorMessage = "Error occured when reading the " + e.Message + (bitNo + 1) + " string's LLL value into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							if (k == - 1)
							{
								_errorMessage = "Error occured when reading the " + (bitNo + 1) + " string's LLL value ( EOF reached ) into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							llValue =  new string(lllVarValue);
							// This follows the same conversion as the two-byte case. For example,
							// a converted "120" means 120 bytes, so 240 characters are read.
							string strToConv = DataConversion.ConvertHexToString(llValue);
							
							int convLen = 0;
							try
							{
								convLen = Convert.ToInt32(strToConv);
							}
							catch (Exception e)
							{
								_errorMessage = "Problem calculating length of LLLVAR: " + e.Message +  FIELD_NAME[bitNo];
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							// The same upper bound applies as for two-byte prefixes.
							if (convLen > MAX_FIELD_LEN[bitNo])
							{
								_errorMessage = "The length of " + (bitNo + 1) + "th field " + FIELD_NAME[bitNo] + "is more that allowed";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							HEADER_LEN = convLen * 2;
							responseValue = new char[HEADER_LEN];
							try
							{
								k = SR.Read(responseValue, 0, HEADER_LEN);
							}
							catch (IOException e)
							{
								_errorMessage = "Error occured when reading the " + (bitNo + 1) + " string into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\tERR\t" + _errorMessage + "    " + e + "\r\n");
								_invalidTrace = true;
								return null;
							}
							if (k == - 1)
							{
								_errorMessage = "Error occured when reading the " + (bitNo + 1) + " string ( EOF reached ) into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
								Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
								_invalidTrace = true;
								return null;
							}
							break;
						
					}

					
					// FieldProperties receives the zero-based index, the three table entries,
					// FORMAT_EBCDIC as the format, the prefix hex (empty for fixed fields) and the
					// value hex. The Values, Length and GetAsciiValue members used below are taken
					// from this object.
					FieldProperties respField = new FieldProperties(bitNo, FIELD_NAME[bitNo], MAX_FIELD_LEN[bitNo], FIELD_LEN_TYPE[bitNo], FORMAT_EBCDIC, llValue, new string(responseValue));


					// For bit numbers 1, 35, 45, 52 and 53, printResponse gets the field's Length
					// followed by a masked value instead of the hex. Bit 1 uses a different set of
					// masking arguments from the other four. Every other field is appended as its
					// BitNo followed directly by its raw hex.
					switch(respField.BitNo)
					{
						case 1:
							maskedvalue=Utility.PerformHexMasking(respField.Values, false, true, 10, 12);
							printResponse.Append(respField.Length+maskedvalue);
							break;
						case 35:
							maskedvalue=Utility.PerformHexMasking(respField.Values, true, false, 0, 0);
							printResponse.Append(respField.Length+maskedvalue);
							break;
						case 45 :
							maskedvalue=Utility.PerformHexMasking(respField.Values, true, false, 0, 0);
							printResponse.Append(respField.Length+maskedvalue);
							break;
						case 52:
							maskedvalue=Utility.PerformHexMasking(respField.Values, true, false, 0, 0);
							printResponse.Append(respField.Length+maskedvalue);
							break;
						case 53:
							maskedvalue=Utility.PerformHexMasking(respField.Values, true, false, 0, 0);
							printResponse.Append(respField.Length + maskedvalue);
							break;
						default:
							printResponse.Append(respField.BitNo+respField.Values);
							break;
					}

					// Dispatch is by table name, not by index, so it follows whatever FIELD_NAME
					// holds. Names not listed here still go into printResponse above, but they are
					// not mapped and get no entry in CollectionResponseHexValue.
					switch (respField.Name)
					{
						
						case "PRIMARY ACCOUNT NUMBER (PAN)": 
							// The PAN is inserted at position 0 of the existing
							// PrimaryAccountNumber rather than assigned, so any text already there
							// ends up after it.
							ISOMessage.AuthorizationResponseProperties.PrimaryAccountNumber.Insert(0,respField.GetAsciiValue());
							CollectionResponseHexValue.Add("PRIMARY ACCOUNT NUMBER (PAN)",respField.Values);
							break;
						
						
						case "PROCESSING CODE": 
							ISOMessage.AuthorizationResponseProperties.ProcessingCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("PROCESSING CODE",respField.Values);
							break;
						
						
						case "AMOUNT, TRANSACTION": 
							ISOMessage.AuthorizationResponseProperties.AmountTransaction = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("AMOUNT, TRANSACTION",respField.Values);
							break;
						
						
						case "DATE AND TIME, TRANSMISSION": 							
							ISOMessage.AuthorizationResponseProperties.TransmissionDateAndTime = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("DATE AND TIME, TRANSMISSION",respField.Values);							
							break;
						
						
						case "SYSTEMS TRACE AUDIT NUMBER": 
							ISOMessage.AuthorizationResponseProperties.SystemTraceAuditNumber = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("SYSTEMS TRACE AUDIT NUMBER",respField.Values);
							break;
						
						
						case "DATE AND TIME, LOCAL TRANSACTION": 
							ISOMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime = respField.GetAsciiValue();							
							CollectionResponseHexValue.Add("DATE AND TIME, LOCAL TRANSACTION",respField.Values);
							break;
						
						
						case "DATE, SETTLEMENT": 
							ISOMessage.AuthorizationResponseProperties.CardSettlementDate = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("DATE, SETTLEMENT",respField.Values);							
							break;
						
						
						case "AMOUNTS, ORIGINAL": 
							ISOMessage.AuthorizationResponseProperties.AmountOriginal = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("AMOUNTS, ORIGINAL",respField.Values);
							break;
						
						
						case "ACQUIRER REFERENCE DATA": 
							ISOMessage.AuthorizationResponseProperties.TransactionId = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("ACQUIRER REFERENCE DATA",respField.Values);
							break;
						
						
						case "ACQUIRING INSTITUTION IDENTIFICATION CODE": 
							ISOMessage.AuthorizationResponseProperties.AcquiringInstitutionIdCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("ACQUIRING INSTITUTION IDENTIFICATION CODE",respField.Values);
							break;
						
						
						case "RETRIEVAL REFERENCE NUMBER": 
							ISOMessage.AuthorizationResponseProperties.RetrievalReferenceNumber = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("RETRIEVAL REFERENCE NUMBER",respField.Values);
							break;
						
						
						case "APPROVAL CODE": 
							ISOMessage.AuthorizationResponseProperties.ApprovalCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("APPROVAL CODE",respField.Values);
							break;
						
						
						case "ACTION CODE": 
							// The property stores the description from GetActionCodeDescription,
							// while the hex collection keeps the raw code.
							string actionCode = respField.GetAsciiValue();
							ISOMessage.AuthorizationResponseProperties.ActionCode = Utility.GetActionCodeDescription(actionCode);	
							CollectionResponseHexValue.Add("ACTION CODE",respField.Values);
							break;
						
						
						case "CARD ACCEPTOR TERMINAL IDENTIFICATION": 
							ISOMessage.AuthorizationResponseProperties.CardAcceptorTerminalId = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("CARD ACCEPTOR TERMINAL IDENTIFICATION",respField.Values);
							break;
						
						
						case "CARD ACCEPTOR IDENTIFICATION CODE": 
							ISOMessage.AuthorizationResponseProperties.CardAcceptorIdCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("CARD ACCEPTOR IDENTIFICATION CODE",respField.Values);
							break;
						
						
						case "ADDITIONAL RESPONSE DATA": 
							ISOMessage.AuthorizationResponseProperties.AdditionalResponseData = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("ADDITIONAL RESPONSE DATA",respField.Values);
							break;
						
						
						case "CURRENCY CODE, TRANSACTION": 
							ISOMessage.AuthorizationResponseProperties.TransactionCurrencyCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("CURRENCY CODE, TRANSACTION",respField.Values);
							break;
						
						
						case "AMOUNT, ADDITIONAL": 
							ISOMessage.AuthorizationResponseProperties.AdditionalAmount = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("AMOUNT, ADDITIONAL",respField.Values);
							break;
						
						
						case "INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA": 
							// The hex is laid out as follows. Characters 0 to 7 hold the version
							// name and 8 to 11 the version number, kept as hex. Characters 12 and
							// 13 hold a one-byte length L. After that come L − 2 bytes of
							// cryptogram and a two-byte response code.
							string iccData = respField.Values;
							int lengthOfIccData = 0;
							// Exactly 12 characters means only the header is present and goes to
							// the else branch. More than 12 must also carry L and the data it
							// covers.
							if (iccData.Length > 12)
							{
								string responseCode = null;
								ISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionName = DataConversion.ConvertHexToString(iccData.Substring(0, 8));
								ISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionNumber = iccData.Substring(8, 4);
								lengthOfIccData = DataConversion.convertHEXToDecimal(iccData.Substring(12, 2));
								// L covers the cryptogram plus the two-byte response code, so
								// values below 2 are rejected. A string too short to hold both is
								// also rejected. For example, L = 10 needs at least 14 + 16 + 4 =
								// 34 characters.
								if (lengthOfIccData < 2 || iccData.Length < 14 + (lengthOfIccData - 2) * 2 + 4)
								{
									_errorMessage = "The length of ICC related data " + lengthOfIccData + " does not match the field data into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
									Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
									_invalidTrace = true;
									return null;
								}
								ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram = iccData.Substring(14,(lengthOfIccData - 2) * 2);
								// The length argument reduces to 4 characters, that is two bytes.
								// With L = 10 the cryptogram takes characters 14 to 29 and the
								// response code takes 30 to 33.
								responseCode = DataConversion.convertHexToASCII(iccData.Substring(14 + (lengthOfIccData - 2) * 2, 14 + (lengthOfIccData - 2) * 2 + 4 - (14 + (lengthOfIccData - 2) * 2)));
								
								// 00, 08, 10 and 11 map to the issuer-approved text, and 01 and 02
								// to the referral text. Z3 and Y3 each have their own text, and in
								// every one of these cases the code is written in front of it. Any
								// other code stores IssuerDec alone, without the code.
								switch (responseCode)
								{
									
									case "00": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "00 " + IssuerApprovedData;
										break;
									
									
									case "08": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "08 " + IssuerApprovedData;
										break;
									
									
									case "10": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "10 " + IssuerApprovedData;
										break;
									
									
									case "11": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "11 " + IssuerApprovedData;
										break;
									
									
									case "01": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "01 " + IsuerRefral;
										break;
									
									
									case "02": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "02 " + IsuerRefral;
										break;
									
									
									case "Z3": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "Z3 " + OnlineDeclined;
										break;
									
									
									case "Y3": 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = "Y3 " + OnlineApproved;
										break;
									
									
									default: 
										ISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode = IssuerDec;
										break;
									
								}

								// Script data starts at the fixed offset 36, whatever L is. With L
								// = 10 the response code ends at 34, so characters 34 and 35 go
								// into neither property.
								if (iccData.Length >= 36)
								{
									ISOMessage.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData = iccData.Substring(36);
								}

								
							}
							else
							{
								// This branch covers 12 characters or fewer. Exactly 12 keeps only
								// the two header parts; fewer fails.
								if (iccData.Length < 12)
								{
									_errorMessage = "The length of ICC related data header does not match the field data into AuthorizationMsgFormatter  class  :: ParseISOGCAGResponse() method";
									Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" + _errorMessage + "    \r\n");
									_invalidTrace = true;
									return null;
								}
								ISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionName = DataConversion.ConvertHexToString(iccData.Substring(0, 8));
								ISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionNumber = iccData.Substring(8, 4);
							}
							// The hex entry is added after the ICC parsing, so an ICC error return
							// leaves no ICC entry in the collection.
							CollectionResponseHexValue.Add("INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA",respField.Values);
							break;
						
						
						case "NATIONAL USE DATA1": 
							string nationaldata1 = respField.Values;
							string groupData=string.Empty;
							string strblockData=string.Empty;
							string strDelimit=string.Empty;

								// Characters 0 to 9 are converted, 10 to 17 are kept as hex, and
								// anything from 18 on is converted. For example, 24 characters
								// give 5 converted bytes, a 4-byte hex block and 3 converted
								// bytes. Each part is taken only when the string is long enough,
								// so a short value produces a shorter result.
								if (nationaldata1.Length >= 10)
								{
									groupData = DataConversion.ConvertHexToString(respField.Values.Substring(0,10));
								}
								if(nationaldata1.Length >= 18)
								{
									strblockData = respField.Values.Substring(10,8);
								}
							    if(nationaldata1.Length > 18)
							    {
							    	strDelimit = DataConversion.ConvertHexToString(respField.Values.Substring(18,respField.Values.Length-18));
							    }
							    ISOMessage.AuthorizationResponseProperties.NationalUseData1 = groupData + strblockData + strDelimit; 
							    CollectionResponseHexValue.Add("NATIONAL USE DATA1",respField.Values);
							break;
						
						
						case "NATIONAL USE DATA2": 
							// This property is a parsed structure built from the ASCII value by
							// NationalUseDataMsgFormatter, not a plain string.
							ISOMessage.AuthorizationResponseProperties.NationalUseData = NationalUseDataMsgFormatter.ParseNationalUseData(respField.GetAsciiValue());
							CollectionResponseHexValue.Add("NATIONAL USE DATA2",respField.Values);
							break;
						
						
						case "PRIVATE USE DATA1": 
							ISOMessage.AuthorizationResponseProperties.ValidationInformation = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("PRIVATE USE DATA1",respField.Values);
							break;
						
						
						case "PRIVATE USE DATA2": 
							ISOMessage.AuthorizationResponseProperties.VerificationInformation.RequestTypeIdentifier = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("PRIVATE USE DATA2",respField.Values);
							break;
						
						
						case "FUNCTION CODE": 
							ISOMessage.AuthorizationResponseProperties.FunctionCode = respField.GetAsciiValue().ToString();
							CollectionResponseHexValue.Add("FUNCTION CODE",respField.Values);
							break;
						
						
						// Both "AMOUNT ADDITIONAL" and "AMOUNT, ADDITIONAL" write
						// AdditionalAmount. If both are present, the one at the higher index is
						// handled later and its value is kept.
						case "AMOUNT ADDITIONAL": 
							ISOMessage.AuthorizationResponseProperties.AdditionalAmount = respField.GetAsciiValue().ToString();
							CollectionResponseHexValue.Add("AMOUNT ADDITIONAL",respField.Values);
							break;
						
						
						case "MESSAGE REASON CODE": 
							ISOMessage.AuthorizationResponseProperties.MessageReasonCode = respField.GetAsciiValue().ToString();
							CollectionResponseHexValue.Add("MESSAGE REASON CODE",respField.Values);
							break;
						
						
						case "PRIMARY ACCOUNT NUMBER, EXTENDED": 
							ISOMessage.AuthorizationResponseProperties.PrimaryAccountNumberExtended = respField.GetAsciiValue().ToString();
							CollectionResponseHexValue.Add("PRIMARY ACCOUNT NUMBER, EXTENDED",respField.Values);
							break;
						
						
						case "KEY MANAGEMENT DATA": 
							// Key management data is parsed from the raw hex, not from
							// GetAsciiValue, unlike most fields here.
							ISOMessage.AuthorizationResponseProperties.KeyManagementData = KeyManagementDataMsgFormatter.ParseKeyManagementData(respField.Values);
							CollectionResponseHexValue.Add("KEY MANAGEMENT DATA",respField.Values);
							break;

					}
				}
				else if (withNull)
				{
					FieldProperties respField = new FieldProperties(bitNo, FIELD_NAME[bitNo], MAX_FIELD_LEN[bitNo], FIELD_LEN_TYPE[bitNo], - 1, "", "");
					
					switch (respField.Name)
					{
						
						case "PRIMARY ACCOUNT NUMBER (PAN)": 
							ISOMessage.AuthorizationResponseProperties.PrimaryAccountNumber.Insert(0,respField.GetAsciiValue());
							CollectionResponseHexValue.Add("PRIMARY ACCOUNT NUMBER (PAN)",respField.Values);
							break;
						
						
						case "PROCESSING CODE": 
							// Here the processing code goes through Enum.Format with
							// ProcessingCodes and the "d" format instead of being assigned
							// directly as in the present-field branch.
							ISOMessage.AuthorizationResponseProperties.ProcessingCode = Enum.Format(typeof(ProcessingCodes), respField.GetAsciiValue(), "d");
							CollectionResponseHexValue.Add("PROCESSING CODE",respField.Values);
							break;
						
						
						case "AMOUNT, TRANSACTION": 
							ISOMessage.AuthorizationResponseProperties.AmountTransaction = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("AMOUNT, TRANSACTION",respField.Values);
							break;
						
						
						case "DATE AND TIME, TRANSMISSION": 
							ISOMessage.AuthorizationResponseProperties.TransmissionDateAndTime = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("DATE AND TIME, TRANSMISSION",respField.Values);
							break;
						
						
						case "SYSTEMS TRACE AUDIT NUMBER": 
							ISOMessage.AuthorizationResponseProperties.SystemTraceAuditNumber = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("SYSTEMS TRACE AUDIT NUMBER",respField.Values);
							break;
						
						
						case "DATE AND TIME, LOCAL TRANSACTION": 
							ISOMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("DATE AND TIME, LOCAL TRANSACTION",respField.Values);
							break;
						
						
						case "DATE, SETTLEMENT": 
							ISOMessage.AuthorizationResponseProperties.CardSettlementDate = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("DATE, SETTLEMENT",respField.Values);
							break;
						
						
						case "AMOUNTS, ORIGINAL": 
							ISOMessage.AuthorizationResponseProperties.AmountOriginal = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("AMOUNTS, ORIGINAL",respField.Values);
							break;
						
						
						case "ACQUIRER REFERENCE DATA": 
							ISOMessage.AuthorizationResponseProperties.TransactionId = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("ACQUIRER REFERENCE DATA",respField.Values);
							break;
						
						
						case "ACQUIRING INSTITUTION IDENTIFICATION CODE": 
							ISOMessage.AuthorizationResponseProperties.AcquiringInstitutionIdCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("ACQUIRING INSTITUTION IDENTIFICATION CODE",respField.Values);
							break;
						
						
						case "RETRIEVAL REFERENCE NUMBER": 
							ISOMessage.AuthorizationResponseProperties.RetrievalReferenceNumber = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("RETRIEVAL REFERENCE NUMBER",respField.Values);
							break;
						
						
						case "APPROVAL CODE": 
							ISOMessage.AuthorizationResponseProperties.ApprovalCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("APPROVAL CODE",respField.Values);
							break;
						
						
						case "ACTION CODE": 
							string actionCode = respField.GetAsciiValue();
							ISOMessage.AuthorizationResponseProperties.ActionCode = Utility.GetActionCodeDescription(actionCode);
							CollectionResponseHexValue.Add("ACTION CODE",respField.Values);
							break;
						
						
						case "CARD ACCEPTOR TERMINAL IDENTIFICATION": 
							ISOMessage.AuthorizationResponseProperties.CardAcceptorTerminalId = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("CARD ACCEPTOR TERMINAL IDENTIFICATION",respField.Values);
							break;
						
						
						case "CARD ACCEPTOR IDENTIFICATION CODE": 
							ISOMessage.AuthorizationResponseProperties.CardAcceptorIdCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("CARD ACCEPTOR IDENTIFICATION CODE",respField.Values);
							break;
						
						
						case "ADDITIONAL RESPONSE DATA": 
							ISOMessage.AuthorizationResponseProperties.AdditionalResponseData = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("ADDITIONAL RESPONSE DATA",respField.Values);
							break;
						
						
						case "CURRENCY CODE, TRANSACTION": 
							ISOMessage.AuthorizationResponseProperties.TransactionCurrencyCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("CURRENCY CODE, TRANSACTION",respField.Values);
							break;
						
						
						case "AMOUNT, ADDITIONAL": 
							ISOMessage.AuthorizationResponseProperties.AdditionalAmount = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("AMOUNT, ADDITIONAL",respField.Values);
							break;
						
						
						case "INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA": 
							// For an absent field only the hex entry is recorded; IccRelatedData
							// is left as it was. This switch has no "NATIONAL USE DATA2" case, so
							// NationalUseData is not set for an absent field.
							CollectionResponseHexValue.Add("INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA",respField.Values);
							break;
						
						
						case "NATIONAL USE DATA1": 
							// This part works like the present-field branch: each of the three
							// parts is taken only if Values is long enough for it.
							string strNationalData1 = respField.Values;
							string grpData=string.Empty;
							string strblkData=string.Empty;
							string strDel=string.Empty;
							
							
							if (strNationalData1.Length >= 10)
							{
								grpData = DataConversion.ConvertHexToString(respField.Values.Substring(0,10));
							}
							if(strNationalData1.Length >= 18)
							{
								strblkData = respField.Values.Substring(10,8);
							}
							if(strNationalData1.Length > 18)
							{
								strDel = DataConversion.ConvertHexToString(respField.Values.Substring(18,respField.Values.Length-18));
							}
						    ISOMessage.AuthorizationResponseProperties.NationalUseData1 = grpData + strblkData + strDel; 
						    CollectionResponseHexValue.Add("NATIONAL USE DATA1",respField.Values);
							break;
						
						
						case "PRIVATE USE DATA1": 
							ISOMessage.AuthorizationResponseProperties.ValidationInformation = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("PRIVATE USE DATA1",respField.Values);
							break;
						
						
						case "PRIVATE USE DATA2": 
							ISOMessage.AuthorizationResponseProperties.VerificationInformation.RequestTypeIdentifier = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("PRIVATE USE DATA2",respField.Values);
							break;
						
						
						case "FUNCTION CODE": 
							ISOMessage.AuthorizationResponseProperties.FunctionCode = respField.GetAsciiValue();
							CollectionResponseHexValue.Add("FUNCTION CODE",respField.Values);
							break;
						
						
						case "AMOUNT ADDITIONAL": 
							ISOMessage.AuthorizationResponseProperties.AdditionalAmount = respField.GetAsciiValue().ToString();
							CollectionResponseHexValue.Add("AMOUNT ADDITIONAL",respField.Values);
							break;
						
						
						case "MESSAGE REASON CODE": 
							ISOMessage.AuthorizationResponseProperties.MessageReasonCode = respField.GetAsciiValue().ToString();
							CollectionResponseHexValue.Add("MESSAGE REASON CODE",respField.Values);
							break;
						
						
						case "PRIMARY ACCOUNT NUMBER, EXTENDED": 
							ISOMessage.AuthorizationResponseProperties.PrimaryAccountNumberExtended = respField.GetAsciiValue().ToString();
							CollectionResponseHexValue.Add("PRIMARY ACCOUNT NUMBER, EXTENDED",respField.Values);
							break;
						
						
						case "KEY MANAGEMENT DATA": 
							ISOMessage.AuthorizationResponseProperties.KeyManagementData = KeyManagementDataMsgFormatter.ParseKeyManagementData(respField.Values);
							CollectionResponseHexValue.Add("KEY MANAGEMENT DATA",respField.Values);
							break;
							
					}
				}
			}
			// This point is reached only after all 128 indices have been processed without an
			// error return.
			_hasBeenparsed = true;
			return ISOMessage;
		}	
	}	
}
