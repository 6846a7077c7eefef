/*
 * Static helpers that link ER_Data fields to three stores: a SQL Server database whose address
 * comes from DNS, encrypted values in the application settings, and a group save file with a temp
 * file in isolated storage. Get_DNS fills ER_Data.IPAddress and conString builds every connection
 * from its first slot, so the lookup must run before any database method. The counter, account and
 * registration methods write their results both to ER_Data and, encrypted with
 * ER_Data.encrDiskDrive, to the settings. The group file methods chain to drop one group: empty
 * the temp file, copy kept lines there, clear the main file, append them back.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.IO.IsolatedStorage;
using System.Net.NetworkInformation;
namespace EVTERO
{
    /// <summary>
    /// Every member is static, so all callers share the state kept in ER_Data; the class holds
    /// nothing of its own beyond the message strings. Most methods catch their own exceptions and
    /// report failure only through their return value, often after showing a message box, so
    /// callers have to check that value rather than wait for an exception.
    /// </summary>
    public class ER_Util
    {
        /// <summary>
        /// Message texts shown from the catch blocks of the group file methods; the code in each
        /// text tells which method and which exception produced it. CR1 to CR3 belong to
        /// GroupIP_Save_File_Create1, CR4 to CR6 to GroupIP_Save_File_Create2, CR7 to CR9 to
        /// GroupIP_Manage_copyRecords1 and CR10 to CR12 to GroupIP_Manage_copyRecords2.
        /// </summary>
        static string errorCR1 = "No System Access allowd to " + Environment.NewLine + "Group-IP Save File. Error CR1." + Environment.NewLine + "You may only read (and not save) Group-IP Data.";
        static string errorCR2 = "Directory for the Group-IP Save File" + Environment.NewLine + "not found. Error CR2." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorCR3 = "I/O error while accessing the " + Environment.NewLine + "Group-IP Save File. Error CR3." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorCR4 = "No System Access allowd to " + Environment.NewLine + "Group-IP Save File. Error CR4." + Environment.NewLine + "You may only read (and not save) Group-IP Data.";
        static string errorCR5 = "Directory for the Group-IP Save File" + Environment.NewLine + "not found. Error CR5." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorCR6 = "I/O error while accessing the " + Environment.NewLine + "Group-IP Save File. Error CR6." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorCR7 = "No System Access allowd to " + Environment.NewLine + "Group-IP Save File. Error CR7." + Environment.NewLine + "You may only read (and not save) Group-IP Data.";
        static string errorCR8 = "Directory for the Group-IP Save File" + Environment.NewLine + "not found. Error CR8." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorCR9 = "I/O error while accessing the " + Environment.NewLine + "Group-IP Save File. Error CR9." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorCR10 = "No System Access allowd to " + Environment.NewLine + "Group-IP Save File. Error CR10." + Environment.NewLine + "You may only read (and not save) Group-IP Data.";
        static string errorCR11 = "Directory for the Group-IP Save File" + Environment.NewLine + "not found. Error CR11." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorCR12 = "I/O error while accessing the " + Environment.NewLine + "Group-IP Save File. Error CR12." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        /// <summary>
        /// TR4 to TR6 are shown by GroupIP_Manage_File_Truncate1 and RM1 to RM3 by
        /// GroupIP_Save_File_Remove1, split by access, path and I/O errors the same way as the CR
        /// texts.
        /// </summary>
        static string errorTR4 = "No System Access allowd to " + Environment.NewLine + "Group-IP Save File. Error TR4." + Environment.NewLine + "You may only read (and not save) Group-IP Data.";
        static string errorTR5 = "Directory for the Group-IP Save File" + Environment.NewLine + "not found. Error TR5." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorTR6 = "I/O error while accessing the " + Environment.NewLine + "Group-IP Save File. Error TR6." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorRM1 = "No System Access allowd to " + Environment.NewLine + "Group-IP Save File. Error RM1." + Environment.NewLine + "You may only read (and not save) Group-IP Data.";
        static string errorRM2 = "Directory for the Group-IP Save File" + Environment.NewLine + "not found. Error RM2." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        static string errorRM3 = "I/O err while accessing the " + Environment.NewLine + "Group-IP Save File. Error RM3." + Environment.NewLine + "You may not save / restore Group-IP Data.";
        /// <summary>
        /// The WR texts serve the append methods: WR1 and WR11 to WR14 are shown by
        /// GroupIP_Save_File_Write1, WR2 and WR21 to WR24 by GroupIP_Manage_File_Write2, and WR3
        /// and WR31 to WR34 by GroupIP_Manage_File_Write3.
        /// </summary>
        static string errorWR1 = "No System Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR1." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR11 = "No System Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR11." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR12 = "No File Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR12." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR13 = "Invalid File Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR13.";
        static string errorWR14 = "Invalid File Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR14.";
        static string errorWR15 = "Invalid Directory Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR15.";
        static string errorWR2 = "No System Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR2." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR21 = "No System Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR21." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR22 = "No File Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR22." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR23 = "Invalid File Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR23.";
        static string errorWR24 = "Invalid File Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR24.";
        static string errorWR25 = "Invalid Directory Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR25.";
        static string errorWR3 = "No System Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR3." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR31 = "No System Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR31." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR32 = "No File Write Access allowd to " + Environment.NewLine + "Group-IP Save File. Error WR32." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. ";
        static string errorWR33 = "Invalid File Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR33.";
        static string errorWR34 = "Invalid File Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR34.";
        static string errorWR35 = "Invalid Directory Name for Group-IP Save File." + Environment.NewLine + Environment.NewLine + "Group-IP data could not be saved. Error WR35.";

 
        /// <summary>
        /// Resolves hostname and copies each returned address, as text, into ER_Data.IPAddress from
        /// slot 0 upward, keeping the count in ER_Data.numDORVOTIA_SQLs. Returns true when at least
        /// one address was stored. For example, a name that resolves to two addresses leaves them
        /// in slots 0 and 1, the count at 2 and the result true. The loop stops once the count
        /// passes ER_Data.max_DORVOTIA_SQLs, that is after max_DORVOTIA_SQLs + 1 entries have been
        /// written.
        /// </summary>
        public static bool Get_DNS(string hostname)
        {
            bool NameWorked = false;

            try
            {
                // Dns.GetHostEntry throws when the name cannot be resolved or is null, and that
                // lands in the catch below.
                IPHostEntry host = (IPHostEntry)Dns.GetHostEntry(hostname);
                IPAddress[] iplist = host.AddressList;

                // The count is reset before filling, so slots beyond the new count keep values
                // from an earlier lookup and are ignored only by code that honours the count.
                ER_Data.numDORVOTIA_SQLs = 0;
                foreach (IPAddress ip in iplist)
                {
                    // Addresses are stored in the order DNS returned them, each as
                    // IPAddress.ToString text, so IPv4 entries appear in dotted form and IPv6
                    // entries in colon form.
                    ER_Data.IPAddress[ER_Data.numDORVOTIA_SQLs] = ip.ToString();
                    ER_Data.numDORVOTIA_SQLs++;
                    NameWorked = true;
                    if (ER_Data.numDORVOTIA_SQLs > ER_Data.max_DORVOTIA_SQLs)
                        break;
                }
            }
            catch (Exception ex)
            {
                string errorCNG1 = ex.Message;

                ER_Data.IPAddress[0] = "0.0.0.0";
                ER_Data.numDORVOTIA_SQLs = 0;
                NameWorked = false;
            }

            // False on a lookup error, and also when the lookup succeeds but returns an empty
            // address list, because the flag is set only inside the loop.
            return NameWorked;
        }
        /// <summary>
        /// Fills the fifteen ER_Data license fields, L001 to L015, from the application settings,
        /// where they are kept encrypted. When ER_Data.NowRebuild is "Yes" the settings are first
        /// overwritten with encrypted defaults; otherwise the stored values are kept. In both cases
        /// the values are saved and then decrypted into ER_Data. Returns true only when every
        /// decryption returned. ER_Data.encrDiskDrive has to be set before the call, since every
        /// Encrypt and Decrypt here uses it.
        /// </summary>
        public static bool Test_UserConfig()
        {
            bool retVal = false;

            // Each slot holds one encrypted value, skey0 for L001 through skeyE for L015. If an
            // Encrypt call in the rebuild step throws, the empty catch leaves that slot and every
            // later one at its initial empty value, and the rebuild branch below still stores
            // whatever the slots hold.
            string skey0 = "";
            string skey1 = "";
            string skey2 = "";
            string skey3 = "";
            string skey4 = "";
            string skey5 = "";
            string skey6 = "";
            string skey7 = "";
            string skey8 = "";
            string skey9 = "";
            string skeyA = "";
            string skeyB = "";
            string skeyC = "";
            string skeyD = "";
            string skeyE = "";

            // Since it is a rebuild, the saved user data is reset to its defaults.
            try
            {
 
                // Only the exact, case-sensitive text "Yes" selects the rebuild; any other value,
                // null included, takes the load branch.
                if (ER_Data.NowRebuild == "Yes" )
                {
                    // Build the encrypted default values.

                    skey0 = ER_Crypt1.Encrypt("0", ER_Data.encrDiskDrive);
                    // The defaults follow the slot order of the settings: skey5, the L006 number,
                    // starts at "0", the value NewPingxPertSequenceNumber requires before it
                    // fetches a new number, and skey8, the L009 registration, starts at
                    // "NotRegYet", the same text NewPingxPertAccount writes into the server row.
                    skey1 = ER_Crypt1.Encrypt("3", ER_Data.encrDiskDrive);
                    skey2 = ER_Crypt1.Encrypt("3", ER_Data.encrDiskDrive);
                    skey3 = ER_Crypt1.Encrypt("00", ER_Data.encrDiskDrive);
                    skey4 = ER_Crypt1.Encrypt("00", ER_Data.encrDiskDrive);
                    skey5 = ER_Crypt1.Encrypt("0", ER_Data.encrDiskDrive);
                    skey6 = ER_Crypt1.Encrypt("N", ER_Data.encrDiskDrive);
                    skey7 = ER_Crypt1.Encrypt("Ping-xPert", ER_Data.encrDiskDrive);
                    skey8 = ER_Crypt1.Encrypt("NotRegYet", ER_Data.encrDiskDrive);
                    skey9 = ER_Crypt1.Encrypt("0", ER_Data.encrDiskDrive);
                    skeyA = ER_Crypt1.Encrypt("N", ER_Data.encrDiskDrive);
                    skeyB = ER_Crypt1.Encrypt("Y", ER_Data.encrDiskDrive);
                    skeyC = ER_Crypt1.Encrypt("1/1/2012", ER_Data.encrDiskDrive);
                    skeyD = ER_Crypt1.Encrypt("1/1/2012", ER_Data.encrDiskDrive);
                    skeyE = ER_Crypt1.Encrypt("N", ER_Data.encrDiskDrive);

                }
            }
            catch
            {
            }

                // Load branch: the settings already hold encrypted values, so they are read,
                // stored back unchanged and then decrypted.
                if (ER_Data.NowRebuild  != "Yes")
                {

                    try
                    {
                        // These reads return the raw encrypted strings; nothing is decrypted until
                        // the step further down.
                        skey0 = EVTERO.Properties.Settings.Default.L001;   //  DBSerialNumber
                        skey1 = EVTERO.Properties.Settings.Default.L002;   //  DBMajor
                        skey2 = EVTERO.Properties.Settings.Default.L003;   //  DBMinor
                        skey3 = EVTERO.Properties.Settings.Default.L004;   //  DBBuild
                        skey4 = EVTERO.Properties.Settings.Default.L005;   //  DBRevision
                        skey5 = EVTERO.Properties.Settings.Default.L006;   //  ERNumber
                        skey6 = EVTERO.Properties.Settings.Default.L007;   //  ERPaidUp
                        skey7 = EVTERO.Properties.Settings.Default.L008;   //  ERAppId
                        skey8 = EVTERO.Properties.Settings.Default.L009;   //  ERRegistration
                        skey9 = EVTERO.Properties.Settings.Default.L010;   //  ERPaidNumber
                        skeyA = EVTERO.Properties.Settings.Default.L011;   //  ERInstalled
                        skeyB = EVTERO.Properties.Settings.Default.L012;   //  SplashMessage
                        skeyC = EVTERO.Properties.Settings.Default.L013;   //  ERInstallDate
                        skeyD = EVTERO.Properties.Settings.Default.L014;   //  ERPaidUpDate
                        skeyE = EVTERO.Properties.Settings.Default.L015;   //  ERHaveAccount

                        // Load Config info -  into  EVTERO.Properties.Settings.Default.???
                        // Save Config info
                        // Load local variables - with DECRYPTED info.
                        EVTERO.Properties.Settings.Default.L001 = skey0;   //  DBSerialNumber
                        // Writing the same values back and calling Save below changes no value; it
                        // only persists the settings again.
                        EVTERO.Properties.Settings.Default.L002 = skey1;   //  DBMajor
                        EVTERO.Properties.Settings.Default.L003 = skey2;   //  DBMinor
                        EVTERO.Properties.Settings.Default.L004 = skey3;   //  DBBuild
                        EVTERO.Properties.Settings.Default.L005 = skey4;   //  DBRevision
                        EVTERO.Properties.Settings.Default.L006 = skey5;   //  ERNumber
                        EVTERO.Properties.Settings.Default.L007 = skey6;   //  ERPaidUp
                        EVTERO.Properties.Settings.Default.L008 = skey7;   //  ERAppId
                        EVTERO.Properties.Settings.Default.L009 = skey8;   //  ERRegistration
                        EVTERO.Properties.Settings.Default.L010 = skey9;   //  ERPaidNumber
                        EVTERO.Properties.Settings.Default.L011 = skeyA;   //  ERInstalled
                        EVTERO.Properties.Settings.Default.L012 = skeyB;   //  SplashMessage
                        EVTERO.Properties.Settings.Default.L013 = skeyC;   //  ERInstallDate
                        EVTERO.Properties.Settings.Default.L014 = skeyD;   //  ERPaidUpDate
                        EVTERO.Properties.Settings.Default.L015 = skeyE;   //  ERHaveAccount

                        EVTERO.Properties.Settings.Default.Save();

                        //
                        // Load my working vars from the new *.settings vars - decrypted!
                        ER_Data.L001DBSerialNumber = ER_Crypt1.Decrypt(skey0, ER_Data.encrDiskDrive);
                        // Decryption runs in slot order; if one Decrypt throws, the fields before
                        // it already hold new values, the ones after it keep their previous
                        // contents, and the method returns false.
                        ER_Data.L002DBMajor = ER_Crypt1.Decrypt(skey1, ER_Data.encrDiskDrive);
                        ER_Data.L003DBMinor = ER_Crypt1.Decrypt(skey2, ER_Data.encrDiskDrive);
                        ER_Data.L004DBBuild = ER_Crypt1.Decrypt(skey3, ER_Data.encrDiskDrive);
                        ER_Data.L005DBRevision = ER_Crypt1.Decrypt(skey4, ER_Data.encrDiskDrive);
                        ER_Data.L006ERNumber = ER_Crypt1.Decrypt(skey5, ER_Data.encrDiskDrive);
                        ER_Data.L007ERPaidUp = ER_Crypt1.Decrypt(skey6, ER_Data.encrDiskDrive);
                        ER_Data.L008ERAppId = ER_Crypt1.Decrypt(skey7, ER_Data.encrDiskDrive);
                        ER_Data.L009ERRegistration = ER_Crypt1.Decrypt(skey8, ER_Data.encrDiskDrive);
                        ER_Data.L010ERPaidNumber = ER_Crypt1.Decrypt(skey9, ER_Data.encrDiskDrive);
                        ER_Data.L011ERInstalled = ER_Crypt1.Decrypt(skeyA, ER_Data.encrDiskDrive);
                        ER_Data.L012SplashMessage = ER_Crypt1.Decrypt(skeyB, ER_Data.encrDiskDrive);
                        ER_Data.L013ERInstallDate = ER_Crypt1.Decrypt(skeyC, ER_Data.encrDiskDrive);
                        ER_Data.L014ERPaidUpDate = ER_Crypt1.Decrypt(skeyD, ER_Data.encrDiskDrive);
                        ER_Data.L015ERHaveAccount = ER_Crypt1.Decrypt(skeyE, ER_Data.encrDiskDrive);

                        // Reached only when all fifteen values were decrypted without an
                        // exception.
                        retVal = true;
                    }
                    catch (Exception ex)
                    {
                        string err1 = ex.Message;
                        retVal = false;
                    }
                }
                // The two conditions exclude each other and NowRebuild is not changed in between,
                // so exactly one of the two branches runs on each call.
                if (ER_Data.NowRebuild == "Yes")
                {
                    try
                    {
                        // Load Config info -  into  EVTERO.Properties.Settings.Default.???
                        // Save Config info
                        // Load local variables - with DECRYPTED info.
                        EVTERO.Properties.Settings.Default.L001 = skey0;   //  DBSerialNumber
                        // Stores the encrypted defaults built at the top; the Save below persists
                        // them, so a later call without rebuild reads these values.
                        EVTERO.Properties.Settings.Default.L002 = skey1;   //  DBMajor
                        EVTERO.Properties.Settings.Default.L003 = skey2;   //  DBMinor
                        EVTERO.Properties.Settings.Default.L004 = skey3;   //  DBBuild
                        EVTERO.Properties.Settings.Default.L005 = skey4;   //  DBRevision
                        EVTERO.Properties.Settings.Default.L006 = skey5;   //  ERNumber
                        EVTERO.Properties.Settings.Default.L007 = skey6;   //  ERPaidUp
                        EVTERO.Properties.Settings.Default.L008 = skey7;   //  ERAppId
                        EVTERO.Properties.Settings.Default.L009 = skey8;   //  ERRegistration
                        EVTERO.Properties.Settings.Default.L010 = skey9;   //  ERPaidNumber
                        EVTERO.Properties.Settings.Default.L011 = skeyA;   //  ERInstalled
                        EVTERO.Properties.Settings.Default.L012 = skeyB;   //  SplashMessage
                        EVTERO.Properties.Settings.Default.L013 = skeyC;   //  ERInstallDate
                        EVTERO.Properties.Settings.Default.L014 = skeyD;   //  ERPaidUpDate
                        EVTERO.Properties.Settings.Default.L015 = skeyE;   //  ERHaveAccount

                        EVTERO.Properties.Settings.Default.Save();

                        //
                        // Load my working vars from the new *.settings vars - decrypted!

                        skey0 = EVTERO.Properties.Settings.Default.L001;   //  DBSerialNumber
                        // The values are read back from the settings before decrypting, so ER_Data
                        // receives exactly what was stored, as in the load branch.
                        skey1 = EVTERO.Properties.Settings.Default.L002;   //  DBMajor
                        skey2 = EVTERO.Properties.Settings.Default.L003;   //  DBMinor
                        skey3 = EVTERO.Properties.Settings.Default.L004;   //  DBBuild
                        skey4 = EVTERO.Properties.Settings.Default.L005;   //  DBRevision
                        skey5 = EVTERO.Properties.Settings.Default.L006;   //  ERNumber
                        skey6 = EVTERO.Properties.Settings.Default.L007;   //  ERPaidUp
                        skey7 = EVTERO.Properties.Settings.Default.L008;   //  ERAppId
                        skey8 = EVTERO.Properties.Settings.Default.L009;   //  ERRegistration
                        skey9 = EVTERO.Properties.Settings.Default.L010;   //  ERPaidNumber
                        skeyA = EVTERO.Properties.Settings.Default.L011;   //  ERInstalled
                        skeyB = EVTERO.Properties.Settings.Default.L012;   //  SplashMessage
                        skeyC = EVTERO.Properties.Settings.Default.L013;   //  ERInstallDate
                        skeyD = EVTERO.Properties.Settings.Default.L014;   //  ERPaidUpDate
                        skeyE = EVTERO.Properties.Settings.Default.L015;   //  ERHaveAccount

                        // Convert.ToString on a string returns it unchanged, so these calls
                        // decrypt the same values the load branch would; a failure here also
                        // returns false with only the earlier fields updated.
                        ER_Data.L001DBSerialNumber = ER_Crypt1.Decrypt(Convert.ToString(skey0), ER_Data.encrDiskDrive);
                        ER_Data.L002DBMajor = ER_Crypt1.Decrypt(Convert.ToString(skey1), ER_Data.encrDiskDrive);
                        ER_Data.L003DBMinor = ER_Crypt1.Decrypt(Convert.ToString(skey2), ER_Data.encrDiskDrive);
                        ER_Data.L004DBBuild = ER_Crypt1.Decrypt(Convert.ToString(skey3), ER_Data.encrDiskDrive);
                        ER_Data.L005DBRevision = ER_Crypt1.Decrypt(Convert.ToString(skey4), ER_Data.encrDiskDrive);
                        ER_Data.L006ERNumber = ER_Crypt1.Decrypt(Convert.ToString(skey5), ER_Data.encrDiskDrive);
                        ER_Data.L007ERPaidUp = ER_Crypt1.Decrypt(Convert.ToString(skey6), ER_Data.encrDiskDrive);
                        ER_Data.L008ERAppId = ER_Crypt1.Decrypt(Convert.ToString(skey7), ER_Data.encrDiskDrive);
                        ER_Data.L009ERRegistration = ER_Crypt1.Decrypt(Convert.ToString(skey8), ER_Data.encrDiskDrive);
                        ER_Data.L010ERPaidNumber = ER_Crypt1.Decrypt(Convert.ToString(skey9), ER_Data.encrDiskDrive);
                        ER_Data.L011ERInstalled = ER_Crypt1.Decrypt(Convert.ToString(skeyA), ER_Data.encrDiskDrive);
                        ER_Data.L012SplashMessage = ER_Crypt1.Decrypt(Convert.ToString(skeyB), ER_Data.encrDiskDrive);
                        ER_Data.L013ERInstallDate = ER_Crypt1.Decrypt(Convert.ToString(skeyC), ER_Data.encrDiskDrive);
                        ER_Data.L014ERPaidUpDate = ER_Crypt1.Decrypt(Convert.ToString(skeyD), ER_Data.encrDiskDrive);
                        ER_Data.L015ERHaveAccount = ER_Crypt1.Decrypt(Convert.ToString(skeyE), ER_Data.encrDiskDrive);

                        retVal = true;
                    }
                    catch (Exception ex)
                    {
                        string err1 = ex.Message;
                        retVal = false;
                    }
                }
            // The result reflects only the save-and-decrypt branch that ran; exceptions from the
            // default encryption at the top were already swallowed.
            return retVal;
        }
        /// <summary>
        /// Builds a SQL Server connection string from slot 0 of ER_Data.IPAddress and the stored
        /// database name, user and password: slot 0 holding H and database D give
        /// "server=H;database=D;uid=...;pwd=...". Each value is inserted as-is, without quoting, so
        /// Get_DNS must have filled slot 0 first; after a failed lookup the server entry is
        /// 0.0.0.0.
        /// </summary>
        public static string conString()
        {
            string strConnection = "";

            try
            {
                // String concatenation turns a null field into an empty value instead of throwing;
                // if ER_Data.IPAddress itself is null, the indexing throws and the empty catch
                // returns the empty string.
                strConnection = "server=" + ER_Data.IPAddress[0]
                                          + ";database=" + ER_Data.DBDatabase
                                          + ";uid=" + ER_Data.DBUser
                                          + ";pwd=" + ER_Data.DBPWD;

            }
            catch
            {
            }
            return strConnection;
        }

        // CHECK FOR A NEWER VERSION
        public static bool NewPingxPertVersion()
        {
            // Reads every row of ER_Data.DBVersionTable and returns true when a row's major number
            // exceeds the local L002 value or its minor number exceeds the local L003 value; the
            // two are compared separately. For example, local 3 and 2 against a server row of 3
            // and 4 gives true through the minor check. The server values of the last row read
            // stay in ER_Data.currentDBMajor and currentDBMinor.
            bool retVal = false;
            // We are checking for a match \\
            ER_Data.needVersionMessage = false;
            // The local version is copied before the query; Convert.ToInt32 below treats a null
            // copy as 0 and throws on non-numeric text.
            String tempMajor = ER_Data.L002DBMajor;
            String tempMinor = ER_Data.L003DBMinor;

            // The connection is created outside the try so the catch can close it; SqlConnection
            // does not connect until Open is called.
            SqlConnection conn = new SqlConnection(conString());

            try
            {
                SqlCommand comm = new SqlCommand("SELECT  "
                                               + "[PingxPert_Version_Major], " 
                                               + "[PingxPert_Version_Minor], "
                                               + "[PingxPert_Version_Build]" 
                                               + ", [PingxPert_Version_Revision]"
                                               + " from "
                                               + ER_Data.DBVersionTable, conn);

                conn.Open();
                SqlDataReader dr2 = null;
                dr2 = comm.ExecuteReader();
                retVal = false;
                while (dr2.Read())
                {
                    // Trim removes surrounding spaces, such as the padding of a fixed-length char
                    // column, before the value is parsed; a non-numeric value throws into the
                    // catch.
                    ER_Data.currentDBMajor = dr2["PingxPert_Version_Major"].ToString().Trim();
                    if( Convert.ToInt32(ER_Data.currentDBMajor) > Convert.ToInt32(tempMajor))
                        retVal = true;
                    // The minor check runs even when the major check already found a newer
                    // version; nothing inside the loop sets retVal back to false once a row has
                    // set it.
                    ER_Data.currentDBMinor = dr2["PingxPert_Version_Minor"].ToString().Trim();
                    if( Convert.ToInt32(ER_Data.currentDBMinor) > Convert.ToInt32(tempMinor))
                        retVal = true;
                }

                // close connection
                dr2.Close();
                conn.Close();
                ER_Data.OnLine = false;
            }
            catch (Exception ex2)
            {
                string eroor = ex2.Message;

                // Any database or parsing error gives false, the same result as an up-to-date
                // version.
                conn.Close();
                retVal = false;
            }

            return (retVal);



        }
        /// <summary>
        /// Fetches a new install number only while ER_Data.L006ERNumber is "0", the default a
        /// rebuild in Test_UserConfig writes; any other value returns false at once without
        /// touching the server. The number is the server counter PingxPert_Current plus one: it is
        /// read, the incremented value is written back, then stored in ER_Data.L006ERNumber and,
        /// encrypted, in settings L006. For example a counter of 41 becomes 42 on the server and
        /// "42" locally.
        /// </summary>
        public static bool NewPingxPertSequenceNumber()
        {
            bool retVal = false;
            // Held as a double; Convert.ToString later turns a whole value such as 42 into "42"
            // with no decimal part.
            double tempSeqNumber = 0;

            SqlConnection conn = new SqlConnection(conString());
            // Read and update use two separate connections and two separate commands, with no
            // transaction between them.
            SqlConnection conn2 = new SqlConnection(conString());

            // Get the base SEQUENCE VALUE, increment it by 1,
            // store it back and keep it as the new SEQUENCE NUMBER.

            if (ER_Data.L006ERNumber == "0")
            {

                // Create The new Sequence Number.
                //
                // First - get Base
                try
                {
                    SqlCommand comm = new SqlCommand("SELECT "
                                      + " PingxPert_Current "
                                      + " from "
                                      + ER_Data.DBSerialNumberTable, conn);

                    conn.Open();
                    SqlDataReader dr2 = comm.ExecuteReader();
                    // With no row in the table the number stays 0 and retVal is still set true, so
                    // the update below writes 1.
                    if (dr2.Read())
                    {
                        // GetInt64 does not convert, so PingxPert_Current must be a bigint column;
                        // any other type throws into the catch.
                        tempSeqNumber = dr2.GetInt64(0);
                    }
                    // close connection
                    conn.Close();


                    retVal = true;
                }
                catch (Exception ex3)
                {
                    string strError = ex3.Message;
                    conn.Close();
                    retVal = false;
                    tempSeqNumber = 0;

                }
                // The increment also runs after a failed read, but the value is used only when
                // retVal is true.
                tempSeqNumber++;
                if (retVal == true)
                {
                    //
                    // Update base

                    try
                    {
                        // The new value is placed into the SQL text as a number; the statement has
                        // no WHERE clause, so every row of the table receives it.
                        string strComm2 = "" +
                                         "Update " + ER_Data.DBSerialNumberTable +
                                         " set PingxPert_Current = " + tempSeqNumber;

                        SqlCommand comm2 = new SqlCommand(strComm2, conn2);
                        conn2.Open();

                        // The affected row count is not checked; the update counts as a success
                        // even when it changed no row.
                        int retNumRecords1 = comm2.ExecuteNonQuery();

                        conn2.Close();

                        retVal = true;
                    }
                    catch (Exception ex4)
                    {
                        string strError = ex4.Message;
                        conn2.Close();
                        retVal = false;
                        tempSeqNumber = 0;
                    }
                }
                //
                // Save new seqNumber
                if (retVal == true)
                {
                    try
                    {
                        // ER_Data is updated before the settings; if encryption or Save throws,
                        // the in-memory number is already the new one, the stored L006 keeps its
                        // old value and false is returned.
                        ER_Data.L006ERNumber = Convert.ToString(tempSeqNumber);

                        EVTERO.Properties.Settings.Default.L006 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L006ERNumber), ER_Data.encrDiskDrive);
                        EVTERO.Properties.Settings.Default.Save();
                        retVal = true;
                    }
                    catch (Exception ex)
                    {
                        string strError = ex.Message;
                        conn.Close();
                        retVal = false;
                    }

                }
            }
            return (retVal);
        }
        /// <summary>
        /// Takes the next paid number from the server counter PingxPert_Registered, with no
        /// precondition, by reading it, writing it back plus one and storing the result in
        /// ER_Data.L010ERPaidNumber and, encrypted, in settings L010. Steps and failure handling
        /// match NewPingxPertSequenceNumber: an empty table yields 1, and a read or update failure
        /// returns false and leaves the local number unchanged. doRegistration calls it and uses
        /// the stored number.
        /// </summary>
        public static bool NewERPaidSequenceNumber()
        {
            bool retVal = false;
            double tempSeqNumber = 0;

            SqlConnection conn = new SqlConnection(conString());
            SqlConnection conn2 = new SqlConnection(conString());

            // Get the base paid SEQUENCE VALUE, increment it by 1,
            // store it back so that it stays unique, and keep it as the paid number.

            // Create The new Sequence Number.
            //
            // First - get Base
            try
            {
                SqlCommand comm = new SqlCommand("SELECT " + 
                                                    "PingxPert_Registered" +
                                                    " from " + 
                                                    ER_Data.DBSerialNumberTable, conn);

                conn.Open();
                SqlDataReader dr2 = comm.ExecuteReader();
                if (dr2.Read())
                {
                    // PingxPert_Registered must likewise be a bigint column for GetInt64.
                    tempSeqNumber = dr2.GetInt64(0);
                }
                // close connection
                conn.Close();
                retVal = true;
            }
            catch (Exception ex3)
            {
                string strError = ex3.Message;
                conn.Close();
                retVal = false;
                tempSeqNumber = 0;

            }
            tempSeqNumber++;
            if (retVal == true)
            {
                try
                {
                    // Like the install counter, this update has no WHERE clause and sets the value
                    // on every row.
                    string strComm2 = "" +
                                     "Update " + ER_Data.DBSerialNumberTable +
                                     " set PingxPert_Registered = " + tempSeqNumber;

                    SqlCommand comm2 = new SqlCommand(strComm2, conn2);
                    conn2.Open();
                    int retNumRecords1 = comm2.ExecuteNonQuery();

                    conn2.Close();

                    retVal = true;
                }
                catch (Exception ex4)
                {
                    string strError = ex4.Message;

                    conn2.Close();
                    retVal = false;
                    tempSeqNumber = 0;
                }
            }
            //
            // Save new seqNumber
            if (retVal == true)
            {
                try
                {
                    // Reached only when both server steps succeeded, so the local paid number
                    // matches what was written to the server.
                    ER_Data.L010ERPaidNumber = Convert.ToString(tempSeqNumber);

                    EVTERO.Properties.Settings.Default.L010 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L010ERPaidNumber), ER_Data.encrDiskDrive);
                    EVTERO.Properties.Settings.Default.Save();

                    retVal = true;
                }
                catch (Exception ex)
                {
                    string strError2 = ex.Message;
                    conn.Close();
                    retVal = false;
                }

            }

            return (retVal);
        }
        // CHECK SERIAL NUMBER - CHECKS FOR PREVIOUS USER
        public static bool CheckForSeq(String strSeqNeeded)
        {
            // Returns true when ER_Data.DBPingAccountTable holds a row whose DBCurrent_Base equals
            // strSeqNeeded, and false when none matches or the query fails. The value goes in as a
            // parameter, with null sent as the empty string; since GetInt64 reads that column, a
            // non-numeric value cannot be compared with it and the resulting SQL Server conversion
            // error also yields false.
            bool retVal = true;
            // WE ARE CHECKING FORA MATCH
            string temperr = "";

            SqlConnection conn = new SqlConnection(conString());

            try
            {
                SqlCommand comm = new SqlCommand("SELECT DBCurrent_Base from "
                    + ER_Data.DBPingAccountTable
                    + " where DBCurrent_Base = @SeqNeeded", conn);
                comm.Parameters.AddWithValue("@SeqNeeded", strSeqNeeded ?? "");

                conn.Open();
                SqlDataReader dr2 = comm.ExecuteReader();
                if (dr2.Read())
                {
                    // The matched value is read but not returned; only the presence of a row
                    // decides the result.
                    temperr = dr2.GetInt64(0).ToString();
                    // close connection
                    conn.Close();
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }

            }
            catch (Exception ex)
            {
                string str1 = ex.Message;

                conn.Close();
                retVal = false;
            }

            return (retVal);
        }
        // MAKE NEW USER
        public static bool NewPingxPertAccount(String appID, String strER_App_ID)
        {
            // Creates the server account row for appID and records the install locally. The row
            // gets appID as DBCurrent_Base, 0 as the paid number, today's short date as the create
            // date, strER_App_ID, the registration text "NotRegYet", an account name of appID, a
            // dash and the date with each '/' turned into '-', and empty text in the remaining
            // columns. Then L011 becomes "Y", L013 today's date and, in a second step, L015 "Y",
            // each in ER_Data and encrypted in the settings. Returns true only when the insert and
            // both saves succeed.
            bool retVal = false;
            SqlConnection conn = new SqlConnection(conString());

            // ToShortDateString uses the current culture, and howManyDays reads L013 back with
            // DateTime.Parse under the current culture, so both need to run under the same date
            // format.
            DateTime localDate = DateTime.Now;
            var strDate = localDate.ToShortDateString();
            string strVar, tst, Notes, strERApp;

            strVar = appID;
            Notes = strDate.Replace("/", "-");
            tst = appID + "-" + Notes;
            strERApp = strER_App_ID;

            try
            {
                // Only four values are parameters; the fixed paid date, the registration text and
                // the empty columns are literals in the SQL text, in the same order as the column
                // list.
                string strComm = "" +
                   "INSERT INTO " + ER_Data.DBPingAccountTable +
                   " ([DBCurrent_Base]" +
                   ",[DBCurrent_Paid]" +
                   ",[ER_CreateDate]" +
                   ",[ER_PaidDate]" +
                   ",[ER_App_ID]" +
                   ",[ER_Registration]" +
                   ",[ER_Account]" +
                   ",[ER_Company]" +
                   ",[ER_Name]" +
                   ",[ER_EMail]" +
                   ",[ER_CNET]" +
                   ",[ER_PaidHow]" +
                   ",[ER_Cost]" +
                   ",[ER_CNET_Notified]" +
                   ",[ER_CNET_Notified_When]" +
                   ",[ER_User_Notified]" +
                   ",[ER_User_Notified_When]" +
                   ",[ER_FirstPaidUsage]" +
                   ",[ER_Cust_Notes])" +

                   " VALUES (@Base," +
                    "0," +
                          "@CreateDate,'" +
                          "1/1/2012" + "'," +
                          "@AppId,'" +
                          "NotRegYet" + "'," +
                          "@Account,'" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "','" +
                          "" + "')";

                SqlCommand comm = new SqlCommand(strComm, conn);
                // Convert.ToInt64 throws a FormatException for a non-numeric appID, which lands in
                // the catch before anything is inserted; a null appID converts to 0.
                comm.Parameters.AddWithValue("@Base", Convert.ToInt64(strVar));
                comm.Parameters.AddWithValue("@CreateDate", strDate);
                comm.Parameters.AddWithValue("@AppId", strERApp ?? "");
                comm.Parameters.AddWithValue("@Account", tst);
                conn.Open();

                int retNumRecords1 = comm.ExecuteNonQuery();

                conn.Close();
                    // Update - because it is NOT REGISTERED YET

                ER_Data.L011ERInstalled = "Y";
                ER_Data.L013ERInstallDate = strDate;
                // The install flag and date are saved only after the insert returned, so a failed
                // insert leaves the local install state untouched.
                EVTERO.Properties.Settings.Default.L011 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L011ERInstalled), ER_Data.encrDiskDrive);
                EVTERO.Properties.Settings.Default.L013 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L013ERInstallDate), ER_Data.encrDiskDrive);
                EVTERO.Properties.Settings.Default.Save();


                retVal = true;
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                conn.Close();
                retVal = false;
            }
            // The account flag is set in a separate step that runs only after the insert and the
            // first save succeeded; if only this step fails, the server row and the install date
            // exist but false is returned.
            if (retVal)
            {
                try
                {
                    ER_Data.L015ERHaveAccount = "Y";
                    EVTERO.Properties.Settings.Default.L015 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L015ERHaveAccount), ER_Data.encrDiskDrive);
                    EVTERO.Properties.Settings.Default.Save();

                    retVal = true;
                }
                catch (Exception ex)
                {
                    string strErr = ex.Message;

                    retVal = false;
                }
            }

            return (retVal);
        }
        //
        public static int doRegistration(string strReg, string strAppId, string ERPaidStatus)       
        {
            // Applies a purchased registration code: if ER_Data.Ping_Staging_RegTable holds
            // strReg, it takes a new paid number, updates the account row whose DBCurrent_Base is
            // strAppId and stores the paid state locally. The int result is a progress marker, not
            // a count. Traced through the code, it returns 3 when no staged row matched or that
            // query failed, 5 when the update or the local save threw, and 6 on success; 1, 2 and
            // 4 are overwritten before the return.
            bool retVal = false;
            bool retValHowLong = false;

            int numReg = 0;

            double writeInfo = 0;
            string ERTodaysDate = "";
            string st2 = "";

            SqlConnection conn = new SqlConnection(conString());
            SqlConnection conn2 = new SqlConnection(conString());

            //Load ER serial Now."
            string strTemp1 = ER_Data.L006ERNumber;

            numReg = 1;
            // Check For Registration
            try
            {
                retVal = false;
               
                // Looks up the account row for strAppId; its outcome only sets numReg to 2, which
                // is replaced by 3 right after, and it does not decide whether the update below
                // runs.
                SqlCommand comm = new SqlCommand("SELECT DBCurrent_Base from "
                                               + ER_Data.DBPingAccountTable
                                               + " where DBCurrent_Base = @AppId", conn);
                comm.Parameters.AddWithValue("@AppId", strAppId ?? "");

                conn.Open();
                SqlDataReader dr2 = comm.ExecuteReader();
                if (dr2.Read())
                {
                    strTemp1 = dr2.GetInt64(0).ToString();
                    retVal = true;
                    numReg = 2;

                }

                conn.Close();
            }
            catch (Exception ex)
            {
                string str2 = ex.Message;
                conn.Close();
                retVal = false;
            }
            numReg = 3;
            // Check For Staged Registration
            try
            {
                // retVal is reset here, so whether the update runs depends only on this staged
                // lookup.
                retVal = false;
                SqlCommand comm = new SqlCommand("SELECT StagedRegistration from "
                                               + ER_Data.Ping_Staging_RegTable
                                               + " where StagedRegistration = @Reg", conn);
                comm.Parameters.AddWithValue("@Reg", strReg ?? "");

                conn.Open();
                SqlDataReader dr2 = comm.ExecuteReader();
                if (dr2.Read())
                {
                    // GetString requires a text column; StagedRegistration is matched exactly
                    // against strReg, with null sent as the empty string.
                    strTemp1 = dr2.GetString(0).ToString();
                    retVal = true;
                    numReg = 4;

                }

                conn.Close();
            }
            catch (Exception ex)
            {
                string str2 = ex.Message;
                conn.Close();
                retVal = false;
            }

            // A staged match takes the next paid number from the server; if that fails, 999999 is
            // written as the paid number and the registration still goes ahead. For example a
            // successful call that leaves L010 at "17" makes @Paid 17.
            if (retVal)
            { 
                // Get New paid sequence number saved in   ER_Data.L010ERPaidNumber

                retValHowLong = NewERPaidSequenceNumber();

                writeInfo = 999999;
                if(retValHowLong)
                     writeInfo = Convert.ToDouble(ER_Data.L010ERPaidNumber);

                DateTime localDate = DateTime.Now;
                // Today's date in the current culture's short format fills the paid, notified and
                // first-usage columns and the local paid-up date.
                ERTodaysDate = localDate.ToShortDateString();
                st2 = "First Paid Note:";

                retVal = true;
            }

            if (retVal)
            {
                numReg = 5;
                try
                {
                    // Record exists so lets update it.
                    string strComm2 = "" +  "Update " + ER_Data.DBPingAccountTable + 
                                                    " set ER_Registration = @Reg" + 
                                                    ",  [DBCurrent_Paid]=@Paid" +
                                                    ",  [ER_PaidDate]=@PaidDate" + 
                                                     ",  [ER_User_Notified]=@Notified" + 
                                                     ",  [ER_User_Notified_When]=@NotifiedWhen" + 
                                                     ",  [ER_FirstPaidUsage]=@FirstPaidUsage" + 
                                                     "  where DBCurrent_Base=@AppId";

                    // The update is keyed on DBCurrent_Base = strAppId; if no account row has that
                    // value it changes nothing, yet no exception follows, so the local state below
                    // is still saved and 6 returned.
                    SqlCommand comm2 = new SqlCommand(strComm2, conn2 );
                    comm2.Parameters.AddWithValue("@Reg", strReg ?? "");
                    comm2.Parameters.AddWithValue("@Paid", writeInfo);
                    comm2.Parameters.AddWithValue("@PaidDate", ERTodaysDate);
                    comm2.Parameters.AddWithValue("@Notified", st2);
                    comm2.Parameters.AddWithValue("@NotifiedWhen", ERTodaysDate);
                    comm2.Parameters.AddWithValue("@FirstPaidUsage", ERTodaysDate);
                    comm2.Parameters.AddWithValue("@AppId", strAppId ?? "");
                    conn2.Open();
                    int retNumRecords1 = comm2.ExecuteNonQuery();

                    conn2.Close();

                    // save new variables
                    ER_Data.L009ERRegistration = strReg;
                    // The local state switches to paid: registration code, paid flag "Y", paid
                    // date and splash flag "N", the same splash value the Cancel choice in
                    // showHowManyDays stores.
                    ER_Data.L007ERPaidUp = "Y";
                    ER_Data.L014ERPaidUpDate = ERTodaysDate;
                    ER_Data.L012SplashMessage = "N";

                    EVTERO.Properties.Settings.Default.L009 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L009ERRegistration), ER_Data.encrDiskDrive);
                    EVTERO.Properties.Settings.Default.L007 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L007ERPaidUp), ER_Data.encrDiskDrive);
                    EVTERO.Properties.Settings.Default.L014 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L014ERPaidUpDate), ER_Data.encrDiskDrive);
                    EVTERO.Properties.Settings.Default.L012 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L012SplashMessage), ER_Data.encrDiskDrive);

                    // One Save persists all four encrypted values together; if it throws, ER_Data
                    // already holds the paid state while numReg stays 5.
                    EVTERO.Properties.Settings.Default.Save();
                    retVal = true;
                    numReg = 6;
                }
                catch (Exception ex)
                { 
                    string strErr = ex.Message;

                    conn2.Close();
                    retVal = false;
                }
            }
            return numReg;
        }
        //
       
        // HOW MANY DAYS ARE LEFT IN THE FREE PERIOD
        public static int howManyDays()
        {
            // Returns whole days left in the free period: the install date L013 is parsed and
            // ER_Data.daysInFreePeriod days are added. TimeSpan.Days drops the fraction, so with
            // 15 days, an install date parsed as midnight ten days ago and the time now noon, 4.5
            // days remain and 4 is returned. After the end it returns 0.
            int Days = 0;

            DateTime localDate = DateTime.Now;

            String strTempDate = ER_Data.L013ERInstallDate;
            // The parse and AddDays run before the try, so an unparseable or null install date
            // throws to the caller instead of producing -1.
            DateTime oneDate = DateTime.Parse(strTempDate);
            DateTime twoDate = oneDate.AddDays(ER_Data.daysInFreePeriod);

            try
            {
                int retCompareDate = DateTime.Compare(localDate, twoDate);
                // Compare returns zero or less while now is not past the end moment; at the exact
                // end moment the subtraction yields 0 days.
                if (retCompareDate <= 0)
                {
                    Days = (twoDate - localDate).Days;
                }
                else
                {
                    Days = 0;
                }
            }
            catch
            {
                Days = -1;
            }
            return Days;
        }
        // POP THE BUY SCREEN
        public static bool showHowManyDays(int intDays)
        {
            // Shows the trial prompt and acts on the answer. Yes sets ER_Data.inRegistration and
            // opens the purchase page through Process.Start, showing an information box if that
            // start throws; this path returns true either way. Cancel stores splash flag "N"
            // encrypted in settings L012 and returns true. No returns false. Closing the box with
            // its close button is reported as Cancel when a Cancel button exists, so it also
            // stores "N".
            bool retVal = false;

            String strTitle = "";

            // intDays is shown as given, so a 0 or -1 from howManyDays appears in the text as that
            // number.
            String Task = intDays + " days remaining of your 15 day free Evaluation Period." 
                + Environment.NewLine + Environment.NewLine;
            Task += 
                    "Do you want to order Ping-xPert now?"              + Environment.NewLine + Environment.NewLine;
            Task += "Click on [Cancel] if you do not want to see this message ever again." + Environment.NewLine + Environment.NewLine;

            strTitle = "Ping-xPert Registration";
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            MessageBoxIcon icon = MessageBoxIcon.Question;

            DialogResult result = MessageBox.Show(Task, strTitle, buttons, icon);
            if (result == DialogResult.Yes)
            {
                try
                {
                    ER_Data.inRegistration = true;
                    // A web address is not an executable, so the page opens only where the Process
                    // uses shell execution; otherwise Start throws and the catch below shows the
                    // fallback message.
                    Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = "http://www.vendor.example/buynowPing_xPert.aspx";
                    p.Start();
                    retVal = true;
                }
                catch (Exception exss)
                {
                    string strErr = exss.Message;
                    string str = "The 'Buy Ping-xPert Page reached max current User Limit" + Environment.NewLine +
                                 Environment.NewLine + "Please try again in a few minutes. Thank you." + Environment.NewLine +
                                 Environment.NewLine + " The link is [http://www.vendor.example/buynowPing_xPert.aspx] " + Environment.NewLine;

                    strTitle = "Ping-xPert Registration";
                    MessageBoxButtons buttons3 = MessageBoxButtons.OK;
                    MessageBoxIcon icon3 = MessageBoxIcon.Information;

                    DialogResult result2 = MessageBox.Show(str, strTitle, buttons3, icon3);
                    retVal = true;
                }

                // The early return gives true even when the page could not be opened.
                return true;
            }
            else if (result == DialogResult.Cancel)
            {
                // Cancel writes the splash flag to ER_Data and, encrypted, to settings L012 in the
                // same call, so both agree afterwards.
                ER_Data.L012SplashMessage = "N";
                EVTERO.Properties.Settings.Default.L012 = ER_Crypt1.Encrypt(Convert.ToString(ER_Data.L012SplashMessage), ER_Data.encrDiskDrive);
                EVTERO.Properties.Settings.Default.Save();
                retVal = true;
            }
            return retVal;

        }

        /// <summary>
        /// Ping status reason text
        /// </summary>
        public static string qTabxGetReasonCode(IPStatus reason)
        {
            // Get error code that ping status gives us if problem.

            string strErrorCode = "";

            // Maps a ping IPStatus to a short display label. Success, NoResources,
            // ParameterProblem, TtlReassemblyTimeExceeded and every status without a case of its
            // own end with the empty string, so an empty result means no label is defined for that
            // status.
            try
            {
                switch (reason)
                {
                    case IPStatus.BadDestination:
                        strErrorCode = "Bad Destination";
                        break;
                    case IPStatus.BadHeader:
                        strErrorCode = "Bad Header";
                        break;
                    case IPStatus.BadOption:
                        strErrorCode = "Bad Option";
                        break;
                    case IPStatus.BadRoute:
                        strErrorCode = "Bad Route";
                        break;
                    case IPStatus.DestinationHostUnreachable:
                        strErrorCode = "Host Unreachable";
                        break;
                    case IPStatus.DestinationNetworkUnreachable:
                        strErrorCode = "Network Unreachable";
                        break;
                    case IPStatus.DestinationPortUnreachable:
                        strErrorCode = "Port Unreachable";
                        break;
                    case IPStatus.DestinationProtocolUnreachable:
                        // The label for DestinationProtocolUnreachable is "Destination
                        // Prohibited", not the enum name.
                        strErrorCode = "Destination Prohibited";
                        break;
                    case IPStatus.DestinationUnreachable:
                        strErrorCode = "Destination Unreachable";
                        break;
                    case IPStatus.HardwareError:
                        strErrorCode = "Hardware Error";
                        break;
                    // These cases break without an assignment, so they return the empty string
                    // like the default case.
                    case IPStatus.NoResources:
                        break;
                    case IPStatus.PacketTooBig:
                        strErrorCode = "Packet Too Big [MTU]";
                        break;
                    case IPStatus.ParameterProblem:
                        break;
                    case IPStatus.SourceQuench:
                        strErrorCode = "Source Quench";
                        break;
                    case IPStatus.TimedOut:
                        strErrorCode = "Timeout";
                        break;
                    case IPStatus.TimeExceeded:
                        strErrorCode = "Time Exceeded";
                        break;
                    case IPStatus.TtlExpired:
                        strErrorCode = "TTL Expired";
                        break;
                    case IPStatus.TtlReassemblyTimeExceeded:
                        break;
                    case IPStatus.Unknown:
                        strErrorCode = "Unknown";
                        break;
                    case IPStatus.UnrecognizedNextHeader:
                        strErrorCode = "Unrecognized Next Header";

                        break;
                    default:
                        break;
                }
            }

            catch
            {
                strErrorCode = "";
            }

            return strErrorCode;

        }

        /// <summary>
        /// Makes sure the main group save file exists in isolated storage, creating it empty when
        /// absent and leaving existing content untouched. The outcome goes both into
        /// ER_Data.GP_File and the return value. Access, path and I/O errors each show a message
        /// box before returning false; any other exception returns false silently.
        /// </summary>
        public static bool GroupIP_Save_File_Create1()
        {
            //
            // I am looking to see if the Save File Exists
            //

            ER_Data.GP_File  = false;

            String strTitle = "Group-IP Save File Check";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            MessageBoxIcon icon1 = MessageBoxIcon.Error;
            try
            {
                // Every group file method opens the store with this same scope of user, domain and
                // assembly, which is how they all see the same two files; a different scope in one
                // method would open a different store.
                IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                        IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                        null, null);

                // GetFileNames with a plain file name acts as an exact-name search, so a length of
                // zero means the file is absent.
                if (storeFile.GetFileNames(ER_Data.ISOLATED_FILE_NAME).Length == 0)
                {
                    // OpenOrCreate with write access creates a zero-length file; the stream is
                    // closed at once because only the file's existence is needed.
                    IsolatedStorageFileStream userStream = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME
                                                                                         , FileMode.OpenOrCreate
                                                                                         , FileAccess.Write
                                                                                         , storeFile);

                    // Both the stream and the store are closed on this path; the else path closes
                    // only the store because no stream was opened there.
                    userStream.Close();
                    storeFile.Close();
                }
                else
                {
                    storeFile.Close();
                }
                // Reached whether the file was just created or already present, so true means the
                // file exists now.
                ER_Data.GP_File = true;
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(errorCR1, strTitle , buttons1, icon1);
                ER_Data.GP_File = false;
            }
            catch (PathTooLongException)
            {
                // A path that is too long is reported with the same text as a directory that was
                // not found.
                MessageBox.Show(errorCR2, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorCR2, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
            }
            catch (IOException)
            {
                // IOException is caught after PathTooLongException and DirectoryNotFoundException
                // because both derive from it; C# rejects a catch clause that follows a more
                // general one.
                MessageBox.Show(errorCR3, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
            }
            catch
            {
                // Any other exception clears the flag without a message.
                ER_Data.GP_File = false;
            }
            return ER_Data.GP_File;
        }

        /// <summary>
        /// Prepares the temp file used to rebuild the group file: it is created when absent and cut
        /// to zero length when present, so a new copy never mixes with lines left from an earlier
        /// run. Returns true when the file is ready; errors show CR4 to CR6 and return false.
        /// </summary>
        public static bool GroupIP_Save_File_Create2()
        {
            //
            // Create the temp file, or empty it if it exists
            //

            bool retVal = false;
            String strTitle = "Group-IP Delete Process";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            MessageBoxIcon icon1 = MessageBoxIcon.Error;
            try
            {
                IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                        IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                        null, null);

                // The check picks the mode: OpenOrCreate for a new file, Truncate for an existing
                // one, since Truncate throws on a file that does not exist.
                if (storeFile.GetFileNames(ER_Data.ISOLATED_TempFILE_NAME).Length == 0)
                {
                    IsolatedStorageFileStream userStream = new IsolatedStorageFileStream(ER_Data.ISOLATED_TempFILE_NAME
                                                                                        , FileMode.OpenOrCreate
                                                                                        , FileAccess.Write
                                                                                        , storeFile);

                    userStream.Close();
                    storeFile.Close();
                    retVal = true;
                }
                else
                {
                    // Truncate discards the old contents in one step, and the check above
                    // guarantees the file is there.
                    IsolatedStorageFileStream userStream = new IsolatedStorageFileStream(ER_Data.ISOLATED_TempFILE_NAME
                                                                                         , FileMode.Truncate
                                                                                         , FileAccess.Write
                                                                                         , storeFile);
                    userStream.Close();
                    storeFile.Close();
                    retVal = true;
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                MessageBox.Show(errorCR4, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch (System.IO.PathTooLongException)
            {
                MessageBox.Show(errorCR5, strTitle, buttons1, icon1);
                // This branch clears ER_Data.GP_File; retVal keeps its initial false, so the
                // method still returns false.
                ER_Data.GP_File = false;
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                MessageBox.Show(errorCR5, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show(errorCR6, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Empties the main group file when it exists and returns true; when the file does not
        /// exist nothing is done and false is returned without a message. Errors show TR4 to TR6
        /// and return false.
        /// </summary>
        public static bool GroupIP_Manage_File_Truncate1()
        {
            bool retVal = false;

            // Truncate also removes data and zeros out bytes

            String strTitle = "Group-IP Delete ALL Process";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            MessageBoxIcon icon1 = MessageBoxIcon.Error;

            try
            {
                IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                        IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                        null, null);
            //  DETERMINE IF FILE EXISTS, IF SO, TRUNCATE

                if (storeFile.GetFileNames(ER_Data.ISOLATED_FILE_NAME).Length != 0)
                {
                    IsolatedStorageFileStream userStream = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME
                                                                                         , FileMode.Truncate
                                                                                         , FileAccess.Write
                                                                                         , storeFile);
                    userStream.Close();

                    storeFile.Close();
                    retVal = true;
                }            
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(errorTR4, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(errorTR5, strTitle, buttons1, icon1);
                // As in GroupIP_Save_File_Create2, this branch clears ER_Data.GP_File while retVal
                // stays false.
                ER_Data.GP_File = false;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorTR5, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch (IOException)
            {
                MessageBox.Show(errorTR6, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Deletes the main group file from isolated storage; a file that is already absent counts
        /// as success. Errors show RM1 to RM3 and return false.
        /// </summary>
        public static bool GroupIP_Save_File_Remove1()
        {
            //
            // Delete the Save File if it exists
            //
            bool retVal = false;
            String strTitle = "Group-IP Delete Process";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            MessageBoxIcon icon1 = MessageBoxIcon.Error;

            try
            {
                IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                        IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                        null, null);

                if (storeFile.GetFileNames(ER_Data.ISOLATED_FILE_NAME).Length == 0)
                {
                    storeFile.Close();
                    retVal = true;
                }
                else
                {
                    // IsolatedStorageFile.DeleteFile throws for a file that does not exist, which
                    // is why presence is checked first.
                    storeFile.DeleteFile(ER_Data.ISOLATED_FILE_NAME);
                    storeFile.Close();
                    retVal = true;
                }            
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(errorRM1, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(errorRM2, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorRM2, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch (IOException)
            {
                MessageBox.Show(errorRM3, strTitle, buttons1, icon1);
                retVal = false;
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Appends one group record to the main file as a single line: name, '!', the date as
        /// DateTime.ToString formats it in the current culture, '!', then the variables text.
        /// FileMode.Append creates the file when absent. GroupIP_Save_haveDouble and
        /// GroupIP_Manage_copyRecords1 split each line on '!' and tab and take the first part as
        /// the name, so a name containing either character will not match on reading.
        /// </summary>
        public static bool GroupIP_Save_File_Write1(string strName, DateTime strDate, string strVariables)
        {
            bool retVal = true;
            String strTitle = "Group-IP Save File Check";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            MessageBoxIcon icon1 = MessageBoxIcon.Error;
            try
            {
                IsolatedStorageFile storeFile1 = IsolatedStorageFile.GetStore(
                        IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                        null, null);

                //
                //  WRITE TO OUTPUT FILE
                //

                // Open the file for appending.
                IsolatedStorageFileStream userStream1 = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME
                                                                                    , FileMode.Append
                                                                                    , FileAccess.Write
                                                                                    , storeFile1);

                // Open writer.
                StreamWriter userWriter1 = new StreamWriter(userStream1);

                // For example name "Lab" and variables "x" give "Lab!", the date text, "!x", so
                // "Lab" becomes field 0 after splitting.
                userWriter1.WriteLine(strName + "!" + strDate + "!" + strVariables);
                // Flush pushes the buffered text into the stream; closing the writer also closes
                // userStream1, and closing that stream again has no further effect.
                userWriter1.Flush();
                userWriter1.Close();
                userStream1.Close();
                storeFile1.Close();
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(errorWR11, strTitle, buttons1, icon1);
                retVal = false;

            }
            catch (ArgumentNullException)
            {
                // ArgumentNullException has to precede ArgumentException, from which it derives.
                MessageBox.Show(errorWR12, strTitle, buttons1, icon1);
                retVal = false;

            }
            catch (ArgumentException)
            {
                MessageBox.Show(errorWR13, strTitle, buttons1, icon1);
                retVal = false;

            }
            catch (PathTooLongException)
            {
                MessageBox.Show(errorWR14, strTitle, buttons1, icon1);
                retVal = false;

            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorWR1, strTitle, buttons1, icon1);
                retVal = false;

            }
            catch (IOException)
            {
                MessageBox.Show(errorWR1, strTitle, buttons1, icon1);
                retVal = false;

            }
            catch (IsolatedStorageException)
            {
                // IsolatedStorageException is not an IOException, so it needs its own clause; any
                // exception type not listed here reaches the caller.
                MessageBox.Show(errorWR1, strTitle, buttons1, icon1);
                retVal = false;

            }
            return retVal;
        }

        /// <summary>
        /// Returns true when the main file already has a record whose first field, after splitting
        /// on '!' or tab, equals strGroupSelect exactly, case included. Any error, including an
        /// absent file that FileMode.Open cannot open, returns false with no message, so an absent
        /// file reads as no duplicate.
        /// </summary>
        public static bool GroupIP_Save_haveDouble(string strGroupSelect)
        {
            string strData = "";
            string[] arrayData = new string[12];


            bool retVal = false;

            try
            {
                IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                                 IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                                                       null, null);

                IsolatedStorageFileStream userStream = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME
                                                                                     , FileMode.Open
                                                                                     , FileAccess.Read
                                                                                     , storeFile);
                StreamReader userReader = new StreamReader(userStream);
 
                // Peek returns -1 at the end of the stream, so the loop reads line by line until
                // then and stops early at the first match.
                while (userReader.Peek() >= 0)
                {
                    strData = userReader.ReadLine();
                    // For example "Lab!d!x" splits into "Lab", "d" and "x", and only "Lab" is
                    // compared.
                    arrayData = strData.Split('!', '\t');

                    if (arrayData[0] == strGroupSelect)
                    {
                        retVal = true;
                        break; // done - match found
                    }
                }

                userReader.Close();
                userStream.Close();
                storeFile.Close();
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Appends strData as one line to the temp file; GroupIP_Manage_copyRecords1 calls it for
        /// each kept record. Only the listed exception types are caught, so an IOException, for
        /// one, reaches the caller, where copyRecords1's own IOException clause shows CR9.
        /// </summary>
        public static bool GroupIP_Manage_File_Write2(string strData)
        {
            // strData has data ready
            // 


            bool retVal = true;

            String strTitle = "Group-IP Delete Process";
            MessageBoxButtons buttons2 = MessageBoxButtons.OK;
            MessageBoxIcon icon2 = MessageBoxIcon.Error;

            try
            {
                IsolatedStorageFile storeFile1 = IsolatedStorageFile.GetStore(
                                 IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                                                       null, null);

                //
                //  WRITE TO OUTPUT FILE
                //

                // Open the file for appending.
                IsolatedStorageFileStream userStream1 = new IsolatedStorageFileStream(ER_Data.ISOLATED_TempFILE_NAME
                                                                                    , FileMode.Append
                                                                                    , FileAccess.Write
                                                                                    , storeFile1);
                // Open writer.
                StreamWriter userWriter1 = new StreamWriter(userStream1);

                userWriter1.WriteLine(strData);
                userWriter1.Flush();
                userWriter1.Close();
                userStream1.Close();
                storeFile1.Close();
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(errorWR21, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show(errorWR22, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (ArgumentException)
            {
                MessageBox.Show(errorWR23, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(errorWR24, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorWR2, strTitle, buttons2, icon2);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Appends strData as one line to the main group file; GroupIP_Manage_copyRecords2 calls it
        /// for each temp line. As with Write2, an unlisted exception such as IOException reaches
        /// the caller, where copyRecords2 shows CR12.
        /// </summary>
        public static bool GroupIP_Manage_File_Write3(string strData)
        {
            // strData has data ready
            // 
            bool retVal = true;

            String strTitle = "Group-IP Delete Process";
            MessageBoxButtons buttons2 = MessageBoxButtons.OK;
            MessageBoxIcon icon2 = MessageBoxIcon.Error;

            try
            {
                IsolatedStorageFile storeFile1 = IsolatedStorageFile.GetStore(
                                 IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                                                       null, null);

                //
                //  WRITE TO OUTPUT FILE
                //

                // Open the file for appending.
                IsolatedStorageFileStream userStream1 = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME
                                                                                    , FileMode.Append
                                                                                    , FileAccess.Write
                                                                                    , storeFile1);
                // Open writer.
                StreamWriter userWriter1 = new StreamWriter(userStream1);

                userWriter1.WriteLine(strData);
                userWriter1.Flush();
                userWriter1.Close();
                userStream1.Close();
                storeFile1.Close();
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(errorWR31, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show(errorWR32, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (ArgumentException)
            {
                MessageBox.Show(errorWR33, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(errorWR34, strTitle, buttons2, icon2);
                retVal = false;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorWR3, strTitle, buttons2, icon2);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Reads the main file and writes every line whose first field differs from strGroupSelect
        /// to the temp file through GroupIP_Manage_File_Write2, which reopens the store and the
        /// file for each line. For example lines for groups A, B and A with A selected leave only
        /// the B line in the temp file. Lines are appended, so the temp file has to be empty
        /// beforehand, as GroupIP_Save_File_Create2 leaves it, or old lines stay ahead of the new
        /// ones.
        /// </summary>
        public static bool GroupIP_Manage_copyRecords1(string strGroupSelect)
        {
            //
            // Copy every record except the selected group into the temp file
            //
            bool retVal = false;

            String strTitle = "Group-IP Save File Check";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            MessageBoxIcon icon1 = MessageBoxIcon.Error;

            string strData = "";
            string[] arrayData = new string[12];

            try
            {
                IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                                 IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                                                       null, null);

                IsolatedStorageFileStream userStream2 = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME
                                                                                     , FileMode.Open
                                                                                     , FileAccess.Read
                                                                                     , storeFile);
                StreamReader userReader2 = new StreamReader(userStream2);
 
                // A failed write keeps the result false, so the group file is not removed.
                retVal = true;
                // Each line is split only to compare its first field; the line itself is written
                // unchanged, separators included.
                while (userReader2.Peek() >= 0)
                {
                    strData = userReader2.ReadLine();
                    arrayData = strData.Split('!', '\t');

                    if (arrayData[0] != strGroupSelect)
                    {
                        // The Write2 call sits left of && so it runs for every kept line even
                        // after an earlier failure; with the operands swapped, short-circuiting
                        // would skip all later writes once retVal turned false.
                        retVal = GroupIP_Manage_File_Write2(strData) && retVal;
                    }
                }

                userReader2.Close();
                userStream2.Close();
                storeFile.Close();
            }
            catch (UnauthorizedAccessException)
            {
                // Every error branch here also clears ER_Data.GP_File, the flag
                // GroupIP_Save_File_Create1 sets.
                MessageBox.Show(errorCR7, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(errorCR8, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorCR8, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch (IOException)
            {
                MessageBox.Show(errorCR9, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch
            {
                ER_Data.GP_File = false;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Appends every line of the temp file, unfiltered, to the main group file through
        /// GroupIP_Manage_File_Write3. Because lines are appended, the main file has to be
        /// truncated or removed first, or the kept records land after the old content, the dropped
        /// group included. Errors show CR10 to CR12, clear ER_Data.GP_File and return false.
        /// </summary>
        public static bool GroupIP_Manage_copyRecords2()
        {
            bool retVal = false;

            String strTitle = "Group-IP Save File Check";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            MessageBoxIcon icon1 = MessageBoxIcon.Error;


            string strData = "";

            try
            {
                IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                                 IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                                                       null, null);

                IsolatedStorageFileStream userStream3 = new IsolatedStorageFileStream(ER_Data.ISOLATED_TempFILE_NAME
                                                                                     , FileMode.Open
                                                                                     , FileAccess.Read
                                                                                     , storeFile);
                StreamReader userReader3 = new StreamReader(userStream3);

                // A failed write keeps the result false.
                retVal = true;
                while (userReader3.Peek() >= 0)
                {
                    strData = userReader3.ReadLine();

                    // As in GroupIP_Manage_copyRecords1, the write stays on the left of && so
                    // every line is attempted even after a failure.
                    retVal = GroupIP_Manage_File_Write3(strData) && retVal;
                }

                userReader3.Close();
                userStream3.Close();
                storeFile.Close();
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(errorCR10, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(errorCR11, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(errorCR11, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch (IOException)
            {
                MessageBox.Show(errorCR12, strTitle, buttons1, icon1);
                ER_Data.GP_File = false;
                retVal = false;
            }
            catch
            {
                ER_Data.GP_File = false;
                retVal = false;
            }
            return retVal;
        }
    }
}
