/*
 * Runs two ping panels of one form. The group panel tallies replies and failures per host, and the
 * range panel checks a start and end address, turns them into numbers and pings each address in
 * between. Group replies go through Tab2ShowPingResults, which updates a per-host grid, appends a
 * row to the results grid and ends the run once the reply count equals the host rows times the
 * ping count. Range pings are sent by Tab3SendPing, and Tab3pingSender_Complete shows each reply
 * and signals the shared reset event. Clicking, leaving or committing a range field resets the
 * shared host-name lookup state through SetResolveStuff. The range total is recomputed only when
 * both ends are nonzero.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Qios.DevSuite.Components;

namespace EVTERO
{
    public partial class FrmTask1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Records one group-ping reply. Grid3 row i is taken to belong to entry i of
        /// ER_Data.pingDomainIPTab2, because the same index is used for both. Column 2 of that row
        /// counts replies and column 3 counts failures.
        /// </summary>
        public void Tab2ShowPingResults(PingReply pingResponse)
        {
            if (pingResponse == null) return;
            // Mono gives a timed-out reply no address, where .NET gives 0.0.0.0.
            string pingResponseAddress = (pingResponse.Address ?? IPAddress.Any).ToString();
            string qDomainName = "";
            int gridIndex = -1;
            string sIPcount = "";
            int i2 = 0;
            if (pingResponseAddress != "0.0.0.0")
            {
                // track the number of replies from each IP
                for (int i = 0; i < ER_Data.pingDomainIPTab2.Count; i++)
                {
                    // The loop does not break, so an address listed twice increments each matching
                    // row, and gridIndex ends on the last match.
                    if (ER_Data.pingDomainIPTab2[i] == pingResponse.Address.ToString())
                    { // matching IP
                        qDomainName = ER_Data.pingDomainNameTab2[i];
                        gridIndex = i;
                        sIPcount = Tab2dataGridView3.Rows[gridIndex].Cells[2].Value.ToString();
                        // The count is kept as cell text: "4" is parsed, becomes 5 and is written
                        // back as "5".
                        i2 = Convert.ToInt32(sIPcount) + 1;
                        Tab2dataGridView3.Rows[gridIndex].Cells[2].Value = i2.ToString();
                    }
                }
            }

            // Every reply, success or failure, is counted here, and this counter drives both the
            // error percentage and the end-of-run test below.
            pingsSentTab2 += 1;

            qTab2PingingCounter.Text = pingsSentTab2.ToString();
            if (pingResponse.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                // Integer division truncates, so 3 errors after 7 replies gives 300 / 7 = 42. With
                // no errors yet, the percentage keeps whatever value it already had.
                if (errorIPCountTab2 != 0)
                    errorPercentageTab2 = (errorIPCountTab2 * 100) / pingsSentTab2;
                // A success row puts the round-trip time in column 6, where a failure row puts the
                // reason text.
                Tab2dataGridView1.Rows.Add(pingResponseAddress, qDomainName,
                    string.Format("{0,10:G}", pingsSentTab2), errorIPCountTab2.ToString(), errorPercentageTab2.ToString(),
                    pingResponse.RoundtripTime.ToString(), qTab2TTL.Text, qTab2SendBuffer.Text, isFragmentedTab2);
            }
            else
            {
                // The error count rises before the percentage is taken, so the failing reply
                // counts itself: a first failure on reply 4 gives 100 / 4 = 25.
                errorIPCountTab2 += 1;

                if (errorIPCountTab2 != 0)
                    errorPercentageTab2 = (errorIPCountTab2 * 100) / pingsSentTab2;
                // A failure with no address adds no results row and only moves the counters.
                if (pingResponseAddress != "0.0.0.0")
                {
                    // get reason for ping failure
                    reasonTab2 = ER_Util.qTabxGetReasonCode(pingResponse.Status);
                    Tab2dataGridView1.Rows.Add(pingResponseAddress, qDomainName,
                        string.Format("{0,10:G}", (pingsSentTab2)), errorIPCountTab2.ToString(), errorPercentageTab2.ToString(),
                        string.Format("{0,10:G}", reasonTab2),
                        qTab2TTL.Text, qTab2SendBuffer.Text, isFragmentedTab2);
                }
                // gridIndex is set only when the address matched a grid3 row above; a reply from
                // an address outside the group (a router's TTL expiry, say) is shown but counted
                // against no host.
                if (pingResponseAddress != "0.0.0.0" && gridIndex != -1)
                {
                    // Column 3 of the matched host row holds that host's failure count, parsed and
                    // incremented the same way as the reply count.
                    sIPcount = Tab2dataGridView3.Rows[gridIndex].Cells[3].Value.ToString();
                    i2 = Convert.ToInt32(sIPcount) + 1;
                    Tab2dataGridView3.Rows[gridIndex].Cells[3].Value = i2.ToString();

                    // check this IP's ping errors -- if equal to the configured deadcount, set indicator
                    if (i2 == Convert.ToInt32(qTab2DeadCount.NumericValue))
                    {
                        // The test is equality, so the marker row is added once, when the host's
                        // failures reach the dead count exactly.
                        Tab2dataGridView1.Rows.Add(pingResponseAddress, qDomainName,
                            string.Format("{0,10:G}", pingsSentTab2.ToString()), "IP connection", "is dead", " ", " ", " ", " ");
                        int d = Tab2dataGridView1.RowCount;
                        // The grid's last row is taken as the new-row placeholder, so d - 2 is the
                        // marker row just added.
                        Tab2dataGridView1.Rows[d - 2].Selected = true;
                        // The sent counter is set to the ping count plus one whatever its current
                        // value was: with a ping count of 5 it becomes 6.
                        pingsSentTab2 = Convert.ToInt32(qTab2PingCount.NumericValue) + 1;
                    }
                }
            }
            // RowCount - 1 leaves out the placeholder row. With 3 host rows and a ping count of 4,
            // the run ends on the 12th reply.
            if (pingsSentTab2 == ((Tab2dataGridView3.RowCount - 1) * Convert.ToInt32(qTab2PingCount.NumericValue)))
            {
                Tab1Tab2Tab3endofRunGrid1("Tab2");
            }
        }
        
        private void Tab2CancelPing_Click(object sender, EventArgs e)
        {
            // Cancel the asynchronous operation.
            Ping pingSender = new Ping();
            pingSender.PingCompleted +=
                new PingCompletedEventHandler(Tab2pingSender_Cancel);

            // This Ping instance was just created and never sent, so the cancel call and the
            // handler attached above act only on it, not on pings already in flight. Stopping the
            // run relies on the counter and flag set below.
            // Mono throws here for a Ping with nothing in flight, where .NET returns.
            try { pingSender.SendAsyncCancel(); } catch (InvalidOperationException) { }
            // The same counter jump used for a dead host. The flag and the Done button are set as
            // well.
            pingsSentTab2 = Convert.ToInt32(qTab2PingCount.NumericValue) + 1;
            Tab2cancel = true;
            btTab2Done.Visible = true;
        }
        
        /// <summary>
        /// Handles completion of the Ping created in Tab2CancelPing_Click. On cancel or error it
        /// signals the AutoResetEvent passed as user state, so that state must be one. A normal
        /// reply goes to Tab2ShowPingResults without signalling.
        /// </summary>
        private void Tab2pingSender_Cancel(object sender, System.Net.NetworkInformation.PingCompletedEventArgs e)
        {
            String pingCancel = "";
            if (e.Cancelled)
            {
                pingCancel += "Ping was canceled..." + Environment.NewLine;
                ((AutoResetEvent)e.UserState).Set();
            }
            else
            {
                if (e.Error != null)
                {
                    pingCancel += "An error occured: " + e.Error + Environment.NewLine;
                    ((AutoResetEvent)e.UserState).Set();
                }
                else
                {
                    PingReply reply = e.Reply;
                    Tab2ShowPingResults(reply);
                }
            }
            btTab2Done.Visible = true;
        }
        
        /// <summary>
        /// Copies every data row of the results grid, with header text, to the clipboard. The nine
        /// cells per row match the nine values each results row is given.
        /// </summary>
        private void qTab2Copy_Click(object sender, EventArgs e)
        {
            Tab2dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            int iTotalRows = Tab2dataGridView1.Rows.Count;
            // The last row is treated as the placeholder; when it is the only row, nothing is
            // copied.
            iTotalRows = iTotalRows - 1;
            if (iTotalRows <= 0) return;
            for (int j = 0; j < iTotalRows; j++)
            {
                for (int i = 0; i < 9; i++)
                {
                    Tab2dataGridView1.Rows[j].Cells[i].Selected = true;
                }
            }
            // A clipboard that cannot be opened throws ExternalException. It is swallowed, so the
            // copy silently does nothing.
            try
            {
                Clipboard.SetDataObject(Tab2dataGridView1.GetClipboardContent());
            }
            catch (ExternalException)
            {
                // Copy to clipboard failed.
            }
        }
        
        /// <summary>
        /// Clicking either range field clears the grid, the total and the lookup state, so old
        /// results never sit beside a changed range.
        /// </summary>
        private void Tab3StartIP_MouseClick(object sender, MouseEventArgs e)
        {
            Tab3dataGridView1.ClearSelection();
            Tab3dataGridView1.Rows.Clear();
            qTAB3TotalRange.Text = "";
            SetResolveStuff();
            btTab3Done.Visible = false;
        }
        
        private void Tab3EndIP_MouseClick(object sender, MouseEventArgs e)
        {
            Tab3dataGridView1.ClearSelection();
            Tab3dataGridView1.Rows.Clear();
            qTAB3TotalRange.Text = "";
            SetResolveStuff();
            btTab3Done.Visible = false;
        }

        /// <summary>
        /// Empties both ER_Data lists and sets the index back to 0, so a later lookup starts from
        /// empty lists. It also clears the lookup flag and hides Done.
        /// </summary>
        private void SetResolveStuff()
        {
            tab3GetHostName = false;
            ER_Data.dynaList_HostName.Clear();
            ER_Data.dynaList_HostIP.Clear();
            tab3GetHostNameIndex = 0;
            btTab3Done.Visible = false;
        }

        /// <summary>
        /// On a failed check, a marker is appended to the text and TAB3START_IP keeps its old
        /// value. On success, the resolved address replaces the text and is converted to a number.
        /// </summary>
        private void Tab3StartIP_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(qTab3StartIP.Text))
                return;
            string hostIP = checkHostIPTab3(qTab3StartIP.Text);
            if (String.IsNullOrEmpty(hostIP))
            {
                qTab3StartIP.Text += " ** in error **";
                return;
            }
            qTab3StartIP.Text = hostIP;
            //get IP for start of range
            TAB3START_IP = ER_Net.convertIPfromString(qTab3StartIP.Text);
            SetResolveStuff();

            // Zero stands for an end not yet set. The count includes both ends, so ends whose
            // numbers differ by 9 give a total of 10.
            if (TAB3START_IP > 0 && TAB3END_IP > 0)
            {
                // if both ends of range is there get total range
                double range = (TAB3END_IP - TAB3START_IP)+1;
                qTAB3TotalRange.Text = range.ToString();
            }
        }
        
        /// <summary>
        /// Mirrors Tab3StartIP_Leave for the end field and TAB3END_IP.
        /// </summary>
        private void Tab3EndIP_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(qTab3EndIP.Text))
                return;
            string hostIP = checkHostIPTab3(qTab3EndIP.Text);
            if (String.IsNullOrEmpty(hostIP))
            {
                qTab3EndIP.Text += " ** in error **";
                return;
            }
            qTab3EndIP.Text = hostIP;
            //get IP for end of range
            TAB3END_IP = ER_Net.convertIPfromString(qTab3EndIP.Text);
            SetResolveStuff();

            if (TAB3START_IP > 0 && TAB3END_IP > 0)
            {
                // if both ends of range is there get total range
                double range = (TAB3END_IP - TAB3START_IP)+1;
                qTAB3TotalRange.Text = range.ToString();
            }
        }

        /// <summary>
        /// Resolves the entry with Dns.GetHostAddresses, which takes a literal address or a host
        /// name, and returns the text of the first address found. On any failure it shows a message
        /// and returns "", which callers test with IsNullOrEmpty.
        /// </summary>
        private string checkHostIPTab3(string hostIP)
        {
            string sIP = "";
            string msg = "Valid 'Host IP' entry missing"
                    + Environment.NewLine
                    + Environment.NewLine
                    + "Must be in the form of [aaa.bbb...  IP],"
                    + Environment.NewLine
                    + " or [2002:addc:9ccd::addc:9ccd..  IP] ";
            string caption = "Host IP Check";
            MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;

            // Empty input skips the lookup and shows the general message.
            if (hostIP != "")
            {
                try
                {
                    IPAddress[] Ips;
                    Ips = Dns.GetHostAddresses(hostIP);
                    // Rejects a first address whose text starts with '0', such as 0.1.2.3. An IPv6
                    // text such as "::1" starts with ':' and passes.
                    if (Ips[0].ToString().Substring(0, 1) == "0")
                    {
                        msg = "'Host IP' starts with a '0'."
                            + Environment.NewLine
                            + "[ ** " + Ips[0].ToString() + " ** ]"
                            + Environment.NewLine
                            + "Entry must NOT be in the 0.b.c.d/8 group"
                            + Environment.NewLine
                            + Environment.NewLine
                            + "Entry must be in the form [aaa.bbb.  IP],"
                            + Environment.NewLine
                            + "i.e. aaa.bbb.ccc.ddd or aaa:bbb::  !";
                        MessageBox.Show(msg, caption, button, icon);
                        sIP = "";
                        return sIP;
                    }
                    sIP = Ips[0].ToString();
                }
                catch (ArgumentNullException)
                {
                    MessageBox.Show(msg, caption, button, icon);
                    sIP = "";
                }
                catch (SocketException)
                {
                    msg = "'Host IP' not known."
                        + Environment.NewLine
                        + "Entry must be in the form of [aaa.bbb.  IP],"
                        + Environment.NewLine
                        + "or [aaa:bbb:: ...  IP]!";
                    MessageBox.Show(msg, caption, button, icon);
                    sIP = "";
                }
                catch (ArgumentOutOfRangeException)
                {
                    string ipTooLongMsg = "IP input string too long ( " + hostIP.Length.ToString()
                     + " char. )"
                     + Environment.NewLine
                     + Environment.NewLine;
                    msg = ipTooLongMsg + msg;

                    MessageBox.Show(msg, caption, button, icon);
                    sIP = "";

                }
                catch (ArgumentException)
                {
                    string ipZeroMsg = "IP evaluated to 'Zero', and is invalid"
                    + Environment.NewLine
                    + "Please check 'Help --> Online Help' for more information."
                    + Environment.NewLine
                    + Environment.NewLine;
                    msg = ipZeroMsg + msg;

                    MessageBox.Show(msg, caption, button, icon);
                    sIP = "";

                }
                catch
                {
                    MessageBox.Show(msg, caption, button, icon);
                    sIP = "";
                }

            }
            else
            {
                sIP = "";
                MessageBox.Show(msg, caption, button, icon);
            }
            return sIP;
        }
        
        /// <summary>
        /// Repeats the leave logic for the start field when Enter or Tab is pressed.
        /// </summary>
        private void Tab3StartIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool bKeyTest = false;
            // Enter and Tab commit the entry, matching what leaving the field does.
            if (e.KeyChar == '\r') { bKeyTest = true; }
            if (e.KeyChar == '\t') { bKeyTest = true; }
            if (bKeyTest)
            {
                if (String.IsNullOrEmpty(qTab3StartIP.Text)) return;
                string hostIP = checkHostIPTab3(qTab3StartIP.Text);
                if (String.IsNullOrEmpty(hostIP))
                {
                    qTab3StartIP.Text += " ** in error **";
                    return;
                }

                qTab3StartIP.Text = hostIP;
                //get IP for start of range
                TAB3START_IP = ER_Net.convertIPfromString(qTab3StartIP.Text);
                SetResolveStuff();

                if (TAB3START_IP > 0 && TAB3END_IP > 0)
                {
                    // if both ends of range is there get total range
                    double range = (TAB3END_IP - TAB3START_IP)+1;
                    qTAB3TotalRange.Text = range.ToString();
                }
            }
        }
        
        /// <summary>
        /// Repeats the leave logic for the end field when Enter or Tab is pressed.
        /// </summary>
        private void Tab3EndIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool bKeyTest = false;
            if (e.KeyChar == '\r') { bKeyTest = true; }
            if (e.KeyChar == '\t') { bKeyTest = true; }
            if (bKeyTest)
            {
                if (String.IsNullOrEmpty(qTab3EndIP.Text)) return;
                string hostIP = checkHostIPTab3(qTab3EndIP.Text);
                if (String.IsNullOrEmpty(hostIP))
                {
                    qTab3EndIP.Text += " ** in error **";
                    return;
                }

                qTab3EndIP.Text = hostIP;
                //get IP for end of range
                TAB3END_IP = ER_Net.convertIPfromString(qTab3EndIP.Text);
                SetResolveStuff();

                if (TAB3START_IP > 0 && TAB3END_IP > 0)
                {
                    // if both ends of range is there get total range
                    double range = (TAB3END_IP - TAB3START_IP)+1;
                    qTAB3TotalRange.Text = range.ToString();
                }
            }
        }
        
        /// <summary>
        /// Runs a host-name lookup over the range. When the paid flag reads "N", or reading it
        /// throws, and the total reaches ER_Data.TrialResolve, only a message is shown. Otherwise
        /// columns 1 and 2 are shown, columns 3 to 8 are hidden and the lookup flag is set to true;
        /// a plain range ping sets it to false.
        /// </summary>
        private void qTab3Resolve_Click(object sender, EventArgs e)
        {
            string paidUp = "N";
            try { paidUp = ER_Data.L007ERPaidUp.ToUpper(); }
            catch { }
            if (paidUp == "N"
            && !String.IsNullOrEmpty(qTAB3TotalRange.Text)
            && Convert.ToInt32(qTAB3TotalRange.Text) >= ER_Data.TrialResolve)
            {
                DialogResult result;
                string msg1 = "[Range Resolve > 128 Hosts] not enabled in Trial-Period version!" + Environment.NewLine
                    + "Will be enabled in Registered Version.";
                result = MessageBox.Show(msg1, "Ping-xPert Functions",
                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                btTab3Done.Visible = false;
                Tab3dataGridView1.Columns[1].Visible = true;
                Tab3dataGridView1.Columns[2].Visible = true;
                for (int col = 3; col <= 8; col++)
                {
                    Tab3dataGridView1.Columns[col].Visible = false;
                }
                tab3GetHostName = true;
                ER_Data.dynaList_HostName.Clear();
                ER_Data.dynaList_HostIP.Clear();
                Tab3dataGridView1.Rows.Clear();
                tab3GetHostNameIndex = 0;
                qTab3PingingCounter.Text = "0";
                // The checks run in order (start, then end, then order of the ends), and each one
                // shows its own warning and stops. The grid has already been cleared by then.
                if (!Got_StartIP(TAB3START_IP)) return;
                if (!Got_EndIP(TAB3END_IP)) return;
                if (!Got_IPCount(TAB3START_IP, TAB3END_IP)) return;
                double range = (TAB3END_IP - TAB3START_IP) + 1;
                qTAB3TotalRange.Text = range.ToString();
                TAB3CURRENT_IP = TAB3START_IP;
                // prepPinging(3) is called once, before any ping is sent.
                prepPinging(3);
                // go through range of host IP's, pinging each
                for (int j = 0; j < range; j++)
                {
                    Tab3SendPing();
                    TAB3CURRENT_IP = TAB3CURRENT_IP + 1;
                }
                // Done appears once all sends are issued, not once all replies have arrived.
                btTab3Done.Visible = true;
            }
        }

        /// <summary>
        /// A start number of zero is treated as not entered.
        /// </summary>
        private bool Got_StartIP(double startip)
        {
            bool bGotStart = true;
            MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            string caption = "Host IP entry validation";
            if (startip == 0)
            {
                string msg1 = "No 'Start' IP range given!" + Environment.NewLine
                             + "Please adjust your input.";
                MessageBox.Show(msg1, caption, button, icon);
                bGotStart = false;
            }
            return bGotStart;
        }
        
        private bool Got_EndIP(double endip)
        {
            bool bGotEnd = true;
            MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            string caption = "Host IP entry validation";
            if (endip == 0)
            {
                string msg1 = "No 'End' IP range given!" + Environment.NewLine
                             + "Please adjust your input.";
                MessageBox.Show(msg1, caption, button, icon);
                bGotEnd = false;
            }
            return bGotEnd;
        }

        /// <summary>
        /// A negative difference means start is above end. Equal ends pass and give a one-address
        /// range.
        /// </summary>
        private bool Got_IPCount(double iStart, double iEnd)
        {
            bool bRange = true;
            MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            string caption = "Host IP entry validation";
            if (iEnd - iStart < 0)
            {
                string msg1 = "The START IP range is 'higher' than the END IP range!" + Environment.NewLine
                         + "Please adjust your input.";
                MessageBox.Show(msg1, caption, button, icon);
                bRange = false;
            }
            return bRange;
        }
        
        /// <summary>
        /// Shows the reversed-range warning on every edit of the ping count while start is above
        /// end.
        /// </summary>
        private void qTab3PingCount_TextChanged(object sender, EventArgs e)
        {
            double endok = TAB3END_IP - TAB3START_IP;
            if (endok < 0)
            {
                string msg1 = "The START IP range is 'higher' than the END IP range!" + Environment.NewLine
                         + "Please adjust your input.";
                string caption = "Host IP entry validation";
                MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Warning;
                MessageBox.Show(msg1, caption, button, icon);
            }
            else
            {
                double fcount = Convert.ToDouble(qTab3PingCount.Text);
                string totalTime = Convert.ToString((endok * 8 * fcount) + 1);
            }
        }
        
        /// <summary>
        /// Runs a range ping. The trial limit is checked only when a total is shown. Column 1 is
        /// hidden and columns 2 to 8 are shown.
        /// </summary>
        private void Tab3StartPing_Click(object sender, EventArgs e)
        {
            string paidUp = "N";
            if (!String.IsNullOrEmpty(qTAB3TotalRange.Text))
            {
                try { paidUp = ER_Data.L007ERPaidUp.ToUpper(); }
                catch { }
                if (paidUp == "N"
                && Convert.ToInt32(qTAB3TotalRange.Text) >= ER_Data.TrialRangeHosts)
                {
                    DialogResult result;
                    string msg1 = "[Range Ping > 254 Hosts] not enabled in Trial-Period version!" + Environment.NewLine
                        + "Will be enabled in Registered Version.";
                    result = MessageBox.Show(msg1, "Ping-xPert Functions",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            tab3GetHostName = false;
            bool havestuff = false;
            Tab3dataGridView1.Columns[1].Visible = false;
            for (int col = 2; col <= 8; col++)
            {
                Tab3dataGridView1.Columns[col].Visible = true;
            }
            // These checks look at the field text and the number order, not at the address form. A
            // later check runs only if the earlier one passed.
            havestuff = Tab3RangehaveStartText(qTab3StartIP.Text);
            if (havestuff)
                havestuff = Tab3RangehaveEndText(qTab3EndIP.Text);
            if (havestuff)
                havestuff = Tab3RangeEndoverStart();
            // The total is written even when a check failed.
            double range = (TAB3END_IP - TAB3START_IP) + 1;
            qTAB3TotalRange.Text = range.ToString();
            if (havestuff)
            {
                Tab3dataGridView1.Rows.Clear();
                double range2 = (TAB3END_IP - TAB3START_IP) + 1;
                // Commas are removed so "1,000" parses as 1000.
                int totalpingit = Convert.ToInt32(qTab3PingCount.Text.Replace(",", ""));
                qTab3PingingCounter.Text = "0";
                // The whole range is swept once per ping count, so a count of 2 over addresses a,
                // b, c sends a, b, c, a, b, c. The end field is overwritten with each current
                // address, while TAB3END_IP keeps its value.
                for (int ii = 0; ii < totalpingit; ii++)
                {
                    TAB3CURRENT_IP = TAB3START_IP;
                    for (int jj = 0; jj < range2; jj++)
                    {
                        qTab3StartIP.Text = ER_Net.convertIPnumberIPstring(TAB3START_IP);
                        qTab3EndIP.Text = ER_Net.convertIPnumberIPstring(TAB3CURRENT_IP);
                        prepPinging(3);
                        Tab3SendPing();
                        TAB3CURRENT_IP = TAB3CURRENT_IP + 1;
                    }
                }
            }
            btTab3Done.Visible = true;
        }
    
        private bool Tab3RangehaveStartText(string StartText)
        {
            bool bRangeOK = false;
            if (String.IsNullOrEmpty(StartText))
            {
                string msg1 = "There needs to be a 'START IP' entry!";
                string caption = "Host IP entry validation";
                MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                MessageBox.Show(msg1, caption, button, icon);
                bRangeOK = false;
            }
            else
                bRangeOK = true;
            return bRangeOK;
        }
        private bool Tab3RangehaveEndText(string EndText)
        {
            bool bRangeOK = false;
            if (String.IsNullOrEmpty(EndText))
            {
                string msg1 = "There needs to be an 'END IP' entry!";
                string caption = "Host IP entry validation";
                MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Error;
                MessageBox.Show(msg1, caption, button, icon);
                bRangeOK = false;
            }
            else
                bRangeOK = true;
            return bRangeOK;
        }
        /// <summary>
        /// Sets TAB3CURRENT_IP to 0 as well as checking the order. Equal ends pass.
        /// </summary>
        private bool Tab3RangeEndoverStart()
        {
            bool bRangeOK = false;
            TAB3CURRENT_IP = 0;
            if (TAB3START_IP > TAB3END_IP)
            {
                string msg1 = "The START IP range is 'higher' than the END IP range!" + Environment.NewLine
                         + "Please adjust your input.";
                string caption = "Host IP entry validation";
                MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Warning;
                bRangeOK = false;
                MessageBox.Show(msg1, caption, button, icon);
            }
            else
                bRangeOK = true;
            return bRangeOK;
        }

        private void Tab3CancelPing_Click(object sender, EventArgs e)
        {
            Ping pingSender = new Ping();
            pingSender.PingCompleted +=
                new PingCompletedEventHandler(Tab3pingSender_Cancel);

            // Cancel the asynchronous operation.
            // Mono throws here for a Ping with nothing in flight, where .NET returns.
            try { pingSender.SendAsyncCancel(); } catch (InvalidOperationException) { }
            // Pushes the sent counter past the ping count and sets the cancel flag, the same as on
            // the group panel.
            pingsSentTab3 = Convert.ToInt32(qTab3PingCount.NumericValue) + 1;
            Tab3cancel = true;
            btTab3Done.Visible = true;
        }
        
        /// <summary>
        /// Unlike Tab3pingSender_Complete, this handler does not signal on a normal reply and does
        /// not dispose the sender.
        /// </summary>
        private void Tab3pingSender_Cancel(object sender, System.Net.NetworkInformation.PingCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                ((AutoResetEvent)e.UserState).Set();
            }
            else
            {
                if (e.Error != null)
                {
                    ((AutoResetEvent)e.UserState).Set();
                }
                else
                {
                    PingReply reply = e.Reply;
                    Tab3ShowPingResults(reply);
                }
            }
            btTab3Done.Visible = true;
        }

        /// <summary>
        /// Every path signals the user-state AutoResetEvent and disposes the Ping that raised the
        /// event. Each send creates its own Ping, so each one is released once its reply has been
        /// handled.
        /// </summary>
        private void Tab3pingSender_Complete(object sender, System.Net.NetworkInformation.PingCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                ((AutoResetEvent)e.UserState).Set();
            }
            else
            {
                if (e.Error != null)
                {
                    ((AutoResetEvent)e.UserState).Set();
                }
                else
                {
                    PingReply reply = e.Reply;
                    Tab3ShowPingResults(reply);
                    ((AutoResetEvent)e.UserState).Set();
                }
            }
            btTab3Done.Visible = true;
            ((Ping)sender).Dispose();
        }
        
        /// <summary>
        /// Builds a new Ping for each call and aims it at TAB3CURRENT_IP as it stands at call time,
        /// so callers set that value first. resetEventTab3 is passed as user state, and the
        /// completion handler casts it to AutoResetEvent.
        /// </summary>
        private void Tab3SendPing()
        {
            Ping p = new Ping();
            PingOptions options = new PingOptions();
            p.PingCompleted +=
                new PingCompletedEventHandler(Tab3pingSender_Complete);

            options.Ttl = Convert.ToInt32(qTab3TTL.NumericValue);
            options.DontFragment = false;
            // A checked Yes box sets DontFragment, and isFragmentedTab3 keeps the matching "Yes"
            // or "No" text for the results.
            if (qTab3Fragment_Yes.Checked)
                options.DontFragment = true;
            isFragmentedTab3 = "No";
            if (options.DontFragment)
                isFragmentedTab3 = "Yes";
            string data = "";
            // The payload is qTab3SendBuffer bytes long: 32 gives 32 bytes.
            for (int parm = 0; parm < Convert.ToInt32(qTab3SendBuffer.NumericValue); parm++)
            {
                data = data + "a";
            }
            // ASCII gives one byte per character, so the buffer length equals the configured size.
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            // Commas are stripped here too, so "1,000" becomes a 1000 ms timeout.
            int pingtimeout = Convert.ToInt32(qTab3TimeOut.Text.Replace(",", ""));
            // timeInterval is not used here.
            int timeInterval = Convert.ToInt32(qTab3SendInterval.Text.Replace(",", ""));
            string address = ER_Net.convertIPnumberIPstring(TAB3CURRENT_IP);
            p.SendAsync(address, pingtimeout, buffer, options, resetEventTab3);
        }
    }
}
