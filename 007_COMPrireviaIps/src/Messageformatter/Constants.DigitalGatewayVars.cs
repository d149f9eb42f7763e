using System;

namespace Com.Prirevia.Ips.Messageformatter
{
	/// <summary>
	/// Class Constants.
	/// </summary>
	public abstract partial class Constants
	{
		/// <summary>
		/// The _header
		/// </summary>
		public System.Text.StringBuilder _header = null;
		/// <summary>
		/// The _message type
		/// </summary>
		public System.Text.StringBuilder _messageType = null;
		/// <summary>
		/// The _primary bitmap string
		/// </summary>
		public System.Text.StringBuilder _primaryBitmapStr = null;
        /// <summary>
        /// The _secondary bitmap string
        /// </summary>
        public System.Text.StringBuilder _secondaryBitmapStr = null;
        /// <summary>
        /// The _primary bit map
        /// </summary>
		public long _primaryBitMap = 0;
        /// <summary>
        /// The _secondary bit map
        /// </summary>
		public long _secondaryBitMap = 0;
        /// <summary>
        /// The _present field list
        /// </summary>
		public System.Collections.ArrayList _presentFieldList = null;
		//fields added to set the parsing and invalid trace data for the message.
		/// <summary>
		/// The _has been parsed
		/// </summary>
		public bool _hasBeenparsed = false;
		/// <summary>
		/// The _invalid trace
		/// </summary>
		public bool _invalidTrace = false;
		/// <summary>
		/// The _error message
		/// </summary>
		public string _errorMessage = null;
		#region "Constants"

		/// <summary>
		/// The _header length
		/// </summary>
		public int _headerLength = 0;

		// Field length types
		public const int LEN_FIXED = 1;
		/// <summary>
		/// These are length-type codes, not lengths. They are distinct identifiers and not
		/// consecutive by name (LEN_LLLVAR_N is 9, LEN_LLVAR_ANS is 7). Match on the constant,
		/// never on arithmetic between them.
		/// </summary>
		public const int LEN_LLVAR = 2;
		public const int LEN_LLLVAR = 3;
		public const int LEN_FIXED_N = 4;
		public const int LEN_FIXED_ANS = 5;
		public const int LEN_LLVAR_N = 6;
		public const int LEN_LLLVAR_N = 9;
		public const int LEN_LLVAR_ANS = 7;
		public const int LEN_LLLVAR_ANS = 8;
		public const int LEN_LLLVAR_ADD = 10;
		public const int LEN_LLLVAR_ICC = 11;

		// Bit numbers
		public const int BitOne = 1;
		/// <summary>
		/// Bit numbers are 1-based field positions in the bitmap. Bit one flags the presence of the
		/// secondary bitmap.
		/// </summary>
		public const int BitTwo = 2;
		public const int BitThree = 3;
		public const int BitFour = 4;
		public const int BitFive = 5;
		public const int BitSix = 6;
		public const int BitSeven = 7;
		public const int BitEight = 8;
		public const int BitNine = 9;
		public const int BitTen = 10;
		public const int BitEleven = 11;
		public const int BitTweleve = 12;
		public const int BitThirteen = 13;
		public const int BitFourteen = 14;
		public const int BitFfteen = 15;
		public const int BitSixteen = 16;
		public const int BitSeventeen = 17;
		public const int BitEighteen = 18;
		public const int BitNineteen = 19;
		public const int BitTwenty = 20;
		public const int BitTwentyOne = 21;
		public const int BitTwentyTwo = 22;
		public const int BitTwentyThree = 23;
		public const int BitTwentyFour = 24;
		public const int BitTwentyFive = 25;
		public const int BitTwentySix = 26;
		public const int BitTwentySeven = 27;
		public const int BitTwentyEight = 28;
		public const int BitTwentyNine = 29;
		public const int BitThirty = 30;
		public const int BitThirtyOne = 31;
		public const int BitThirtyTwo = 32;
		public const int BitThirtyThree = 33;
		public const int BitThirtyFour = 34;
		public const int BitThirtyFive = 35;
		public const int BitThirtySix = 36;
		public const int BitThirtySeven = 37;
		public const int BitThirtyEight = 38;
		public const int BitThirtyNine = 39;
		public const int BitFourty = 40;
		public const int BitFourtyOne = 41;
		public const int BitFourtyTwo = 42;
		public const int BitFourtyThree = 43;
		public const int BitFourtyFour = 44;
		public const int BitFourtyFive = 45;
		public const int BitFourtySix = 46;
		public const int BitFourtySeven = 47;
		public const int BitFourtyEigth = 48;
		public const int BitFourtyNine = 49;
		public const int BitFifty = 50;
		public const int BitFiftyOne = 51;
		public const int BitFiftyTwo = 52;
		public const int BitFiftyThree = 53;
		public const int BitFiftyFour = 54;
		public const int BitFiftyFive = 55;
		public const int BitFiftySix = 56;
		public const int BitFiftySeven = 57;
		public const int BitFiftyEight = 58;
		public const int BitFiftyNine = 59;
		public const int BitSixty = 60;
		public const int BitSixtyOne = 61;
		public const int BitSixtyTwo = 62;
		/// <summary>
		/// Field 96 sits in the secondary bitmap, which covers fields 65 to 128.
		/// </summary>
		public const int BitNightySix = 96;

		// Maximum field lengths
		public const int MaxLengthOne = 1;
		/// <summary>
		/// These are upper bounds in characters that a value may take before it is rejected or
		/// truncated by the formatter.
		/// </summary>
		public const int MaxLengthTwo = 2;
		public const int MaxLengthThree = 3;
		public const int MaxLengthFour = 4;
		public const int MaxLengthSix = 6;
		public const int MaxLengthSeven = 7;
		public const int MaxLengthEight = 8;
		public const int MaxLengthTen = 10;
		public const int MaxLengthEleven = 11;
		public const int MaxLengthTweleve = 12;
		public const int MaxLengthFifteen = 15;
		public const int MaxLengthSixteen = 16;
		public const int MaxLengthSeventeen = 17;
		public const int MaxLengthNineteen = 19;
		public const int MaxLengthTwenty = 20;
		public const int MaxLengthTwentyFour = 24;
		public const int MaxLengthThirtySeven = 37;
		public const int MaxLengthFourty = 40;
		public const int MaxLengthFourtyThree = 43;
		public const int MaxLengthFourtyEight = 48;
		public const int MaxLengthFiftyFour = 54;
		public const int MaxLengthSixtyThree = 63;
		public const int MaxLengthSeventySix = 76;
		public const int MaxLengthNintyTwo = 92;
		public const int MaxLengthNintynine = 99;
		public const int MaxLengthOneHunderedThree = 103;
		public const int MaxLengthTwoHunderedEight = 208;
		public const int MaxLengthTwohunderedFiftyfive = 255;
		public const int MaxLengthTwoHundredNinety = 290;
		public const int MaxLengthThreeHunderedThree = 303;
		public const int MaxLengthThreeHunderedSixteen = 316;

		// Minimum field lengths
		public const int MinLengthOne = 1;
		/// <summary>
		/// Lower bounds that pair with the maximum constants when checking a field's length.
		/// </summary>
		public const int MinLengthEleven = 11;
		public const int MinLengthSix = 6;
		#endregion

		#region "Variables"
		/// <summary>
		/// The format ebcdic
		/// </summary>
		public int FORMAT_EBCDIC = 2; // INT 2
        /// <summary>
        /// The me s_ typ e_ le n
        /// </summary>
		public int MES_TYPE_LEN = 4; // INT 0010
        /// <summary>
        /// The b m p_ le n
        /// </summary>
		public int BMP_LEN = 8; // INT 0011

        /// <summary>
        /// The max fld length
        /// </summary>
		public int[] MAX_FIELD_LEN = new int[]
		{
			/* 000 - 008 BYTES */
			8, 21, 6, 12, 12, 12, 10, 8, 8,
			/* 009 - 017 BYTES */
			8, 6, 12, 4, 4, 6, 4, 4, 4,
			/* 018 - 026 BYTES */
			3, 3, 3, 12, 3, 3, 4, 4, 1,
			/* 027 - 035 BYTES */
			6, 3, 24, 101, 13, 13, 30, 39, 107,
			/* 036 - 044 BYTES */
			12, 6, 3, 3, 8, 15, 101, 27, 78,
			/* 045 - 053 BYTES */
			102, 102, 103, 3, 3, 3, 8, 8, 123,
			/* 054 - 062 BYTES */
			259, 37, 3, 11, 99, 999, 999, 63, 255,
			/* 063 - 071 BYTES */
			1, 8, 204, 2, 3, 3, 3, 8, 999,
			/* 072 - 080 BYTES */
			6, 10, 10, 10, 10, 10, 10, 10, 10,
			/* 081 - 089 BYTES */
			10, 10, 10, 10, 16, 16, 16, 16, 10,
			/* 090 - 098 BYTES */
			3, 3, 11, 11, 99, 999, 16, 25, 11,
			/* 099 - 107 BYTES */
			11, 17, 28, 28, 100, 16, 16, 10, 10,
			/* 108 - 116 BYTES */
			84, 84, 999, 999, 999, 999, 999, 999, 999,
			/* 117 - 125 BYTES */
			999, 999, 999, 999, 999, 999, 999, 999, 999,
			/* 126 - 127 BYTES */
			999, 8
		}; // INT ARRAY

        /// <summary>
        /// The fld le n_ type
        /// </summary>
		public int[] FIELD_LEN_TYPE = new int[]
		{
			/* 000 - 008 BYTES */
			1, 2, 1, 1, 1, 1, 1, 1, 1,
			/* 009 - 017 BYTES */
			1, 1, 1, 1, 1, 1, 1, 1, 1,
			/* 018 - 026 BYTES */
			1, 1, 1, 1, 1, 1, 1, 1, 1,
			/* 027 - 035 BYTES */
			1, 1, 1, 2, 2, 2, 2, 2, 3,
			/* 036 - 044 BYTES */
			1, 1, 1, 1, 1, 1, 2, 2, 2,
			/* 045 - 053 BYTES */
			3, 3, 3, 1, 1, 1, 1, 2, 3,
			/* 054 - 062 BYTES */
			3, 2, 1, 2, 3, 3, 3, 3, 3,
			/* 063 - 071 BYTES */
			1, 1, 3, 1, 1, 1, 1, 1, 3,
			/* 072 - 080 BYTES */
			1, 1, 1, 1, 1, 1, 1, 1, 1,
			/* 081 - 089 BYTES */
			1, 1, 1, 1, 1, 1, 1, 1, 1,
			/* 090 - 098 BYTES */
			1, 1, 2, 2, 2, 3, 1, 1, 2,
			/* 099 - 107 BYTES */
			2, 2, 2, 2, 3, 1, 1, 1, 1,
			/* 108 - 116 BYTES */
			2, 2, 3, 3, 3, 3, 3, 3, 3,
			/* 117 - 125 BYTES */
			3, 3, 3, 3, 3, 3, 3, 3, 3,
			/* 126 - 127 BYTES */
			3, 1
		}; // INT ARRAY

        /// <summary>
        /// The field names
        /// </summary>
		public string[] FIELD_NAME = new string[]
		{
			"BIT MAP – SECONDARY", "PRIMARY ACCOUNT NUMBER (PAN)", "PROCESSING CODE", "AMOUNT, TRANSACTION",
			"AMOUNT, RECONCILIATION", "AMOUNT, CARDHOLDER BILLING", "DATE AND TIME, TRANSMISSION", "AMOUNT, CARDHOLDER BILLING FEE",
			"CONVERSION RATE, RECONCILIATION", "CONVERSION RATE, CARDHOLDER BILLING", "SYSTEMS TRACE AUDIT NUMBER", "DATE AND TIME, LOCAL TRANSACTION",
			"DATE, EFFECTIVE", "DATE, EXPIRATION", "DATE, SETTLEMENT", "DATE, CONVERSION",
			"DATE, CAPTURE", "MERCHANT TYPE", "COUNTRY CODE, ACQUIRING INSTITUTION", "COUNTRY CODE, PRIMARY ACCOUNT NUMBER",
			"COUNTRY CODE, FORWARDING INSTITUTION", "POINT OF SERVICE DATA CODE", "CARD SEQUENCE NUMBER", "FUNCTION CODE",
			"MESSAGE REASON CODE", "CARD ACCEPTOR BUSINESS CODE", "APPROVAL CODE LENGTH", "DATE, RECONCILIATION",
			"RECONCILIATION INDICATOR", "AMOUNTS, ORIGINAL", "ACQUIRER REFERENCE DATA", "ACQUIRING INSTITUTION IDENTIFICATION CODE",
			"FORWARDING INSTITUTION IDENTIFICATION CODE", "PRIMARY ACCOUNT NUMBER, EXTENDED", "TRACK 2 DATA", "TRACK 3 DATA",
			"RETRIEVAL REFERENCE NUMBER", "APPROVAL CODE", "ACTION CODE", "SERVICE CODE",
			"CARD ACCEPTOR TERMINAL IDENTIFICATION", "CARD ACCEPTOR IDENTIFICATION CODE", "CARD ACCEPTOR NAME/LOCATION", "ADDITIONAL RESPONSE DATA",
			"TRACK 1 DATA", "AMOUNTS, FEES", "ADDITIONAL DATA - NATIONAL", "ADDITIONAL DATA - PRIVATE",
			"CURRENCY CODE, TRANSACTION", "CURRENCY CODE, RECONCILIATION", "CURRENCY CODE, CARDHOLDER BILLING", "PERSONAL IDENTIFICATION NUMBER (PIN) DATA",
			"SECURITY RELATED CONTROL INFORMATION", "AMOUNT ADDITIONAL", "INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA", "ORIGINAL DATA ELEMENTS",
			"AUTHORIZATION LIFE CYCLE CODE", "AUTHORIZING AGENT INSTITUTION IDENTIFICATION CODE", "TRANSPORT DATA", "NATIONAL USE DATA1",
			"NATIONAL USE DATA2", "PRIVATE USE DATA1", "PRIVATE USE DATA2", "MESSAGE AUTHENTICATION CODE FIELD",
			"RESERVED FOR ISO USE", "AMOUNTS, ORIGINAL FEES", "EXTENDED PAYMENT DATA", "COUNTRY CODE, RECEIVING INSTITUTION",
			"COUNTRY CODE, SETTLEMENT INSTITUTION", "COUNTRY CODE, AUTHORIZING AGENT INSTITUTION", "MESSAGE NUMBER", "DATA RECORD",
			"DATE, ACTION ", "CREDITS, NUMBER ", "CREDITS, REVERSAL NUMBER ", "DEBITS, NUMBER ",
			"DEBITS, REVERSAL NUMBER ", "TRANSFER, NUMBER ", "TRANSFER, REVERSAL NUMBER ", "INQUIRIES, NUMBER ",
			"AUTHORIZATIONS, NUMBER ", "INQUIRIES, REVERSAL NUMBER ", "PAYMENTS, NUMBER ", "PAYMENTS, REVERSAL NUMBER ",
			"FEE COLLECTIONS, NUMBER ", "CREDITS, AMOUNT ", "CREDITS, REVERSAL AMOUNT ", "DEBITS, AMOUNT ",
			"DEBITS, REVERSAL AMOUNT ", "AUTHORIZATIONS, REVERSAL NUMBER ", "COUNTRY CODE, TRANSACTION DESTINATION INSTITUTION", "COUNTRY CODE, TRANSACTION ORIGINATOR INSTITUTION",
			"TRANSACTION DESTINATION INSTITUTION IDENTIFICATION CODE", "TRANSACTION ORIGINATOR INSTITUTION IDENTIFICATION CODE", "CARD ISSUER REFERENCE DATA", "KEY MANAGEMENT DATA",
			"AMOUNT, NET RECONCILIATION ", "PAYEE", "SETTLEMENT INSTITUTION IDENTIFICATION CODE", "RECEIVING INSTITUTION IDENTIFICATION CODE",
			"FILE NAME", "ACCOUNT IDENTIFICATION 1", "ACCOUNT IDENTIFICATION 2", "TRANSACTION DESCRIPTION",
			"CREDITS,CHARGEBACK AMOUNT", "DEBITS, CHARGEBACK AMOUNT ", "CREDITS, CHARGEBACK NUMBER ", "DEBITS, CHARGEBACK NUMBER ",
			"CREDITS, FEE AMOUNTS ", "DEBITS, FEE AMOUNTS ", "RESERVED FOR ISO USE", "RESERVED FOR ISO USE",
			"RESERVED FOR ISO USE", "RESERVED FOR ISO USE", "RESERVED FOR ISO USE", "RESERVED FOR NATIONAL USE",
			"RESERVED FOR NATIONAL USE", "RESERVED FOR NATIONAL USE", "RESERVED FOR NATIONAL USE", "RESERVED FOR NATIONAL USE",
			"RESERVED FOR NATIONAL USE", "RESERVED FOR NATIONAL USE", "RESERVED FOR PRIVATE USE", "RESERVED FOR PRIVATE USE",
			"RESERVED FOR PRIVATE USE", "RESERVED FOR PRIVATE USE", "RESERVED FOR PRIVATE USE", "MESSAGE AUTHENTICATION CODE FIELD"
		};


        /// <summary>
        /// The HTTPS URL
        /// </summary>
		public const string HTTPS_URL = "HTTPS_URL";

        /// <summary>
        /// The HTTPS IP
        /// </summary>
		public const string HTTPS_IP = "HTTPS_IP";

        /// <summary>
        /// The HTTPS port
        /// </summary>
		public static string HTTPS_PORT="HTTPS_PORT";

		/// <summary>
		/// The PORT
		/// </summary>
		public static string PORT="PORT";

		/// <summary>
		/// The EN c_ binry
		/// </summary>
		public static int ENC_BINRY = 1;  //hex format

		/// <summary>
		/// The EN c_ packd
		/// </summary>
		public static int ENC_PACKD = 2;  //bcd format

		/// <summary>
		/// The FILEPATH
		/// </summary>
		public static string FILEPATH = "FILEPATH";  // parameter defined in config file

		/// <summary>
		/// The E n_ binry
		/// </summary>
		public static string EN_BINRY = "ENC_BINRY";   //hex format (binary bitmap and others)
		
		/// <summary>
		/// The E n_ packd
		/// </summary>
		public static string EN_PACKD = "ENC_PACKD";   //bcd (Packed Decimal)
		
		/// <summary>
		/// The E n_ ascii
		/// </summary>
		public static string EN_ASCII = "ENC_ASCII";    //ascii
		
		/// <summary>
		/// The E n_ zasci
		/// </summary>
		public static string EN_ZASCI = "ENC_ZASCI";    // zoned decimal
        /// <summary>
        /// The E n_ hex
        /// </summary>
		public static string EN_HEX = "ENC_HEX"; //hex for masking purpose

		/// <summary>
		/// The LO g_ FIL e_ PATH
		/// </summary>
		public static string LOG_FILE_PATH = "LOG_FILE_PATH"; // parameter defined in config file
		
		/// <summary>
		/// The DEBUGGE r_ FLAG
		/// </summary>
		public static string DEBUGGER_FLAG = "DEBUGGER_FLAG"; // parameter defined in config file
		
		/// <summary>
		/// The DIS k_ PATH
		/// </summary>
		public static string DISK_PATH = "DISK_PATH"; // parameter defined in config file
		
		/// <summary>
		/// The DEBU g_ FLA g_ ON
		/// </summary>
		public static string DEBUG_FLAG_ON = "ON";
		
		/// <summary>
		/// The DEBU g_ FLA g_ OFF
		/// </summary>
		public static string DEBUG_FLAG_OFF = "OFF";
		
		/// <summary>
		/// The validation FLAG
		/// </summary>
		public static string VALIDATION_FLAG = "VALIDATION_FLAG"; // parameter defined in config file
		
		/// <summary>
		/// The VALIDATIO n_ ERRO r_ LO g_ FIL e_ PATH
		/// </summary>
		public static string VALIDATION_ERROR_LOG_FILE_PATH = "VALIDATION_ERROR_LOG_FILE_PATH"; // parameter defined in config file
        /// <summary>
        /// The VALIDATIO n_ FLA g_ on
        /// </summary>
		public static string VALIDATION_FLAG_ON = "ON";
        /// <summary>
        /// The VALIDATIO n_ FLA g_ OFF
        /// </summary>
		public static string VALIDATION_FLAG_OFF = "OFF";
        /// <summary>
        /// The BYPAS s_ VALIDATIO n_ FLAG
        /// </summary>
		public static string BYPASS_VALIDATION_FLAG = "BYPASS_VALIDATION_FLAG"; // parameter defined in config file
        /// <summary>
        /// The BYPAS s_ VALIDATIO n_ FLA g_ on
        /// </summary>
		public static string BYPASS_VALIDATION_FLAG_ON = "ON";
        /// <summary>
        /// The CONFI g_ FIL e_ NAME
        /// </summary>
		public static string CONFIG_FILE_NAME = "CONFIG_FILE_NAME"; // parameter defined in config file
        /// <summary>
        /// The USE r_ AGENT
        /// </summary>
		public static string USER_AGENT = "USER_AGENT"; // parameter defined in config file
        /// <summary>
        /// The PROXY
        /// </summary>
		public static string PROXY = "PROXY"; // parameter defined in config file
        /// <summary>
        /// The HE x_ maskin g_ CHARACTER
        /// </summary>
		public static string HEX_MASKING_CHARACTER = "E7"; // parameter defined in config file
        /// <summary>
        /// The PROX y_ ADDRESS
        /// </summary>
		public static string PROXY_ADDRESS = "PROXY_ADDRESS"; // parameter defined in config file
        /// <summary>
        /// The PROX y_ PORT
        /// </summary>
        public static string PROXY_PORT = "PROXY_PORT";
        /// <summary>
        /// The PROX y_ US e_ ID
        /// </summary>
        public static string PROXY_USER_ID = "PROXY_USER_ID"; // parameter defined in config file
        /// <summary>
        /// The PROX y_ PASSWORD
        /// </summary>
		public static string PROXY_PASSWORD = "PROXY_PASSWORD"; // parameter defined in config file
        /// <summary>
        /// The METHO d_ TYPE
        /// </summary>
		public static string METHOD_TYPE = "METHOD_TYPE"; // parameter defined in config file
        /// <summary>
        /// The COUNTRY
        /// </summary>
		public static string COUNTRY = "MERCHANT_COUNTRY"; // parameter defined in config file
        /// <summary>
        /// The MERCHAN t_ NUMBER
        /// </summary>
		public static string MERCHANT_NUMBER = "MERCHANT_NUMBER"; // parameter defined in config file
        /// <summary>
        /// The MESSAG e_ TYPE
        /// </summary>
		public static string MESSAGE_TYPE = "MESSAGE_TYPE"; // parameter defined in config file
        /// <summary>
        /// The REGION
        /// </summary>
		public static string REGION = "REGION"; // parameter defined in config file
        /// <summary>
        /// The ROUTIN g_ INDICATOR
        /// </summary>
		public static string ROUTING_INDICATOR = "ROUTING_INDICATOR"; // parameter defined in config file
        /// <summary>
        /// The ORIGIN
        /// </summary>
		public static string ORIGIN = "ORIGIN"; // parameter defined in config file
        /// <summary>
        /// The MASKIN g_ CHARACTER
        /// </summary>
		public static string MASKING_CHARACTER = "X"; // parameter defined in config file
        /// <summary>
        /// The CONNECTIO n_ TYPE
        /// </summary>
		public static string CONNECTION_TYPE = "CONNECTION_TYPE"; // parameter defined in config file
        /// <summary>
        /// The DIGITA l_ GATEWA y_ AMOUNT
        /// </summary>
		public const string DIGITAL_GATEWAY_AMOUNT = "000000000000"; //static amount for authorisation requests through Digital Gateway - no amount has been selected by customer in Digital Gateway
        /// <summary>
        /// The DIGITA l_ GATEWA y_ SYSTE m_ TRAC e_ AUDI t_ NUMBER
        /// </summary>
        public const string DIGITAL_GATEWAY_SYSTEM_TRACE_AUDIT_NUMBER = "222222"; //default Field 11 value when missing.
        /// <summary>
        /// The DIGITA l_ GATEWA y_ P o s_ DATA
        /// </summary>
        public const string DIGITAL_GATEWAY_POS_DATA = "0000S0100000"; //default Field 22 value for all Digital Gateway messages.
        /// <summary>
        /// The DIGITA l_ GATEWA y_ ROUTIN g_ INDICATOR
        /// </summary>
        public const string DIGITAL_GATEWAY_ROUTING_INDICATOR = "018"; //DG valid transactions do not support F/63S1=012 for BASE1 authorizations/reversals. This is forced in code.
        /// <summary>
        /// The s e_ NUMBER
        /// </summary>
        public const string SE_NUMBER = "1804000001";
        /// <summary>
        /// The PA n_ PARAMETER
        /// </summary>
		public static string PAN = "PAN";
        /// <summary>
        /// The API version
        /// </summary>
		public static string API_VERSION = "GCAG 5.2 DotNet";

        /// <summary>
        /// The PROX y_ AUT h_ METHOD
        /// </summary>
		public static string PROXY_AUTH_METHOD = "PROXY_AUTH_METHOD";



        /// <summary>
        /// The df60_ primar y_ ID
        /// </summary>
		//df60 Changes for Cryptogram Fallback with Re Authorise Option
		public static string DF60_Primary_ID = "AX";

        /// <summary>
        /// The df60_ secondar y_ ID
        /// </summary>
		public static string DF60_Secondary_ID = "AAD";

        /// <summary>
        /// The df60_ las t_ fou r_ pa n_ retur n_ indicator
        /// </summary>
		//df60 Changes for Last Four PAN 
		public static string DF60_LastFourPanReturnIndicator = "Y";
		//df96 Changes for CSC
        /// <summary>
        /// The df96_ primar y_ ID
        /// </summary>
		public static string DF96_Primary_ID = "AX";
        /// <summary>
        /// The df96_ secondar y_ ID
        /// </summary>
		public static string DF96_Secondary_ID = "KCV";
        /// <summary>
        /// The df61_ primar y_ ID
        /// </summary>
		public static string DF61_Primary_ID = "AX";
        /// <summary>
        /// The df61_ secondar y_ ID
        /// </summary>
		public static string DF61_Secondary_ID = "ASK";

        /// <summary>
        /// The Token data secondary ID
        /// </summary>
        public static string TokenDataSecondary_ID = "TKN";
        /// <summary>
        /// The Token data block A ID
        /// </summary>
        public static string TokenDataBlockAID = "TDBA";
        /// <summary>
        /// The Token data block B ID
        /// </summary>
        public static string TokenDataBlockBID = "DBB";

		//DF 53 Changes for merchant CSC 
		public static string DF53_Primary_ID = "AX";
		/// <summary>
		/// The DF53, DF60, DF61 and DF96 blocks each start with the primary ID "AX" followed by
		/// their own secondary ID, so the secondary ID is what tells them apart.
		/// </summary>
		public static string DF53_Secondary_ID = "KSN";

		/// <summary>
		/// These are configuration key names, not timeout values. The values are read from the
		/// config file under these keys.
		/// </summary>
		public static string HTTPS_TIMEOUT	= "HTTPS_TIMEOUT";
		public static string READ_TIMEOUT	= "READ_TIMEOUT";

		#endregion
		/// <summary>
		/// A prefix of two length digits allows at most 99 characters of data, and three digits
		/// allow at most 999. This matches the 99 and 999 entries in MAX_FIELD_LEN.
		/// </summary>
		public static readonly string VariableLength10 = "LL";
		public static readonly string VariableLength100 = "LLL";

		// Version of the Conduit
        /// <summary>
        /// The NAMELOCATION
        /// </summary>
		public static string NAMELOCATION	= "DG EA API VERS=2.0.0, DF62=Y";

		/// <summary>
		/// These strings are descriptive texts for response outcomes. They are readonly so they
		/// cannot be reassigned at run time, unlike the static config key strings above.
		/// </summary>
		public static readonly string IssuerApprovedData = "Issuer approved transaction";

		public static readonly string OnlineDeclined = "Unable to go online (offline declined)";

		public static readonly string OnlineApproved = "Unable to go online (offline approved)";

		public static readonly string IsuerRefral = "Issuer Requested Referral";

		public static readonly string IssuerDec = "Issuer has declined the transaction";

		/// <summary>
		/// Patterns are picked by index, so inserting or reordering entries shifts every consumer.
		/// Append new patterns at the end instead. Entries without a leading ^ are not anchored at
		/// the start and accept any string that merely ends in a match: "[0-9]+$" accepts "AB12".
		/// Commas inside brackets are literal allowed characters. The "fixed" entries such as
		/// ^[AX]+$ are character classes, so "XA" or "AAAA" pass as well as "AX". The
		/// eight-character date pattern has no anchors and matches a YYYYMMDD-shaped run anywhere
		/// in the input.
		/// </summary>
		public static string[] VALID_CHAR = 
		{
			"^[0-9]+$",
			"[0-9]+$", // NUMERIC
            "^[0-9]+$", // NUMERIC
			"^[A-Z,0-9,!,#,$,%,&,(),*,:,;,<,=,>,?,@,+,/,-,(,),.,_,//,`,~,^,////,{,},|,\\\\]+$", // ALPHA NUMERIC AND SPECIAL CHARACTERS
			"^[a-z,A-Z0-9]+$", // ALPHAnum
			"^[a-z,A-Z,0-9,!,#,$,%,&,(),*,:,;,<,=,>,?,@,+,/,-,(,),.,_,//,`,~,^,////,{,},|, ,\\\\-]+$", // ALPHANUMERICSPECIAL
			"[a-z,A-Z0-9 ]+$", // ALPHANUMERIC
			"^[AX]+$", //ALPHANUMERIC-FIXED AX
			"^[ASK]+$", //ALPHANUMERIC-FIXED ASK
			"^[AEVV]+$", //ALPHANUMERIC-FIXED		
			"^[XID]+$", //ALPHANUMERIC-FIXED
			"^[0-1]+$",
            "[0-9][0-9][0-9][0-9][0-1][0-9][0-3][0-9]",
            "^[A-Za-z]+$",
			"^[a-zA-Z0-9-~!@#$%^*()_+{}:|\"?`;',./]+$",
			"^[a-zA-Z0-9 ]+$",
			"^[a-fA-F0-9]+$"
        };
	}
}
