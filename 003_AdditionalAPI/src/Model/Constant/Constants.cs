/*
 * String constants for building payment authentication requests: card brand codes, a currency,
 * payment method overrides, a product code, message category and NPA codes, a transaction mode,
 * and a table that turns three-letter country codes into two-letter ones. No logic lives here;
 * each class only groups fixed values that callers read by name. All members are `const`, so their
 * values are built into each calling assembly at compile time, and changing a value means
 * rebuilding those callers too. The country table differs from the rest because it is looked up by
 * field name, so its field names carry meaning as well as its values.
 */
namespace AdditionalAPI.Model.Constant
{
    /// <summary>
    /// Card brand codes of the payer authentication service (card.type).
    /// </summary>
    public static class CardBrandStaticValue
    {
        /// <summary>
        /// The codes are strings, not numbers, so their leading zeros survive: "001" stored as an
        /// int would be sent as 1.
        /// </summary>
        public const string Visa = "001";
        public const string MasterCard = "002";
        public const string Elvibex = "003";
        public const string Discover = "004";
        /// <summary>
        /// This code breaks the 001–004 run, so the codes are not consecutive and must not be
        /// computed from a position or index.
        /// </summary>
        public const string Maestro = "042";
    }

    /// <summary>
    /// Only USD is defined, so an amount in any other currency needs a new constant here.
    /// </summary>
    public static class Currency
    {
        public const string USD = "USD";
    }

    /// <summary>
    /// The values are upper case while the member names are mixed case; nameof(Credit) gives
    /// "Credit", not "CREDIT", so send the constant's value and not its name.
    /// </summary>
    public static class CyberSourceOverridenPaymentMethod
    {
        public const string Credit = "CREDIT";
        public const string Debit = "DEBIT";
    }

    /// <summary>
    /// There is a single product code, so every request that takes its product code from here
    /// carries "SVC".
    /// </summary>
    public static class CyberSourceProdcutCode
    {
        public const string Services = "SVC";
    }

    /// <summary>
    /// 01 payment authentication.
    /// </summary>
    public static class CyberSourceMessageCategory
    {
        /// <summary>
        /// This value equals CyberSourceNPACode.Addcard; the two are told apart only by class, so
        /// pick the constant for the field being set rather than any "01".
        /// </summary>
        public const string PA = "01";
    }

    /// <summary>
    /// Same "01" as CyberSourceMessageCategory.PA, but a different field; swapping the two
    /// constants still compiles and sends the same text.
    /// </summary>
    public static class CyberSourceNPACode
    {
        public const string Addcard = "01";
    }

    /// <summary>
    /// Channel of the transaction: S e-commerce.
    /// </summary>
    public static class CyberSourceTransactionMode
    {
        /// <summary>
        /// Only the e-commerce mode is defined, so every transaction mode taken from this class is
        /// "S".
        /// </summary>
        public const string eCommerce = "S";
    }

    /// <summary>
    /// Two-letter country code by the three-letter code the Global BIN service returns; looked up
    /// by field name.
    /// </summary>
    public static class Alpha2ContryCode
    {
        /// <summary>
        /// Worked lookup: a service value "USA" finds the field USA and yields "US". Because the
        /// match is on the field name, each name must stay exactly the upper-case three-letter
        /// code. A renamed or re-cased field would stop matching without any compile error.
        /// </summary>
        public const string ABW = "AW";
        public const string AFG = "AF";
        public const string AGO = "AO";
        public const string AIA = "AI";
        public const string ALA = "AX";
        public const string ALB = "AL";
        public const string AND = "AD";
        public const string ARE = "AE";
        public const string ARG = "AR";
        public const string ARM = "AM";
        public const string ASM = "AS";
        public const string ATA = "AQ";
        public const string ATF = "TF";
        public const string ATG = "AG";
        public const string AUS = "AU";
        /// <summary>
        /// AUT gives "AT" while AUS gives "AU", so the two-letter code cannot be cut from the
        /// three-letter one. That is why every pair is written out.
        /// </summary>
        public const string AUT = "AT";
        public const string AZE = "AZ";
        public const string BDI = "BI";
        public const string BEL = "BE";
        public const string BEN = "BJ";
        public const string BES = "BQ";
        public const string BFA = "BF";
        public const string BGD = "BD";
        public const string BGR = "BG";
        public const string BHR = "BH";
        public const string BHS = "BS";
        public const string BIH = "BA";
        public const string BLM = "BL";
        public const string BLR = "BY";
        public const string BLZ = "BZ";
        public const string BMU = "BM";
        public const string BOL = "BO";
        public const string BRA = "BR";
        public const string BRB = "BB";
        public const string BRN = "BN";
        public const string BTN = "BT";
        public const string BVT = "BV";
        public const string BWA = "BW";
        public const string CAF = "CF";
        public const string CAN = "CA";
        public const string CCK = "CC";
        public const string CHE = "CH";
        public const string CHL = "CL";
        public const string CHN = "CN";
        public const string CIV = "CI";
        public const string CMR = "CM";
        public const string COD = "CD";
        public const string COG = "CG";
        public const string COK = "CK";
        public const string COL = "CO";
        /// <summary>
        /// Another pair that shares no leading letters: COM gives "KM", not "CO" (COL already gives
        /// "CO").
        /// </summary>
        public const string COM = "KM";
        public const string CPV = "CV";
        public const string CRI = "CR";
        public const string CUB = "CU";
        public const string CUW = "CW";
        public const string CXR = "CX";
        /// <summary>
        /// CYM gives "KY", again not its own first letters, which shows why a string slice cannot
        /// replace this table.
        /// </summary>
        public const string CYM = "KY";
        public const string CYP = "CY";
        public const string CZE = "CZ";
        public const string DEU = "DE";
        public const string DJI = "DJ";
        public const string DMA = "DM";
        public const string DNK = "DK";
        public const string DOM = "DO";
        public const string DZA = "DZ";
        public const string ECU = "EC";
        public const string EGY = "EG";
        public const string ERI = "ER";
        public const string ESH = "EH";
        public const string ESP = "ES";
        public const string EST = "EE";
        public const string ETH = "ET";
        public const string FIN = "FI";
        public const string FJI = "FJ";
        public const string FLK = "FK";
        public const string FRA = "FR";
        public const string FRO = "FO";
        public const string FSM = "FM";
        public const string GAB = "GA";
        public const string GBR = "GB";
        public const string GEO = "GE";
        public const string GGY = "GG";
        public const string GHA = "GH";
        public const string GIB = "GI";
        public const string GIN = "GN";
        public const string GLP = "GP";
        public const string GMB = "GM";
        public const string GNB = "GW";
        public const string GNQ = "GQ";
        public const string GRC = "GR";
        public const string GRD = "GD";
        public const string GRL = "GL";
        public const string GTM = "GT";
        public const string GUF = "GF";
        public const string GUM = "GU";
        public const string GUY = "GY";
        public const string HKG = "HK";
        public const string HMD = "HM";
        public const string HND = "HN";
        public const string HRV = "HR";
        public const string HTI = "HT";
        public const string HUN = "HU";
        public const string IDN = "ID";
        public const string IMN = "IM";
        public const string IND = "IN";
        public const string IOT = "IO";
        public const string IRL = "IE";
        public const string IRN = "IR";
        public const string IRQ = "IQ";
        public const string ISL = "IS";
        /// <summary>
        /// ISR gives "IL"; the two-letter value may match a state or province abbreviation
        /// elsewhere, but this class only maps country codes.
        /// </summary>
        public const string ISR = "IL";
        public const string ITA = "IT";
        public const string JAM = "JM";
        public const string JEY = "JE";
        public const string JOR = "JO";
        public const string JPN = "JP";
        public const string KAZ = "KZ";
        public const string KEN = "KE";
        public const string KGZ = "KG";
        public const string KHM = "KH";
        public const string KIR = "KI";
        public const string KNA = "KN";
        public const string KOR = "KR";
        public const string KWT = "KW";
        public const string LAO = "LA";
        public const string LBN = "LB";
        public const string LBR = "LR";
        public const string LBY = "LY";
        public const string LCA = "LC";
        public const string LIE = "LI";
        public const string LKA = "LK";
        public const string LSO = "LS";
        public const string LTU = "LT";
        public const string LUX = "LU";
        public const string LVA = "LV";
        public const string MAC = "MO";
        public const string MAF = "MF";
        public const string MAR = "MA";
        public const string MCO = "MC";
        public const string MDA = "MD";
        public const string MDG = "MG";
        public const string MDV = "MV";
        public const string MEX = "MX";
        public const string MHL = "MH";
        public const string MKD = "MK";
        public const string MLI = "ML";
        public const string MLT = "MT";
        public const string MMR = "MM";
        public const string MNE = "ME";
        public const string MNG = "MN";
        public const string MNP = "MP";
        public const string MOZ = "MZ";
        public const string MRT = "MR";
        public const string MSR = "MS";
        public const string MTQ = "MQ";
        public const string MUS = "MU";
        public const string MWI = "MW";
        public const string MYS = "MY";
        /// <summary>
        /// MYT gives "YT", so a two-letter value can start with a letter absent from the
        /// three-letter code's first position.
        /// </summary>
        public const string MYT = "YT";
        public const string NAM = "NA";
        public const string NCL = "NC";
        public const string NER = "NE";
        public const string NFK = "NF";
        public const string NGA = "NG";
        public const string NIC = "NI";
        public const string NIU = "NU";
        public const string NLD = "NL";
        public const string NOR = "NO";
        public const string NPL = "NP";
        public const string NRU = "NR";
        public const string NZL = "NZ";
        public const string OMN = "OM";
        public const string PAK = "PK";
        public const string PAN = "PA";
        public const string PCN = "PN";
        public const string PER = "PE";
        public const string PHL = "PH";
        public const string PLW = "PW";
        public const string PNG = "PG";
        public const string POL = "PL";
        public const string PRI = "PR";
        public const string PRK = "KP";
        public const string PRT = "PT";
        public const string PRY = "PY";
        public const string PSE = "PS";
        public const string PYF = "PF";
        public const string QAT = "QA";
        public const string REU = "RE";
        public const string ROU = "RO";
        public const string RUS = "RU";
        public const string RWA = "RW";
        public const string SAU = "SA";
        public const string SDN = "SD";
        public const string SEN = "SN";
        public const string SGP = "SG";
        public const string SGS = "GS";
        public const string SHN = "SH";
        public const string SJM = "SJ";
        public const string SLB = "SB";
        public const string SLE = "SL";
        public const string SLV = "SV";
        public const string SMR = "SM";
        public const string SOM = "SO";
        public const string SPM = "PM";
        public const string SRB = "RS";
        public const string SSD = "SS";
        public const string STP = "ST";
        public const string SUR = "SR";
        public const string SVK = "SK";
        public const string SVN = "SI";
        public const string SWE = "SE";
        public const string SWZ = "SZ";
        public const string SXM = "SX";
        public const string SYC = "SC";
        public const string SYR = "SY";
        public const string TCA = "TC";
        public const string TCD = "TD";
        public const string TGO = "TG";
        public const string THA = "TH";
        public const string TJK = "TJ";
        public const string TKL = "TK";
        public const string TKM = "TM";
        public const string TLS = "TL";
        public const string TON = "TO";
        public const string TTO = "TT";
        public const string TUN = "TN";
        public const string TUR = "TR";
        public const string TUV = "TV";
        public const string TWN = "TW";
        public const string TZA = "TZ";
        public const string UGA = "UG";
        public const string UKR = "UA";
        public const string UMI = "UM";
        public const string URY = "UY";
        /// <summary>
        /// USA gives "US", the value a United States card's country code is turned into.
        /// </summary>
        public const string USA = "US";
        public const string UZB = "UZ";
        public const string VAT = "VA";
        public const string VCT = "VC";
        public const string VEN = "VE";
        /// <summary>
        /// VGB and VIR give "VG" and "VI"; the names differ only in their last two letters, so
        /// check the whole name when adding entries nearby.
        /// </summary>
        public const string VGB = "VG";
        public const string VIR = "VI";
        public const string VNM = "VN";
        public const string VUT = "VU";
        public const string WLF = "WF";
        public const string WSM = "WS";
        public const string YEM = "YE";
        public const string ZAF = "ZA";
        public const string ZMB = "ZM";
        /// <summary>
        /// Entries run in alphabetical order of the three-letter name, and new ones should keep
        /// that order. A duplicate field name fails to compile, but a duplicate value does not, so
        /// two names could map to the same two-letter code with no error.
        /// </summary>
        public const string ZWE = "ZW";
    }
}
