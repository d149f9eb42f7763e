/*
 * Fills an authorization response from its request and sends encoded request strings to the host
 * over one of two connection paths. SetResponseProperties copies each request field that has a
 * value into the response, then sets the action code description. PerformTransaction picks a path
 * from the configured connection type, sends the request string, and turns a non-empty reply into
 * a ResponseISOMessage through ConvertHexToResponseProperties. The static connection and
 * requestHeader are shared by every instance. CreateGWSConnection and CreateDCConnection write
 * into them and GetConnection hands back the connection. Whether connection.Uri is already set
 * decides which setup PerformTransaction runs.
 */
#region using directives
using System;
using Com.Prirevia.Ips.Connection;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Header;
using System.Net;
using Com.Prirevia.Ips.Processor;
#endregion

namespace Com.Prirevia.Ips.Messageformatter
{
	/// <summary>
	/// Contains method for each request message which creates request ISOMessage from
	/// request message and then convert request ISOMessage to binary stream
	/// </summary>
	internal partial class AuthorizationMessageFormatter :Constants
	{
		static bool iSCardIdentifier=false;
		
		/// <summary>
		/// Set the Response Properties from Request ISOMessgae for all common properties.
		/// </summary>
		/// <param name="requestISOMessage"></param>
		/// <param name="actionCode"></param>
		/// <param name="responseISOMessage"></param>
		internal static void SetResponseProperties( RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage, string actionCode)
		{

			// Each field below follows one rule: it is copied only when the request holds a value,
			// so a response field whose request value is empty keeps what the response already
			// had. Here Enum.Format with "d" writes the message type as its underlying integer in
			// decimal, not as the member name.
			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier.ToString()))
				responseISOMessage.AuthorizationResponseProperties.MessageTypeIdentifier
					= Enum.Format(typeof(MessageTypes), requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier, "d");

			if (!Validator.IsNullOrEmpty(Convert.ToString(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber)))
			{
				responseISOMessage.AuthorizationResponseProperties.PrimaryAccountNumber.Insert(0, 
					requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.ToString());
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.ProcessingCode.ToString()))
			{
				// The response takes the processing code as the text ToString returns for the
				// request value. FunctionCode and TransactionCurrencyCode below are handled the
				// same way.
				responseISOMessage.AuthorizationResponseProperties.ProcessingCode =
					requestISOMessage.AuthorizationRequestProperties.ProcessingCode.ToString();
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AmountTransaction))
			{
				responseISOMessage.AuthorizationResponseProperties.AmountTransaction
					= requestISOMessage.AuthorizationRequestProperties.AmountTransaction;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.TransmissionDateAndTime))
			{
				responseISOMessage.AuthorizationResponseProperties.TransmissionDateAndTime =
					requestISOMessage.AuthorizationRequestProperties.TransmissionDateAndTime;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SystemTraceAuditNumber))
			{
				responseISOMessage.AuthorizationResponseProperties.SystemTraceAuditNumber =
					requestISOMessage.AuthorizationRequestProperties.SystemTraceAuditNumber;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime))
			{
				responseISOMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime =
					requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardSettlementDate))
			{
				responseISOMessage.AuthorizationResponseProperties.CardSettlementDate =
					requestISOMessage.AuthorizationRequestProperties.CardSettlementDate;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.FunctionCode.ToString()))
			{
				responseISOMessage.AuthorizationResponseProperties.FunctionCode =
					requestISOMessage.AuthorizationRequestProperties.FunctionCode.ToString();
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.TransactionId))
			{
				responseISOMessage.AuthorizationResponseProperties.TransactionId =
					requestISOMessage.AuthorizationRequestProperties.TransactionId;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AcquiringInstitutionIdCode))
			{
				responseISOMessage.AuthorizationResponseProperties.AcquiringInstitutionIdCode =
					requestISOMessage.AuthorizationRequestProperties.AcquiringInstitutionIdCode;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.ForwardingInstitutionIdCode))
			{
				responseISOMessage.AuthorizationResponseProperties.ForwardingInstitutionIdCode =
					requestISOMessage.AuthorizationRequestProperties.ForwardingInstitutionIdCode;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.Track1Data))
			{
				responseISOMessage.AuthorizationResponseProperties.Track1Data =
					requestISOMessage.AuthorizationRequestProperties.Track1Data;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.Track2Data))
			{
				responseISOMessage.AuthorizationResponseProperties.Track2Data =
					requestISOMessage.AuthorizationRequestProperties.Track2Data;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.RetrievalReferenceNumber))
			{
				responseISOMessage.AuthorizationResponseProperties.RetrievalReferenceNumber =
					requestISOMessage.AuthorizationRequestProperties.RetrievalReferenceNumber;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.ApprovalCode))
			{
				responseISOMessage.AuthorizationResponseProperties.ApprovalCode =
					requestISOMessage.AuthorizationRequestProperties.ApprovalCode;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorTerminalId))
			{
				responseISOMessage.AuthorizationResponseProperties.CardAcceptorTerminalId =
					requestISOMessage.AuthorizationRequestProperties.CardAcceptorTerminalId;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode))
			{
				responseISOMessage.AuthorizationResponseProperties.CardAcceptorIdCode =
					requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode;
			}


			// The name-and-location block moves as one object, and only when at least one of its
			// seven parts has a value. A request with only a postal code still passes the whole
			// object across.
			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode) ||
				!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Region) ||
				!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name) ||
				!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street) ||
				!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.City) ||
				!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode) ||
				!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode))
			{

				responseISOMessage.AuthorizationResponseProperties.CardAcceptorNameLocation =
					requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalResponseData))
			{
				responseISOMessage.AuthorizationResponseProperties.AdditionalResponseData =
					requestISOMessage.AuthorizationRequestProperties.AdditionalResponseData;
			}

			// Unlike most fields, AdditionalDataNational is tested only for null, so an empty
			// value is still carried over.
			if (requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational != null)
			{
				responseISOMessage.AuthorizationResponseProperties.AdditionalDataNational =
					requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational;
			}
			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataPrivate))
			{
				responseISOMessage.AuthorizationResponseProperties.AdditionalDataPrivate =
					requestISOMessage.AuthorizationRequestProperties.AdditionalDataPrivate;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.TransactionCurrencyCode.ToString()))
			{
				responseISOMessage.AuthorizationResponseProperties.TransactionCurrencyCode =
					requestISOMessage.AuthorizationRequestProperties.TransactionCurrencyCode.ToString();
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.ToString()))
			{
				requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation =
					requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.ToString()))
			{
				responseISOMessage.AuthorizationResponseProperties.OriginalDataElements =
					requestISOMessage.AuthorizationRequestProperties.OriginalDataElements;
			}

			// National use data goes to NationalUseDataMsgFormatter only when present and when
			// CalculateReqNationlUseDataLength returns true. SetNUDResponseProperties receives the
			// response's current value, and its return value replaces that value.
			if (requestISOMessage.AuthorizationRequestProperties.NationalUseData != null)
			{
				if (NationalUseDataMsgFormatter.CalculateReqNationlUseDataLength(requestISOMessage.AuthorizationRequestProperties.NationalUseData))
				{
					responseISOMessage.AuthorizationResponseProperties.NationalUseData =
						NationalUseDataMsgFormatter.SetNUDResponseProperties(requestISOMessage.AuthorizationRequestProperties.NationalUseData,
						responseISOMessage.AuthorizationResponseProperties.NationalUseData);
				}
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.ValidationInformation))
			{
				responseISOMessage.AuthorizationResponseProperties.ValidationInformation =
					requestISOMessage.AuthorizationRequestProperties.ValidationInformation;
			}

			// VerificationInformation moves as a whole, and only when its RequestTypeIdentifier
			// has a value.
			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier))
			{
				responseISOMessage.AuthorizationResponseProperties.VerificationInformation =
					requestISOMessage.AuthorizationRequestProperties.VerificationInformation;
			}

			if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.MessageAuthenticationCode))
			{
				responseISOMessage.AuthorizationResponseProperties.MessageAuthenticationCode =
					requestISOMessage.AuthorizationRequestProperties.MessageAuthenticationCode;
			}


			// This trace entry is written on every call, whatever the action code is.
			Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tINF\t Error   in ValidationTransaction() method Error Code is : "
								 + actionCode + Environment.NewLine);
			// Runs last and unconditionally. The response holds the text
			// Utility.GetActionCodeDescription returns for the code, not the code string passed
			// in.
			responseISOMessage.AuthorizationResponseProperties.ActionCode = Utility.GetActionCodeDescription(actionCode);

		}


		#region Communication Properties
		/// <summary>
		/// Static, so PerformTransaction, CreateGWSConnection, CreateDCConnection and GetConnection
		/// in every instance all read or write this one connection. Settings left by one path carry
		/// into later calls.
		/// </summary>
		private static Connection.HttpsConnectionInfo connection = new Connection.HttpsConnectionInfo();
		/// <summary>
		/// Header values for the paymentsdk path. PerformTransaction refills them from
		/// PropertyReader on every such call.
		/// </summary>
		private static RequestHeaderProperties requestHeader = new RequestHeaderProperties();

		/// <summary>
		/// Sends the encoded request string and returns the parsed response. It returns null when
		/// the connection type matches neither path or when the host reply is null or empty. On a
		/// non-empty reply the raw text is also kept in Response.
		/// </summary>
		private ResponseISOMessage PerformTransaction(string strRequestGCAGISO)
		{
			ResponseISOMessage responseGCAGISO = null;
			AuthorizationProcessor httpsProcessor = new AuthorizationProcessor();
			// Used only on the DC path. httpsProcessor builds and sends the paymentsdk request
			// and, on the DC path, only records the request and response text.
			HTTPSRequestProcessor tcpipProcessor = new HTTPSRequestProcessor();

			Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter class :: PerformTransaction() method " + Environment.NewLine);
			// The paymentsdk test ignores case, while the DC test below is an exact comparison, so
			// "dc" matches neither branch and the method returns null.
			if (PropertyReader.CONNECTION_TYPE_PROP.ToLower() == "paymentsdk")
			{
				HttpWebRequest strHttpsRequest;
				// A null Uri marks first use of the shared connection. Only then are the URL and
				// proxy settings read from PropertyReader.
				if (connection.Uri == null)
				{
					connection.Uri = PropertyReader.HTTPS_URL_Prop;

					// Replace inserts ":" and PORT_PROP after every ".com" in the configured URL.
					// A URL that does not contain ".com" gets no port.
					connection.Uri = PropertyReader.HTTPS_URL_Prop.Replace(".com", ".com:" + PropertyReader.PORT_PROP);
					requestHeader.Country = PropertyReader.COUNTRY_PROP;
					requestHeader.Merchnbr = PropertyReader.MERCHANT_NUMBER_PROP;
					requestHeader.Message = PropertyReader.MESSAGE_TYPE_PROP;
					requestHeader.Region = PropertyReader.REGION_PROP;
					requestHeader.Rtind = PropertyReader.ROUTING_INDICATOR_PROP;
					requestHeader.Origin = PropertyReader.ORIGIN_PROP;
					requestHeader.APIVersion = PropertyReader.Api_Version;
					// Proxy use is switched on only by "YES", in any letter case. An auth method
					// other than BASIC, DIGEST or NTLM leaves ProxyType as it was. On this path
					// the Port field holds the proxy port.
					if (PropertyReader.HTTPS_PROXY_PROP.ToUpper() == "YES")
					{
						if (PropertyReader.PROXY_AUTH_METHOD_PROP.ToUpper() == "BASIC")
						{
							connection.ProxyType = ProxyType.Basic;
						}
						else if (PropertyReader.PROXY_AUTH_METHOD_PROP.ToUpper() == "DIGEST")
						{
							connection.ProxyType = ProxyType.Digest;
						}
						else if (PropertyReader.PROXY_AUTH_METHOD_PROP.ToUpper() == "NTLM")
						{
							connection.ProxyType = ProxyType.NTLM;
						}
						connection.Proxy = PropertyReader.HTTPS_PROXY_PROP;
						connection.ProxyAddress = PropertyReader.PROXY_ADDRESS_PROP;
						connection.Port = PropertyReader.PROXY_PORT_PROP;
					}
					else
					{
						// Without a proxy, only Proxy is cleared; the address, port and type keep
						// any earlier values.
						connection.Proxy = null;
					}

					strHttpsRequest = httpsProcessor.CreateHttpsConnection(connection, requestHeader);
				}
				else
				{
					// Later calls skip the URL and proxy setup and only refresh the header. They
					// reuse whatever the shared connection holds, including values written by
					// CreateGWSConnection.
					requestHeader.Country = PropertyReader.COUNTRY_PROP;
					requestHeader.Merchnbr = PropertyReader.MERCHANT_NUMBER_PROP;
					requestHeader.Message = PropertyReader.MESSAGE_TYPE_PROP;
					requestHeader.Region = PropertyReader.REGION_PROP;
					requestHeader.Rtind = PropertyReader.ROUTING_INDICATOR_PROP;
					requestHeader.Origin = PropertyReader.ORIGIN_PROP;
					requestHeader.APIVersion = PropertyReader.Api_Version;
					strHttpsRequest = httpsProcessor.CreateHttpsConnection(GetConnection(), requestHeader);
					// The WWW-Authenticate header follows the stored ProxyType. If adding it
					// throws, the error is only traced and the request is still sent.
					try
					{
						if (connection.ProxyType == Constants.ProxyType.Basic)
						{
							strHttpsRequest.Headers.Add("WWW-Authenticate", "Basic");
						}
						else if (connection.ProxyType == Constants.ProxyType.NTLM)
						{
							strHttpsRequest.Headers.Add("WWW-Authenticate", "NTLM");
						}
						else if (connection.ProxyType == Constants.ProxyType.Digest)
						{
							strHttpsRequest.Headers.Add("WWW-Authenticate", "Digest");
						}
					}
					catch (Exception exHeadersAdd)
					{
						Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tAuthorizationMsgFormatter class :: PerformTransaction() method" +
							" Error Code is : " + exHeadersAdd.Message + Environment.NewLine);
					}
				}
				// PadRight(146, '-') stretches the dash rule to 146 characters for the trace
				// banner.
				Utility.SBTraceInfo.Append("----------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
				Utility.SBTraceInfo.Append("RESPONSE CREATION START                                                                  " + Environment.NewLine);
				Utility.SBTraceInfo.Append("----------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);

				// SendHttpsRequest sends the request string on the prepared HttpWebRequest and
				// returns the reply as a string. The reply is traced in full before parsing.
				string responseGCAGC = httpsProcessor.SendHttpsRequest(strHttpsRequest, strRequestGCAGISO);

				Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tServer Response :  " + responseGCAGC + Environment.NewLine);

				// A null or empty reply leaves the result null and Response unchanged.
				if ((responseGCAGC != null) && (responseGCAGC != ""))
				{
					responseGCAGISO = ConvertHexToResponseProperties(responseGCAGC);// hex response conversion
					Response = responseGCAGC;
				}
				Utility.SBTraceInfo.Append("----------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
				Utility.SBTraceInfo.Append("RESPONSE CREATION END                                                                    " + Environment.NewLine);
				Utility.SBTraceInfo.Append("----------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
			}
			else if (PropertyReader.CONNECTION_TYPE_PROP == "DC")
			{
				httpsProcessor.Request = strRequestGCAGISO;
				// On the DC path, Uri and Port are overwritten from HTTPS_IP_PROP and PORT_PROP on
				// every call, so values from CreateDCConnection do not reach this request. The
				// non-null Uri left here also sends a later paymentsdk call down the reuse branch.
				connection.Uri = PropertyReader.HTTPS_IP_PROP;
				connection.Port = PropertyReader.PORT_PROP;
				var strHttpsRequest = tcpipProcessor.CreateHttpsConnection(connection);
				var responseGCAGC = tcpipProcessor.HandleHttpsRequestandResponse(strHttpsRequest, strRequestGCAGISO);
				httpsProcessor.Response = responseGCAGC;
				if ((responseGCAGC != null) && (responseGCAGC != ""))
				{
					responseGCAGISO = ConvertHexToResponseProperties(responseGCAGC);
					Response = responseGCAGC;
				}
			}
			return responseGCAGISO;
		}
		/// <summary>
		/// Writes every argument into the shared connection and header. Because Uri becomes
		/// non-null, the next paymentsdk PerformTransaction skips its PropertyReader setup and uses
		/// this connection. That call still refills the header fields from PropertyReader, and
		/// APIVersion is not set here.
		/// </summary>
		public void CreateGWSConnection(string HTTP_URL_Prop,
										string METHOD_TYPE_PROP,
										string USER_AGENT_PROP,
										string HTTPS_PROXY_PROP,
										ProxyType ProxyType,
										string HTTPS_PROXY_ADDRESS_PROP,
										string HTTPS_PROXY_PORT_PROP,
										string HTTPS_PROXY_USER_ID_PROP,
										string HTTPS_PROXY_PASSWORD_PROP,
										string MERCHANT_COUNTRY_PROP,
										string MERCHANT_NUMBER_PROP,
										string MESSAGE_TYPE_PROP,
										string REGION_PROP,
										string ROUTING_INDICATOR_PROP,
										string ORIGIN_PROP)
		{
			Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter class :: CreateGWSConnection() method" + Environment.NewLine);
			connection.Uri = HTTP_URL_Prop;
			connection.MethodType = METHOD_TYPE_PROP;
			connection.UserAgent = USER_AGENT_PROP;
			connection.Proxy = HTTPS_PROXY_PROP;
			connection.ProxyAddress = HTTPS_PROXY_ADDRESS_PROP;
			connection.Port = HTTPS_PROXY_PORT_PROP;
			connection.UserId = HTTPS_PROXY_USER_ID_PROP;
			connection.Password = HTTPS_PROXY_PASSWORD_PROP;
			connection.ProxyType = ProxyType;
			requestHeader.Country = MERCHANT_COUNTRY_PROP;
			requestHeader.Merchnbr = MERCHANT_NUMBER_PROP;
			requestHeader.Message = MESSAGE_TYPE_PROP;
			requestHeader.Region = REGION_PROP;
			requestHeader.Rtind = ROUTING_INDICATOR_PROP;
			requestHeader.Origin = ORIGIN_PROP;
		}

		/// <summary>
		/// Sets only the shared Uri and Port; the other connection fields keep their earlier
		/// values.
		/// </summary>
		public void CreateDCConnection(string HTTP_URL_Prop,
										string HTTPS_PORT_PROP)
		{
			Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter class :: CreateDCConnection() method" + Environment.NewLine);
			connection.Uri = HTTP_URL_Prop;
			connection.Port = HTTPS_PORT_PROP;
		}
		/// <summary>
		/// Returns the shared static connection, which PerformTransaction's reuse branch passes to
		/// CreateHttpsConnection.
		/// </summary>
		public Connection.HttpsConnectionInfo GetConnection()
		{
			Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter class :: GetConnection() method" + Environment.NewLine);
			return connection;
		}
		#endregion Communication Properties
	}
}
