/*
 * Shows Tab 3 ping replies in a grid, resolves reply addresses to host names in the background,
 * and saves, restores and loads Tab 2 host groups. Tab3ShowPingResults takes one PingReply at a
 * time, appends a row and updates the error counters. In host name mode it also records each new
 * address in the shared ER_Data lists and starts a reverse DNS lookup, which Tab3HostNameResolved
 * finishes on the form's thread by filling the name into those lists and the grid. The group
 * handlers pass data through ER_Data: the host grid is copied into lists before the save dialog,
 * and the record chosen in the restore dialog is read from isolated storage into the Tab 2
 * controls. The tab control handler records which pages were left and entered.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Qios.DevSuite.Components;
using System.Net;
using System.Net.NetworkInformation;
using System.IO.Compression;
using System.Threading;

namespace EVTERO
{
    public partial class FrmTask1 : System.Windows.Forms.Form
    {
        #region Support data

        public static int sendInterval1 = 0;
        /// <summary>
        /// Chooses the Tab 3 row layout. When true, successful replies get a three-cell row
        /// (address, empty host name, sequence) and their addresses are queued for lookup; when
        /// false, they get the full nine-cell row.
        /// </summary>
        public static bool tab3GetHostName = false;
        /// <summary>
        /// Next key for dynaList_HostIP and dynaList_HostName. It only grows, so no key is handed
        /// out twice.
        /// </summary>
        public static int tab3GetHostNameIndex = 0;

        
        public static string PrintHeader1 = "";
        public static string PrintHeader2 = "";
        public static string PrintHeader3 = "";
        /// <summary>
        /// Static, so the three header fonts are created once when the type is initialised and
        /// shared by every FrmTask1 instance.
        /// </summary>
        public static Font PrintHeader1Font = new Font(
                                            "Tahoma", 18, FontStyle.Bold, 
                                            GraphicsUnit.Point);
        public static Font PrintHeader2Font = new Font(
                                            "Tahoma", 12, FontStyle.Bold, 
                                            GraphicsUnit.Point);
        public static Font PrintHeader3Font = new Font(
                                            "Tahoma", 7, FontStyle.Bold, 
                                            GraphicsUnit.Point);


        private static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
        #endregion

        #region Tab 2 settings

        /// <summary>
        /// String copies of the Tab 2 numeric settings and the fragment choice, all refreshed
        /// together by qTab2PingCount_TextChanged.
        /// </summary>
        public static class globalIPValuesTab2  
        { 
            public static String pbTAB2PingCount = "";
            public static String pbTAB2Dead = "";
            public static String pbTAB2TTL = "";
            public static String pbTAB2Buffer = "";
            public static String pbTAB2Interval = "";
            public static String pbTAB2TimeOut = "";
            public static String pbTAB2Frag = "";
        }
        #endregion

        #region Tab 3 results


        public void Tab3ShowPingResults(PingReply pingResponse)
        {
            // A null reply is ignored: no row is added and no counter moves.
            if (pingResponse == null)
                return;

            string PingResult;
            string address;
            string[] row1;
            string[] row2;
            int index;

            object[] rows1;
            object[] rows2;

            address = (pingResponse.Address ?? IPAddress.Any).ToString();   // null under Mono on a timeout
            if (address == "0.0.0.0")
                return;

            PingResult = "";
            // Shows the counter as it stands before this reply's increment at the end of the
            // method.
            this.qTab3PingingCounter.Text = this.pingsSentTab3.ToString();
            if (pingResponse.Status == IPStatus.Success)  //this is a 'successful' ping.
            {
                if (tab3GetHostName == true)
                {
                    row1 = new string[]  {   address,                //  "ping address",
                                          PingResult,                    //  "host DNS",
                                          String.Format("{0,10:G}",this.pingsSentTab3.ToString())
                                                                         //  "seq.  number"
                                      };
                    rows1 = new object[] { row1 };

                    foreach (string[] rowArray1 in rows1)
                    {
                        this.Tab3dataGridView1.Rows.Add(rowArray1);
                    }
                }
                else
                {
                    // Integer arithmetic truncates: 3 errors after 7 sends gives 300 / 7 = 42.
                    // With no errors the previous percentage is kept.
                    if (errorIPCountTab3 != 0)
                            errorPercentageTab3 = errorIPCountTab3 * 100 / pingsSentTab3;
                    // Nine cells in grid column order. Applying {0,10:G} to a string only
                    // right-aligns it in ten characters, so a round-trip of 7 shows as nine spaces
                    // followed by 7.
                    row1 = new string[]  { 
                                         address,                           //  "ping address",
                                         PingResult,                        //  "host DNS",
                                         String.Format("{0,10:G}",this.pingsSentTab3.ToString()),
                                                                            //  "seq. number",
                                         errorIPCountTab3.ToString(),      // "error_cnt",
                                         errorPercentageTab3.ToString(),    // "error_perc",
                                         String.Format("{0,10:G}",pingResponse.RoundtripTime.ToString()),
                                         // "resp._time",
                                         this.qTab3TTL.Text,                // "ttl hops",
                                         this.qTab3SendBuffer.Text,         // "send_buff_sz.",
                                         this.isFragmentedTab3              // "frag'd"
                                         };
                    // The one-element array makes the loop add exactly one row.
                    rows2 = new object[] { row1 };
                    foreach (string[] rowArray2 in rows2)
                    {
                        this.Tab3dataGridView1.Rows.Add(rowArray2);
                    }
                }
                // In host name mode each distinct address is queued for one asynchronous reverse
                // lookup. The address is recorded with a " none " placeholder name under the next
                // index, and Tab3HostNameResolved later fills in the real name. The lookup starts
                // after the row is added and the address recorded, so a fast answer finds both.
                if (tab3GetHostName == true)
                {
                    try
                    {
                        // IndexOfValue is a linear search, so an address already recorded is
                        // neither added again nor looked up a second time. Any exception here,
                        // including one from starting the lookup, is swallowed, and entries
                        // already added then keep the " none " name.
                        if (ER_Data.dynaList_HostIP.IndexOfValue(address) < 0)
                        {
                            ER_Data.dynaList_HostIP.Add(tab3GetHostNameIndex, address);
                            ER_Data.dynaList_HostName.Add(tab3GetHostNameIndex, " none ");
                            tab3GetHostNameIndex++;
                            Dns.BeginGetHostEntry(address, new AsyncCallback(this.Tab3HostNameResolved), null);
                        }

                    }
                    catch
                    {
                    }
                }
            }
            else  //this is a 'non-successful' ping.
            {
                // The error is counted before the percentage, so this reply is included: the
                // second failure with pingsSentTab3 at 4 gives 2 * 100 / 4 = 50.
                errorIPCountTab3++;
                if (errorIPCountTab3 != 0)
                    errorPercentageTab3 = errorIPCountTab3 * 100 / pingsSentTab3;
                // The reason text from ER_Util takes the response-time column of the nine-cell
                // row.
                reasonTab3 = ER_Util.qTabxGetReasonCode(pingResponse.Status);
                row1 = new string[]  { 
                                      address,                              // "ping address",
                                      PingResult,                           // "host DNS",
                                      String.Format("{0,10:G}",this.pingsSentTab3.ToString()),
                                                                            // "seq. number",
                                      errorIPCountTab3.ToString(),          // "error_cnt",
                                      errorPercentageTab3.ToString(),       // "error_perc",
                                      String.Format("{0,10:G}",this.reasonTab3),
                                                                            // "resp_code",
                                      this.qTab3TTL.Text,                   // "ttl_hops",
                                      this.qTab3SendBuffer.Text,            // "send_buff_sz.",
                                      this.isFragmentedTab3                 // "frag'd"
                                    };

                rows2 = new object[] { row1 };
                foreach (string[] rowArray2 in rows2)
                {
                    this.Tab3dataGridView1.Rows.Add(rowArray2);
                    index = Tab3dataGridView1.RowCount;
                    // Selects the second-to-last grid row, which is the row just added when the
                    // grid keeps its blank new-row line at the end.
                    Tab3dataGridView1.Rows[index - 2].Selected = true;
                }

                // The equality test fires only on the failure that reaches the dead count, so the
                // "is dead" row is added once. It then sets pingsSentTab3 to the ping count plus
                // one, and the increment below adds one more: with a ping count of 10 the counter
                // ends at 12.
                if (this.errorIPCountTab3 == Convert.ToInt32(this.qTab3DeadCount.NumericValue))
                {
                    row2 = new string[]  { 
                                          address,                          // "ping address",
                                          PingResult,                       // "host DNS",
                                          String.Format("{0,10:G}",this.pingsSentTab3.ToString()),
                                                                            // "seq. number",
                                          "IP connection",                  // "error_cnt",
                                          "is dead",                        // "error_perc",
                                          " ",                              // "resp_code",
                                          " ",                              // "ttl_hops",
                                          " ",                              // "send_buff_sz.",
                                          " "                               // "frag'd"
                                        };
                    rows1 = new object[] { row2 };
                    foreach (string[] rowArray2 in rows1)
                    {
                        this.Tab3dataGridView1.Rows.Add(rowArray2);
                        index = Tab3dataGridView1.RowCount;
                        Tab3dataGridView1.Rows[index - 2].Selected = true;
                        this.pingsSentTab3 = Convert.ToInt32(this.qTab3PingCount.NumericValue) + 1;
                    }
                }
            }
            // Every reply that got past the two early returns advances the sequence, whatever its
            // status.
            this.pingsSentTab3++;
        } // Tab3ShowPingResults(PingReply pingResponse)


        #endregion

        #region Tab 3 host name lookup

        /// <summary>
        /// Callback for Dns.BeginGetHostEntry. It writes the resolved name into dynaList_HostName
        /// and into column 1 of every grid row that holds one of the returned addresses.
        /// </summary>
        public void Tab3HostNameResolved(IAsyncResult ar)
        {
            string address = "";
            string appIP = "";
            string hostName = "";
            int iCount;
            int jCount;

            // All exceptions are swallowed, including a failed lookup from EndGetHostEntry, so an
            // unresolved address keeps " none " and an empty grid name.
            try 
            {
                // The lookup answers on a pool thread; the lists and the grid belong to the form's thread.
                if (InvokeRequired) { BeginInvoke(new AsyncCallback(Tab3HostNameResolved), ar); return; }
                // From here on the method runs only on the form's thread; a pool-thread call has
                // already re-queued itself through BeginInvoke with the same IAsyncResult and
                // returned.
                IPHostEntry entry = Dns.EndGetHostEntry(ar);  
                iCount = entry.AddressList.Length;
                jCount = ER_Data.dynaList_HostIP.Count;
              
                // Every address the lookup returned is tagged with this one host name.
                hostName = entry.HostName;
                
                for(int i = 0; i < iCount; i++)
                { 
                    address = entry.AddressList[i].ToString();
                    // j is a position in the sorted address list; the grid rows are found by their
                    // address, since failed replies and dead rows have no list entry.
                    for(int j = 0; j < jCount; j++)
                    {
                        appIP = ER_Data.dynaList_HostIP.GetByIndex(j).ToString();
                        if(address == appIP) 
                        {
                            // Position j is valid in the name list too, because both lists hold
                            // the same keys in the same order.
                            ER_Data.dynaList_HostName.SetByIndex(j,hostName);
                            // Equals with the cell's object value matches only a string cell with
                            // the same text, so empty cells are skipped. Every matching row is
                            // updated, not just the first.
                            foreach (DataGridViewRow row in this.Tab3dataGridView1.Rows)
                                if (appIP.Equals(row.Cells[0].Value)) row.Cells[1].Value = hostName;
                        }
                    }
                }
            }
            catch (Exception) 
            { 
            }  
        }   // Tab3HostNameResolved(IAsyncResult ar)
        #endregion

        #region Tab 3 events

        void qTab3Copy_Click(object sender, EventArgs e)
        {
			// Header text is included in the copy even when no header cell is selected.
			Tab3dataGridView1.ClipboardCopyMode = 
                        DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            // Rows.Count - 1 leaves out the last row, the blank new-row line when the grid shows
            // one. With fewer than two rows nothing is copied.
            int iCount = Tab3dataGridView1.Rows.Count - 1;
            if (iCount > 0)
            {
                for (int i = 0; i < iCount; i++)
                {
                    // Selects cells 0 to 8 of each counted row, the nine columns of a full result
                    // row.
                    for (int j = 0; j < 9; j++ )
                    {
                        Tab3dataGridView1.Rows[i].Cells[j].Selected = true;
                    }
                }
                try
                {
                    // GetClipboardContent packs the selected cells. An ExternalException, raised
                    // when the clipboard cannot be opened, is ignored, and the copy then does
                    // nothing.
                    Clipboard.SetDataObject(Tab3dataGridView1.GetClipboardContent());
                }
                catch (ExternalException) 
                { 
                }
            }
        }  // qTab3Copy_Click(object sender, EventArgs e)
        #endregion

        #region Tab 2 events

        // populate global IP properties.  these properties will be used when adding rows to the DG (via sub ips).

        private void qTab2PingCount_TextChanged(object sender, EventArgs e)
        {
            // Each call re-reads all six Tab 2 numeric boxes and the fragment option, not only the
            // ping count. Commas are removed so displayed text such as 1,000 parses as 1000. Text
            // that is still not an integer, such as an empty box, makes Convert.ToInt32 throw, and
            // nothing here catches it.
            globalIPValuesTab2.pbTAB2PingCount =
                Convert.ToInt32(qTab2PingCount.Text.Replace(",", "")).ToString();

            globalIPValuesTab2.pbTAB2Dead =
                Convert.ToInt32(qTab2DeadCount.Text.Replace(",", "")).ToString();

            globalIPValuesTab2.pbTAB2TTL =
                Convert.ToInt32(qTab2TTL.Text.Replace(",", "")).ToString();

            globalIPValuesTab2.pbTAB2Buffer =
                Convert.ToInt32(qTab2SendBuffer.Text.Replace(",", "")).ToString();

            globalIPValuesTab2.pbTAB2Interval =
                Convert.ToInt32(qTab2SendInterval.Text.Replace(",", "")).ToString();

            globalIPValuesTab2.pbTAB2TimeOut =
                Convert.ToInt32(qTab2TimeOut.Text.Replace(",", "")).ToString();

            globalIPValuesTab2.pbTAB2Frag =  "No";
            if (qTab2Fragment_Yes.Checked == true)
                globalIPValuesTab2.pbTAB2Frag = "Yes";

        }   // qTab2PingCount_TextChanged(object sender, EventArgs e)

        void Tab2ContextMenu_StripChanged(object sender, EventArgs e)
        {
        }  // Tab2ContextMenu_StripChanged(object sender, EventArgs e)

        void qGroupSave_Click(object sender, EventArgs e)
        {
            // Both lists are cleared and refilled in grid order before the dialog opens, so index
            // i of each describes the same row. Convert.ToString turns an empty cell into an empty
            // string.
            ER_Data.Tab2hostIPArray.Clear();
            ER_Data.Tab2hostNameArray.Clear();
            foreach (DataGridViewRow row in Tab2dataGridView3.Rows)
            {
                if (row.IsNewRow) continue;
                ER_Data.Tab2hostIPArray.Add(Convert.ToString(row.Cells[0].Value));
                ER_Data.Tab2hostNameArray.Add(Convert.ToString(row.Cells[1].Value));
            }
            GroupSaveBox saveBox = new GroupSaveBox();
            saveBox.Left = 0;
            saveBox.Top = 0;
            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed on
            // close, so it is disposed explicitly.
            saveBox.ShowDialog();
            saveBox.Dispose();
        }

        void qGroupRestore_Click(object sender, EventArgs e)
        {
            GroupRestoreBox restoreBox = new GroupRestoreBox();
            restoreBox.Left = 0;
            restoreBox.Top = 0;
            restoreBox.ShowDialog();
            restoreBox.Dispose();

            // The group chosen in the dialog reaches Get_Load_String through
            // ER_Data.iSelectedRecord_ISS.
            Get_Load_String();
        }

        void qGroupDelete_Click(object sender, EventArgs e)
        {
            GroupManageBox manageBox = new GroupManageBox();
            manageBox.Left = 0;
            manageBox.Top = 0;
            manageBox.ShowDialog();
            manageBox.Dispose();
        }  // qGroup_Delete(w/data)_Click
     
        void qGroupLoad_Click(object sender, EventArgs e)
        {
            // Loads whatever group name ER_Data.iSelectedRecord_ISS holds at the time, without
            // opening the restore dialog.
            Get_Load_String();
        } 
 
        /// <summary>
        /// Reads the per-user isolated-storage file as records made of a header line, then a flags
        /// line, then as many host lines as the header's field 2 gives. Fields are split on both
        /// '!' and tab. Only the record whose field 1 equals ER_Data.iSelectedRecord_ISS is loaded;
        /// every other record is skipped by count. The method returns false when no group has been
        /// saved yet (no file), and true whenever it finishes.
        /// </summary>
        private bool Get_Load_String()
        {
            int PingCount = 0;
            int hostCount = 0;
            string instring = "";
            string[] arrayIP = new string[12];

            // Whatever writes this file must use the same user, domain and assembly scope, or this
            // store will not contain it.
            var isoStoreFile = IsolatedStorageFile.GetStore(
                        IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly, null, null);
            // A missing file returns false before anything is opened or any control changes.
            if (isoStoreFile.GetFileNames(ER_Data.ISOLATED_FILE_NAME).Length == 0) return false;
            IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME, FileMode.Open, FileAccess.Read, isoStoreFile);
            StreamReader reader = new StreamReader(isoStream);

            while (reader.Peek() >= 0) 
            {  
                instring = reader.ReadLine();   // header values
                arrayIP = instring.Split('!', '\t');
                // The host count is read from every header, matching or not, so a skipped record
                // can be stepped over line by line.
                hostCount = Convert.ToInt32(arrayIP[2]);

                if (arrayIP[1] == ER_Data.iSelectedRecord_ISS)
                {
                    instring = reader.ReadLine();   // flags
                    arrayIP = instring.Split('!', '\t');
                    // Flags fields 2 to 7 are, in order, the ping count, dead count, TTL, send
                    // buffer, send interval and timeout. Fields 0 and 1 are not used here.
                    PingCount = Convert.ToInt32(arrayIP[2]);
                    qTab2PingCount.NumericValue = PingCount;
                    PingCount = Convert.ToInt32(arrayIP[3]);
                    qTab2DeadCount.NumericValue = PingCount;
                    PingCount = Convert.ToInt32(arrayIP[4]);
                    qTab2TTL.NumericValue = PingCount;
                    PingCount = Convert.ToInt32(arrayIP[5]);
                    qTab2SendBuffer.NumericValue = PingCount;
                    PingCount = Convert.ToInt32(arrayIP[6]);
                    qTab2SendInterval.NumericValue = PingCount;
                    PingCount = Convert.ToInt32(arrayIP[7]);
                    qTab2TimeOut.NumericValue = PingCount;

                    // The host grid, host name, list box and first grid are cleared only once a
                    // matching record is found, so a group that is not in the file leaves Tab 2
                    // unchanged.
                    Tab2dataGridView3.Rows.Clear();
                    qTab2HostName.Text = "";
                    qTAB2NeedIPLabel1.Visible = false;
                    qTAB2NeedIPLabel2.Visible = false;
                    this.qTab2IPList.Items.Clear();
                    Tab2dataGridView1.ClearSelection();
                    Tab2dataGridView1.Rows.Clear();
                    for (int ii = 0; ii < hostCount; ii++)
                    {
                        instring = reader.ReadLine();   // hostflags
                        arrayIP = instring.Split('!', '\t');
                        // Host field 3 goes to column 0 and field 2 to column 1, so the stored
                        // order is the reverse of the grid's. The two counter columns start at
                        // "0".
                        Tab2dataGridView3.Rows.Add(arrayIP[3], arrayIP[2], "0", "0");
                    }
                    // Stops at the first matching record; a later record with the same name is
                    // never read.
                    break;
                }
                else
                {
                    instring = reader.ReadLine();   // flags
                    for (int ii = 0; ii < hostCount; ii++)
                    {
                        instring = reader.ReadLine();
                    }
                }
            }
            reader.Close();
            isoStream.Close();
            isoStoreFile.Close();
            // Also returns true when no record matched, so true does not mean a group was loaded.
            return true;
        } 
     
        private void qTab2IPListSelectAll_Click(object sender, EventArgs e)
        {
            string message, caption;
            MessageBoxButtons buttons;
            MessageBoxIcon icon;
            int iCount;
            
            message = "There needs to be a 'Host Name' entry" + System.Environment.NewLine + 
                        "in the form of [name.ext]," + System.Environment.NewLine + 
                        "i.e. yahoo.com or usa.gov!";

            caption = "Host Name Resolution";
            buttons = MessageBoxButtons.OK;
            icon = MessageBoxIcon.Error;
           
            // All three catches do the same thing, so any exception in this block is reported as a
            // missing host name.
            try
            {
                if (this.qTab2IPList.Items.Count != -1)
                {
                // this writes the list box content to data grid
                    for (int i = 0; i < this.qTab2IPList.Items.Count; i++)
                    {
                        // Every list box item becomes a new row with the same host name text and
                        // zero counters, placed after any rows already in the grid.
                        Tab2dataGridView3.Rows.Add(this.qTab2IPList.Items[i].ToString(),
                                                this.qTab2HostName.Text, "0", "0");
                    }

                   // The shared lists are rebuilt from every grid row except the last (the new-row
                   // line), older rows included, and each row's counters are reset to "0".
                   ER_Data.pingDomainIPTab2.Clear();
                    ER_Data.pingDomainNameTab2.Clear();
                    iCount = Tab2dataGridView3.Rows.Count - 1;
                    for ( int i = 0; i < iCount; i++)
                    {
                        // A row whose cell value is null makes ToString throw. The catch then
                        // shows the host name message, and the lists keep only the rows before it.
                        ER_Data.pingDomainIPTab2.Add(
                            this.Tab2dataGridView3.Rows[i].Cells[0].Value.ToString());
                        ER_Data.pingDomainNameTab2.Add(
                            this.Tab2dataGridView3.Rows[i].Cells[1].Value.ToString());
                        Tab2dataGridView3.Rows[i].Cells[2].Value = "0";
                        Tab2dataGridView3.Rows[i].Cells[3].Value = "0";
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show(message, caption, buttons, icon);
            }
            catch (ArgumentException)
            {
                MessageBox.Show(message, caption, buttons, icon);
            }
            catch
            {
                MessageBox.Show(message, caption, buttons, icon);
            }
        }  // qTab2IPListSelectAll_Click
        #endregion

        #region Tab control events

        /// <summary>
        /// Empty tab control handlers; only HotPageChanged does any work in this class.
        /// </summary>
        void qtcTask1_Click(object sender, EventArgs e)
        {
        }
        void qtcTask1_DoubleClick(object sender, EventArgs e)
        {
        }
        void qtcTask1_Enter(object sender, EventArgs e)
        {
        }
        void qtcTask1_GiveFeedBack(object sender, GiveFeedbackEventArgs e)
        {
        }
        void qtcTask1_HotPageChanged(object sender, QTabPageChangeEventArgs e)
        {
            // Each page is read in its own try, so a failure on one side still lets the other
            // field update. The failed side keeps its previous value.
            try
            {
                ER_Data.FromTab = e.FromPage.Text.ToLower();
            }
            catch (Exception)
            {
            }
            try
            {
                ER_Data.ToTab = e.ToPage.Text.ToLower();
            }
            catch (Exception)
            {
            }
        }  // qtcTask1_HotPageChanged(object sender, QTabPageChangeEventArgs e)
        #endregion

        #region Tab control mouse events

        /// <summary>
        /// Overloads of the click handlers above that take MouseEventArgs; like them, they have
        /// empty bodies.
        /// </summary>
        void qtcTask1_Click(object sender, MouseEventArgs e)
        {
        }
        void qtcTask1_DoubleClick(object sender, MouseEventArgs e)
        {
        }
        

        #endregion

        #region Done button events

        /// <summary>
        /// Empty bodies: a click on any Tab Done button runs nothing in this class.
        /// </summary>
        void btTab1Done_Click(object sender, EventArgs e)
        {
        }
        void btTab2Done_Click(object sender, EventArgs e)
        {
        }
        void btTab3Done_Click(object sender, EventArgs e)
        {
        }
        #endregion      
    }
}
