/*
 * Holds fifteen user-scoped string settings, L001 to L015, on the single shared instance returned
 * by Default. Each property reads and writes the ApplicationSettingsBase indexer under its own
 * name. The class stores whatever string it is given and transforms nothing. A change set here
 * stays in memory until a caller invokes Save, and until a per-user value has been saved, each
 * getter returns its DefaultSettingValue string.
 */
namespace EVTERO.Properties
{
    /// <summary>
    /// The stored licence fields, each encrypted with ER_Data.encrDiskDrive. The defaults are the
    /// values that ER_Util.Test_UserConfig writes on a rebuild (-NowRebuild=Yes).
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that property access from several threads is
        /// serialized. Every caller shares this one object, so a value set in one place is seen
        /// everywhere before any Save.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// UserScopedSetting keeps the value in the per-user configuration, where it can be written
        /// at run time. L001 uses the same default string as L006 and L010.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0GYwT8spoYrkHtpOUCDtug==")]
        public string L001
        {
            // The indexer key must equal a declared property name. Any other key makes
            // ApplicationSettingsBase throw SettingsPropertyNotFoundException, so renaming a
            // property also means changing its key string.
            get { return (string)this["L001"]; }
            set { this["L001"] = value; }   //  DBSerialNumber
        }

        /// <summary>
        /// L002 and L003 share one default string, so both start out equal after a rebuild.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("mMbHVeB5xEdUAhulqYvxBA==")]
        public string L002
        {
            get { return (string)this["L002"]; }
            set { this["L002"] = value; }   //  DBMajor
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("mMbHVeB5xEdUAhulqYvxBA==")]
        public string L003
        {
            get { return (string)this["L003"]; }
            set { this["L003"] = value; }   //  DBMinor
        }

        /// <summary>
        /// L004 and L005 share one default string.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("QhG4xf3HFhPXHL5CUSnLnQ==")]
        public string L004
        {
            get { return (string)this["L004"]; }
            set { this["L004"] = value; }   //  DBBuild
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("QhG4xf3HFhPXHL5CUSnLnQ==")]
        public string L005
        {
            get { return (string)this["L005"]; }
            set { this["L005"] = value; }   //  DBRevision
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0GYwT8spoYrkHtpOUCDtug==")]
        public string L006
        {
            get { return (string)this["L006"]; }
            set { this["L006"] = value; }   //  ERNumber
        }

        /// <summary>
        /// L007, L011 and L015 share one default string.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("LzxUQhbjURHDneJCSkxKrA==")]
        public string L007
        {
            get { return (string)this["L007"]; }
            set { this["L007"] = value; }   //  ERPaidUp
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("9gbzp2OZQmNfaY1B3VdhPQ==")]
        public string L008
        {
            get { return (string)this["L008"]; }
            set { this["L008"] = value; }   //  ERAppId
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("aDiOzmBAPQm0PWgcoTAD8A==")]
        public string L009
        {
            get { return (string)this["L009"]; }
            set { this["L009"] = value; }   //  ERRegistration
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0GYwT8spoYrkHtpOUCDtug==")]
        public string L010
        {
            get { return (string)this["L010"]; }
            set { this["L010"] = value; }   //  ERPaidNumber
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("LzxUQhbjURHDneJCSkxKrA==")]
        public string L011
        {
            get { return (string)this["L011"]; }
            set { this["L011"] = value; }   //  ERInstalled
        }

        /// <summary>
        /// L012 has a default string used by no other setting.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("oXfPKnmIs5k1y78my37mww==")]
        public string L012
        {
            get { return (string)this["L012"]; }
            set { this["L012"] = value; }   //  SplashMessage
        }

        /// <summary>
        /// L013 and L014 share one default string.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("+aBr4EUgWCUx41/Vm8ozbA==")]
        public string L013
        {
            get { return (string)this["L013"]; }
            set { this["L013"] = value; }   //  ERInstallDate
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("+aBr4EUgWCUx41/Vm8ozbA==")]
        public string L014
        {
            get { return (string)this["L014"]; }
            set { this["L014"] = value; }   //  ERPaidUpDate
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("LzxUQhbjURHDneJCSkxKrA==")]
        public string L015
        {
            get { return (string)this["L015"]; }
            set { this["L015"] = value; }   //  ERHaveAccount
        }
    }
}
