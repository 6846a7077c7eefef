/*
 * Holds the program's shared state as static fields of one class: database settings and table
 * names, version strings, isolated-storage file names, and the lists that carry host data between
 * forms. FrmTask1 reads and writes these fields directly. For example, qGroupSave_Click fills
 * Tab2hostIPArray and Tab2hostNameArray, Get_Load_String loads the record named by
 * iSelectedRecord_ISS, and Tab3ShowPingResults and Tab3HostNameResolved keep dynaList_HostIP and
 * dynaList_HostName in step. Since every member is static, all forms see one copy for the life of
 * the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO.IsolatedStorage;
using System.Net.NetworkInformation;


namespace EVTERO
{
    public static class ER_Data
    {
        public static bool In_Startup;
        public static bool OnLine;
        public static int srDebug = 0;
        /// <summary>
        /// Starts as "single ping". qtcTask1_HotPageChanged replaces it with the lower-cased text
        /// of the page left (FromTab) or entered (ToTab).
        /// </summary>
        public static string FromTab = "single ping";
        public static string ToTab = "single ping";
        public static string DBMajor;
        public static string DBMinor;
        public static string DBBuild;
        public static string DBRevision;
        public static string currentDBMajor;
        public static string currentDBMinor;
        public static string currentDBBuild;
        public static string currentDBRevision;
        public static string closeMessage = "y";
        public static DateTime _startTime = DateTime.Now;
        public static string NowDebug = "";
        public static string Now5 = "";
        public static string NowOver = "";
        public static string NowRebuild = "";
        public static string NowSeq = "";
        public static int max_DORVOTIA_SQLs = 5;
        public static int numDORVOTIA_SQLs = 0;
        public static string Header_Text = "";
        /// <summary>
        /// Sized from max_DORVOTIA_SQLs when the type is initialised. Changing that field later
        /// does not resize this array.
        /// </summary>
        public static string[] IPAddress = new string[max_DORVOTIA_SQLs];
        public static bool needVersionMessage = false;
        public static bool inRegistration = false;

        public static string CNGDBDNS = "SQLBase.dbserver.example";
        public static string DBDatabase = "ER";
        public static string DBUser = "ER;";
        public static string DBPWD = "<DB_PASSWORD>";
        public static string DBVersionTable = "PING_Base_Version";
        public static string DBSerialNumberTable = "PING_Current_Seq";
        public static string DBPingAccountTable = "Ping_Account";
        public static string Ping_Staging_RegTable = "Ping_Staging_Regs";
        public static bool go_dofile = false;

        public static string encrDiskDrive = "<ENCRYPTION_KEY>";
        public static string L001DBSerialNumber = "";
        public static string L002DBMajor = "";
        public static string L003DBMinor = "";
        public static string L004DBBuild = "";
        public static string L005DBRevision = "";
        public static string L006ERNumber = "";
        public static string L007ERPaidUp = "";
        public static string L008ERAppId = "";
        public static string L009ERRegistration = "";
        public static string L010ERPaidNumber = "";
        public static string L011ERInstalled = "";
        public static string L012SplashMessage = "";
        public static string L013ERInstallDate = "";
        public static string L014ERPaidUpDate = "";
        public static string L015ERHaveAccount = "";

        /// <summary>
        /// Name of the file in the per-user isolated store that Get_Load_String reads group records
        /// from.
        /// </summary>
        public static string ISOLATED_FILE_NAME = "PingxPertFile2.txt";
        public static string ISOLATED_TempFILE_NAME = "PingxPertFile2.xtx";
        public static string ISOLATED_SaveFILE_NAME = "PingxPertFile2.sav";
        /// <summary>
        /// Get_Load_String compares this, as an exact string, with field 1 of each header line in
        /// ISOLATED_FILE_NAME.
        /// </summary>
        public static string iSelectedRecord_ISS = "";    //" < == << selected record in ISS directory >> < == "
        public static string GroupName = "";    //" < == << selected group file in ISS directory >> < == "

        /// <summary>
        /// Parallel lists: entry i of the name list belongs to entry i of the address list.
        /// qGroupSave_Click clears and refills both from the Tab 2 host grid, skipping its new-row
        /// line.
        /// </summary>
        public static List<string> Tab2hostIPArray = new List<string>();
        public static List<string> Tab2hostNameArray = new List<string>();

        /// <summary>
        /// qTab2IPListSelectAll_Click rebuilds both lists together from every Tab 2 host grid row
        /// except the last, so index i in each refers to the same row.
        /// </summary>
        public static List<string> pingDomainIPTab2 = new List<string>();
        public static List<string> pingDomainNameTab2 = new List<string>();

        /// <summary>
        /// Both lists are keyed by the same increasing integer from tab3GetHostNameIndex, so they
        /// hold the same keys. Because SortedList orders positions by key, position j in one list
        /// matches position j in the other. Tab3HostNameResolved relies on this when it reads by
        /// position from the address list and writes by position to the name list.
        /// </summary>
        public static SortedList dynaList_HostIP = new SortedList();
        public static SortedList dynaList_HostName = new SortedList();


        public static int TrialRangeHosts = 255;
        public static int TrialResolve = 128;
        public static int TrialPrintLines = 25;
        public static int daysInFreePeriod = 16;

        public static bool GP_File = true;
        public static string GP_File_Dir = "";
        public static string GP_File_Name = "";

        public static class GlobalPoints  
        {
            public static bool haveFRMTask0 = false;
            public static bool haveProperties0 = false;
            public static bool haveFRMTask1 = false;
            public static bool haveProperties1 = false;
        }
    }
}
