/*
 * Exposes process-wide settings as static members of Settings. Most are read from the assembly's
 * own .dll.config through the local ConfigurationManager wrapper. Field initializers run first,
 * then the static constructor fills the remaining properties, all before Settings is first used.
 * Numeric and boolean values go through Convert, so a missing key yields 0 or false, while
 * malformed text throws and leaves the Settings type unusable. The properties keep public setters,
 * so later code can overwrite the loaded values.
 */
using System;
using System.Reflection;

namespace DraviVex
{
    public class Settings
    {
        /// <summary>
        /// Fixed literal, unlike most members here, which come from the config file.
        /// </summary>
        public static string LocalWebDBConnStr = "K0yhYzM2SmR5ZzhxZW5zWC9ORWYvczVyV2Q3V1ZSMXM3VWxRV0kyQXhsY0djR0lBMjh0RGQ1RnA5UkpRTCt3YURaaVEzSmJmcmYycGRFR2ZKUHFDN2x6RzJMdzNCRzc=";


        public static int TransactionMaxTransactionCount { get; set; }



        public static string HostUrl = "HaUf7CsV8ixOLFweyhKZYo29X6L2duV9TTg3t6GFiao=";
        public static string Bins1267 = "a5/ZCN/Zcuq7gpNy0+1Led+skjX6p3Fxuh0R4K1cG7wrSPIEyPHvCGXcKvlWVB4WVcJkQ1v/2E+jYzyQFbsf8CIUEHhTPWVmyQ+1SsVyCBs=";

        /// <summary>
        /// Field initializers run before the static constructor, in textual order, so this, BankURL
        /// and KioskWxCategory are loaded first.
        /// </summary>
        public static int TransactionMorethanoneInTransaction = Convert.ToInt32(ConfigurationManager.AppSettings.Settings["TransactionMorethanoneInTransaction"]?.Value?.ToString().Trim());

        /// <summary>
        /// With the key present its value is trimmed; a missing key leaves BankURL null.
        /// </summary>
        public static string BankURL = ConfigurationManager.AppSettings.Settings["BankURL"]?.Value?.ToString().Trim();

        public static decimal UpdateWeatherTaxRate { get; set; }

        public static string TSWTransactionIPAddress;

        public static string TSWTransactionPort;

        public static string TSWExtractWSErrorCodes;

        public static string Build { get; set; }

        public static bool EnableToggle { get; set; }

        public static string TSPVariablesCommadSeprated {  get; set; }

        public static string KioskWxCategory = ConfigurationManager.AppSettings.Settings["KioskWxCategory"]?.Value?.ToString().Trim();

        public static int MaxNoOfLines { get; set; }

        public static string BundleEnabledDevices { get; set; }

        public static string KeywordsLineLimit { get; set; }

        public static string AAAMERCHANTID { get; set; }

        static Settings()
        {
            if (true)
            {
                
                // Example: a value of " 5 " trims to "5" and gives 5; a missing key gives null,
                // which Convert.ToInt32 turns into 0.
                TransactionMaxTransactionCount = Convert.ToInt32(ConfigurationManager.AppSettings.Settings["TransactionMaxTransactionCount"]?.Value?.ToString().Trim());
                UpdateWeatherTaxRate = Convert.ToDecimal(ConfigurationManager.AppSettings.Settings["UpdateWeatherTaxRate"]?.Value?.ToString().Trim());
              

                TSWTransactionIPAddress = ConfigurationManager.AppSettings.Settings["TSWTransactionIPAddress"]?.Value;

                TSWTransactionPort = ConfigurationManager.AppSettings.Settings["TSWTransactionPort"]?.Value;

                TSWExtractWSErrorCodes = ConfigurationManager.AppSettings.Settings["TSWExtractWSErrorCodes"]?.Value;

                Build = ConfigurationManager.AppSettings.Settings["Build"]?.Value;

                // Convert.ToBoolean reads "true" or "false" in any case; a missing key gives false
                // and other text throws.
                EnableToggle = Convert.ToBoolean(ConfigurationManager.AppSettings.Settings["EnableToggle"]?.Value);

                TSPVariablesCommadSeprated = ConfigurationManager.AppSettings.Settings["TSPVariablesCommadSeprated"]?.Value;

                MaxNoOfLines = Convert.ToInt32(ConfigurationManager.AppSettings.Settings["MaxNoOfLines"]?.Value);

                BundleEnabledDevices = ConfigurationManager.AppSettings.Settings["BundleEnabledDevices"]?.Value;

                KeywordsLineLimit = ConfigurationManager.AppSettings.Settings["KeywordsLineLimit"]?.Value;

                AAAMERCHANTID = ConfigurationManager.AppSettings.Settings["AAAMERCHANTID"]?.Value;
               
            }
        }

    }

    /// <summary>
    /// Inside namespace DraviVex this class takes precedence over
    /// System.Configuration.ConfigurationManager, so Settings reaches this wrapper, and the getter
    /// must name the framework type in full.
    /// </summary>
    public static class ConfigurationManager
    {
        public static System.Configuration.AppSettingsSection AppSettings
        {
            // Builds a new file map and opens the file on every access, so each Settings read
            // parses the config again instead of reusing a cached copy.
            get
            {
                string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
                // Example: assembly "DraviVex" maps to
                // BaseDirectory\DraviVex.dll.config. The host's exe.config is not
                // consulted.
                string configFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + assemblyName + ".dll.config";
                System.Configuration.ExeConfigurationFileMap map = new System.Configuration.ExeConfigurationFileMap();
                map.ExeConfigFilename = configFilePath;
                // ConfigurationUserLevel.None opens only the mapped file, with no roaming or local
                // user layers.
                System.Configuration.Configuration settings = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(map, System.Configuration.ConfigurationUserLevel.None);
                return settings.AppSettings;
            }
        }
    }
}
