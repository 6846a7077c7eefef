namespace EVTERO
{
	using System;
	using System.Drawing;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using Qios.DevSuite.Components;


	public partial class FrmTask1 : System.Windows.Forms.Form
	{

		#region Events for TAB 1

		/// <summary>
		/// Selection changes also fire when the list is cleared; index -1 then empties TAB1HOST_IP,
		/// which makes Tab1StartPing_Click refuse to ping.
		/// </summary>
		private void qTab1IPList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ER_Data.ToTab != "single ping") return;//Acts as a guard, stopping unforseen interactions with clicking on this tab.

			const string message = "There needs to be a 'Host Name' entry"
											 + "\r\n"
											 + "in the form of [name.ext],"
											 + "\r\n"
											 + "i.e. yahoo.com or usa.gov!";
			const string caption = "Host Name Resolution";
			var buttons = MessageBoxButtons.OK;
			var icon = MessageBoxIcon.Error;
			try
			{
				if (qTab1IPList.SelectedIndex == -1)
				{
					TAB1HOST_IP = "";
				}
				else
				{
					TAB1HOST_IP = qTab1IPList.SelectedItem.ToString();
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				// Kept ahead of the ArgumentException catch, which would otherwise take it since
				// ArgumentOutOfRangeException derives from it.
				MessageBox.Show(message, caption, buttons, icon);
			}
			catch (ArgumentException)
			{
				MessageBox.Show(message, caption, buttons, icon);
			}
			catch//if entry not valid
			{
				MessageBox.Show(message, caption, buttons, icon);

			}
			btTab1Done.Visible = false;
		}

		private void Tab1StartPing_Click(object sender, EventArgs e)
		{
			if (ER_Data.ToTab != "single ping") return;//Acts as a guard, stopping unforseen interactions with clicking on this tab.

			if (string.IsNullOrEmpty(TAB1HOST_IP))
			{
				const string message = "Missing 'Host IP' entry!"
												 + "\r\n"
												 + "\r\n"
												 + "Enter IPv4 / IPv6 address, "
												 + "\r\n"
												 + "or pull an entry from the 'Host' field";
				const string caption = "Host IP entry validation";
				var buttons = MessageBoxButtons.OK;
				var icon = MessageBoxIcon.Error;
				MessageBox.Show(message, caption, buttons, icon);
				return;
			}

			// prepPinging(1) runs once per run here; later sends in the run come from
			// Tab1ShowPingResults without it.
			prepPinging(1);

			Tab1SendPing();
			btTab1Done.Visible = true;
		}

		/// <summary>
		/// Each call makes a new Ping and reads TTL, buffer size, timeout and interval from the
		/// controls again, so edits during a run apply to the next ping.
		/// </summary>
		private void Tab1SendPing()
		{
			Ping pingSender = new Ping();
			PingOptions options = new PingOptions();

			pingSender.PingCompleted += Tab1pingSender_Complete;

			try
			{
				options.Ttl = Convert.ToInt32(qTab1TTL.NumericValue);
				options.DontFragment = false;

				if (qTab1Fragment_Yes.Checked) options.DontFragment = true;

				isFragmentedTab1 = "No";

				if (options.DontFragment) isFragmentedTab1 = "Yes";

				// The payload is N ASCII 'a' bytes with N from qTab1SendBuffer; 32 gives a 32-byte
				// buffer, 0 an empty one.
				string data = "";
				for (int cntr = 0; cntr < Convert.ToInt32(qTab1SendBuffer.NumericValue); cntr++)
				{
					data += "a";
				}

				byte[] buffer = Encoding.ASCII.GetBytes(data);

				// The text boxes may show thousands separators: "1,000" becomes 1000. Other
				// non-numeric text throws and is caught below.
				int timeOut = Convert.ToInt32(qTab1TimeOut.Text.Replace(",", ""));//used in Ping class
				sendInterval1 = Convert.ToInt32(this.qTab1SendInterval.Text.Replace(",", ""));//sends a ping to destination in 'x' time

				// resetEventTab1 travels as the user state; the completion handlers cast it back
				// to AutoResetEvent.
				pingSender.SendAsync(TAB1HOST_IP, timeOut, buffer, options, resetEventTab1);
			}
			catch
			{
				const string message = "IP entry could not be pinged!"
												 + "\r\n"
												 + "\r\n"
												 + "Check for correct IPv4 / IPv6 address, "
												 + "\r\n"
												 + "and try again.";
				const string caption = "Host IP entry validation";
				var buttons = MessageBoxButtons.OK;
				var icon = MessageBoxIcon.Error;
				MessageBox.Show(message, caption, buttons, icon);
				btTab1Done.Visible = false;
			}
			btTab1Done.Visible = true;
		}

		/// <summary>
		/// Ping raises PingCompleted on the context SendAsync was called from, so the controls can
		/// be touched here when that was the UI thread.
		/// </summary>
		private void Tab1pingSender_Complete(object sender, PingCompletedEventArgs e)
		{
			try
			{
				// Only cancel and error set the wait handle; a reply goes to Tab1ShowPingResults,
				// which may start the next ping from inside this handler.
				if (e.Cancelled)
				{
					//This is a user state - feedback issue - so using a try-catch

					((AutoResetEvent)e.UserState).Set();
				}
				else if (e.Error != null)
				{
					((AutoResetEvent)e.UserState).Set();
					MessageBox.Show("An error occured: " + e.Error.Message, "Ping Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					PingReply pingResponse = e.Reply;

					Tab1ShowPingResults(pingResponse);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error occured: " + ex.Message, "Ping Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Each send makes its own Ping, so the sender is disposed here once its result, and
			// any next send, has been handled.
			btTab1Done.Visible = true;
			((Ping)sender).Dispose();
		}

		// ReSharper disable once RedundantNameQualifier
		public void Tab1ShowPingResults(System.Net.NetworkInformation.PingReply pingResponse)
		{
			// Replies are handled only while pingsSentTab1 differs from ping count + 1; once it
			// equals that, a late reply adds no row and only raises the counter.
			if (pingsSentTab1 != Convert.ToInt32(qTab1PingCount.NumericValue) + 1)
			{
				qTab1PingingCounter.Text = pingsSentTab1.ToString();
				// A null reply shows the counter but returns before pingsSentTab1 is raised, so no
				// further ping is sent and the end-of-run step does not run.
				if (pingResponse == null)
				{
					return;
				}
				if (pingResponse.Status == IPStatus.Success)
				{
					// Whole-number percentage: 3 errors after 8 sent gives 37. It keeps its last
					// value while no error has been counted.
					if (errorIPCountTab1 != 0) errorPercentageTab1 = errorIPCountTab1 * 100 / pingsSentTab1;
					Tab1dataGridView1.Rows.Add(TAB1HOST_IP,
														qTab1HostName.Text,
														String.Format("{0,10:G}", pingsSentTab1.ToString()),
														errorIPCountTab1.ToString(),
														errorPercentageTab1.ToString(),
														String.Format("{0,10:G}", pingResponse.RoundtripTime.ToString()),
														qTab1TTL.Text,
														qTab1SendBuffer.Text,
														isFragmentedTab1);
				}
				else
				{
					errorIPCountTab1++;
					if (errorIPCountTab1 != 0) errorPercentageTab1 = errorIPCountTab1 * 100 / pingsSentTab1;
					reasonTab1 = ER_Util.qTabxGetReasonCode(pingResponse.Status);
					Tab1dataGridView1.Rows.Add(TAB1HOST_IP,
														qTab1HostName.Text,
														String.Format("{0,10:G}", pingsSentTab1.ToString()),
														errorIPCountTab1.ToString(),
														errorPercentageTab1.ToString(),
														String.Format("{0,10:G}", reasonTab1),
														qTab1TTL.Text,
														qTab1SendBuffer.Text,
														isFragmentedTab1);
					int rowCount = Tab1dataGridView1.RowCount;
					// RowCount - 2 is the row just added only while the grid keeps its empty new
					// row last.
					Tab1dataGridView1.Rows[rowCount - 2].Selected = true;
					// Exact match: with a dead count of 0 this never fires, since the error count
					// is at least 1 here.
					if (errorIPCountTab1 == Convert.ToInt32(qTab1DeadCount.NumericValue))
					{
						Tab1dataGridView1.Rows.Add(TAB1HOST_IP,
							qTab1HostName.Text,
							String.Format("{0,10:G}", pingsSentTab1.ToString()),
							"IP connection",
							"is dead",
							" ",
							" ",
							" ",
							" ");
						int rowCount1 = Tab1dataGridView1.RowCount;
						Tab1dataGridView1.Rows[rowCount1 - 2].Selected = true;
						// Setting the counter past the limit makes the count check below send no
						// more pings for this run.
						pingsSentTab1 = Convert.ToInt32(qTab1PingCount.NumericValue) + 1;
					}
				}
			}
			pingsSentTab1++;
			if (!Tab1cancel)
			{
				if (Convert.ToInt32(qTab1PingCount.NumericValue) == 0) Tab1SendPing();//pingcount of zero is unlimited pings!

				// With a ping count of 4, pings are sent while pingsSentTab1, after the increment,
				// is at most 5.
				if (pingsSentTab1 <= Convert.ToInt32(qTab1PingCount.NumericValue) + 1) Tab1SendPing();
			}

			//Finished pinging digits
			if (pingsSentTab1 == Convert.ToInt32(qTab1PingCount.NumericValue) + 1 || Tab1cancel)
			{
				Tab1Tab2Tab3endofRunGrid1("Tab1");
			}

		}//Tab1ShowPingResults

		/// <summary>
		/// The run stops through the raised counter and Tab1cancel: Tab1ShowPingResults checks
		/// Tab1cancel before sending again.
		/// </summary>
		private void Tab1CancelPing_Click(object sender, EventArgs e)
		{
			Ping pingCanceller = new Ping();

			pingCanceller.PingCompleted += Tab1pingSender_Cancel;
			// Mono throws here for a Ping with nothing in flight, where .NET returns.
			try { pingCanceller.SendAsyncCancel(); } catch (InvalidOperationException) { }
			pingsSentTab1 = Convert.ToInt32(qTab1PingCount.NumericValue) + 1;

			Tab1cancel = true;

			const string message = "Ping was canceled...!";
			const string caption = "Ping Process";
			var buttons = MessageBoxButtons.OK;
			var icon = MessageBoxIcon.Information;
			MessageBox.Show(message, caption, buttons, icon);
			btTab1Done.Visible = true;
		}

		private void Tab1pingSender_Cancel(object sender, PingCompletedEventArgs e)
		{
			// Any exception in this handler is dropped without a message.
			try
			{
				if (e.Cancelled)
				{
					//This is a user state - feedback issue - so using a try-catch
					((AutoResetEvent)e.UserState).Set();
				}
				else if (e.Error != null)
				{
					((AutoResetEvent)e.UserState).Set();
				}
				else
				{
					PingReply pingResponse = e.Reply;

					Tab1ShowPingResults(pingResponse);
				}
			}
			catch
			{
			}
			btTab1Done.Visible = true;
		}

		private void qTab1Copy_Click(object sender, EventArgs e)
		{
			Tab1dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			// Count - 1 leaves out the grid's trailing new row; with no result rows there is
			// nothing to copy.
			int chkRow = Tab1dataGridView1.Rows.Count - 1;
			if (chkRow <= 0) return;

			for (int r = 0; r < chkRow; r++)
			{
				// Nine cells, matching the nine values each result row is added with.
				for (int c = 0; c < 9; c++)
				{
					Tab1dataGridView1.Rows[r].Cells[c].Selected = true;
				}
			}

			try
			{
				// SetDataObject throws ExternalException when the clipboard cannot be opened, e.g.
				// while another program holds it; the copy is then dropped without a message.
				Clipboard.SetDataObject(Tab1dataGridView1.GetClipboardContent());
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
			}
		}

		#endregion

		#region Events for Tab 2 - applied user selected IP entry(ies) set

		/// <summary>
		/// Clicking the host name box starts over: the resolved list, the results grid and the
		/// multi-address hint are cleared.
		/// </summary>
		private void Tab2HostName_MouseClick(object sender, MouseEventArgs e)
		{
			qTAB2NeedIPLabel1.Visible = false;
			qTAB2NeedIPLabel2.Visible = false;
			qTab2IPList.Items.Clear();
			Tab2dataGridView1.ClearSelection();
			Tab2dataGridView1.Rows.Clear();
			btTab2Done.Visible = false;
		}

		private void Tab2HostIP_Click(object sender, EventArgs e)
		{
			qTab2HostName.Text = "";
			qTab2IPList.Items.Clear();
			btTab2Done.Visible = false;
		}

		private void Tab2HostName_Leave(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(qTab2HostName.Text)) return;

			checkHostNameTab2(qTab2HostName.Text);
		}

		/// <summary>
		/// Resolves the entry and lists its addresses; an IP literal comes back as itself. A
		/// success returns early and leaves the Done button as it is.
		/// </summary>
		private void checkHostNameTab2(string hostName)
		{
			const string message = "Valid 'Host Name' / 'Host IP' entry missing"
											 + "\r\n"
											 + "\r\n"
											 + "Must be in the form of [name.ext] / [aaa.bbb.  IP],"
											 + "\r\n"
											 + "i.e. yahoo.com or usa.gov or 123.456.789.112"
											 + "\r\n"
											 + " or 2002:addc:9ccd::addc:9ccd ";
			const string caption = "Host Name Check";
			var buttons = MessageBoxButtons.OK;
			var icon = MessageBoxIcon.Error;
			if (hostName != "")
			{
				qTab2IPList.Items.Clear();
				try
				{
					System.Net.IPAddress[] ipAddress = Dns.GetHostAddresses(hostName);

					if (ipAddress.Length == 1)
					{
						if (ipAddress[0].ToString().Substring(0, 1) == "0")
						{
							string message1 = "'Host Name' / 'Host IP' starts with a '0'."
															+ "\r\n"
															+ "[ ** "
															+ ipAddress[0]
															+ " ** ]"
															+ "\r\n"
															+ "Entry must NOT be in the 0.b.c.d/8 group"
															+ "\r\n"
															+ "\r\n"
															+ "Entry must be in the form of [name.ext] / [aaa.bbb.  IP],"
															+ "\r\n"
															+ "i.e. yahoo.com or aaa.bbb.ccc.ddd or aaa:bbb::!";
							MessageBox.Show(message1, caption, buttons, icon);
							return;
						}
					}

					qTab2IPList.BeginUpdate();
					int tQty = 0;
					foreach (System.Net.IPAddress value in ipAddress)
					{
						String str = value.ToString();
						// The scope id after '%' is cut off: "fe80::1%12" becomes "fe80::1". A '%'
						// at index 0 is left.
						int ndxClean = str.IndexOf("%", StringComparison.Ordinal);
						if (ndxClean > 0)
						{
							str = str.Substring(0, ndxClean);
						}
						qTab2IPList.Items.Add(str);
						// The hint labels appear when the second address is added, so only when a
						// name resolves to more than one address.
						if (tQty == 1) qTAB2NeedIPLabel1.Visible = true;
						if (tQty == 1) qTAB2NeedIPLabel2.Visible = true;
						tQty++;
					}
					qTab2IPList.EndUpdate();
					return;
				}
				catch (ArgumentNullException)
				{
					MessageBox.Show(message, caption, buttons, icon);
				}
				catch (System.Net.Sockets.SocketException)
				{
					const string message1 = "'Host Name' / 'Host IP' not known."
													+ "\r\n"
													+ "Entry must be in the form of [name.ext] / [aaa.bbb.  IP],"
													+ "\r\n"
													+ "i.e. yahoo.com or aaa.bbb.ccc.ddd or aaa:bbb::!";
					MessageBox.Show(message1, caption, buttons, icon);
				}
				catch (ArgumentOutOfRangeException)
				{
					// Caught before ArgumentException, from which it derives; Dns.GetHostAddresses
					// throws it for a name longer than 255 characters.
					string message2 = "IP input string too long ( " + hostName.Length + " char. )" + "\r\n" + "\r\n";
					message2 += message;
					MessageBox.Show(message2, caption, buttons, icon);
				}
				catch (ArgumentException)
				{
					string message2 = "IP evaluated to 'Zero', and is invalid" + "\r\n" +
											  "Please check 'Help --> Online Help' for more information."
											  + "\r\n" + "\r\n";
					message2 += message;
					MessageBox.Show(message2, caption, buttons, icon);
				}
				catch
				{
					MessageBox.Show(message, caption, buttons, icon);
				}
			}
			else
			{
				MessageBox.Show(message, caption, buttons, icon);
			}
			btTab2Done.Visible = false;
		}

		private void Tab2IPList_DrawItem(object sender, DrawItemEventArgs e)
		{
			// ReSharper disable once EmptyGeneralCatchClause
			try
			{
				// DrawItem can fire with Index -1 on an empty list; Items[-1] then throws and the
				// catch below drops it.
				e.DrawBackground();

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// selected draw outline
					e.Graphics.FillRectangle(Brushes.Yellow, e.Bounds);
					e.Graphics.DrawString(qTab2IPList.Items[e.Index].ToString(), qTab2IPList.Font, Brushes.Black,
						new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
				}
				else
					e.Graphics.DrawString(qTab2IPList.Items[e.Index].ToString(), qTab2IPList.Font, Brushes.Black,
						new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
			}
			catch
			{
				//this is a user interaction catch, due to a circular correction procedure , mistake by user, the procedure will throw an error
				//this is an easy to code resolution - just ignore it
			}
		}

		private void Tab2HostName_Drop(object sender, DragEventArgs e)
		{
			checkHostNameTab2(qTab2HostName.Text);
		}

		private void Tab2HostName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter and Tab both resolve the entry; any key hides the Done button.
			if (e.KeyChar == '\r')
			{
				checkHostNameTab2(qTab2HostName.Text);
			}
			if (e.KeyChar == '\t')
			{
				checkHostNameTab2(qTab2HostName.Text);
			}
			btTab2Done.Visible = false;
		}

		private void qTab2IPList_SelectedIndexChanged(object sender, EventArgs e)
		{
			const string message = "There needs to be a 'Host Name' entry"
											 + "\r\n"
											 + "in the form of [name.ext],"
											 + "\r\n"
											 + "i.e. yahoo.com or usa.gov!";
			const string caption = "Host Name Resolution";
			var buttons = MessageBoxButtons.OK;
			var icon = MessageBoxIcon.Error;
			try
			{
				if (qTab2IPList.SelectedIndex == -1)
				{
				}
				else
				{
					// Each selection appends a row, so picking the same address twice lists it
					// twice. Both ER_Data lists are then rebuilt from the whole grid and every
					// row's counters reset to "0".
					Tab2dataGridView3.Rows.Add(qTab2IPList.SelectedItem.ToString(), qTab2HostName.Text, "0", "0");
					ER_Data.pingDomainIPTab2.Clear();
					ER_Data.pingDomainNameTab2.Clear();
					// Count - 1 leaves out the grid's trailing new row.
					int rowCount = Tab2dataGridView3.Rows.Count - 1;

					for (int cnt = 0; cnt < rowCount; cnt++)
					{
						ER_Data.pingDomainIPTab2.Add(Tab2dataGridView3.Rows[cnt].Cells[0].Value.ToString());
						ER_Data.pingDomainNameTab2.Add(Tab2dataGridView3.Rows[cnt].Cells[1].Value.ToString());
						Tab2dataGridView3.Rows[cnt].Cells[2].Value = "0";
						Tab2dataGridView3.Rows[cnt].Cells[3].Value = "0";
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
			catch//if entry not valid
			{
				MessageBox.Show(message, caption, buttons, icon);
			}
			btTab2Done.Visible = false;
		}

		private void Tab2RemoveIP_Click(object sender, EventArgs e)
		{
			// ReSharper disable once EmptyGeneralCatchClause
			try
			{
				int lastRow = Tab2dataGridView3.Rows.Count - 1;
				int currentRow = this.Tab2dataGridView3.CurrentCellAddress.Y;
				if (currentRow == -1) return;

				// The last row is the grid's new row, which cannot be removed; RemoveAt on it
				// would throw.
				if (currentRow != lastRow)
				{
					Tab2dataGridView3.Rows.RemoveAt(currentRow);
				}
			}
			catch
			{
				// ignored
			}
		}

		private void qTab2RemoveAllIP_Click(object sender, EventArgs e)
		{
			Tab2dataGridView3.Rows.Clear();
		}

		private void Tab2StartPing_Click(object sender, EventArgs e)
		{
			btTab2Done.Visible = false;
			try
			{
				// Rows[0] throws when the grid has no rows, and Value.ToString() when the first
				// cell is empty; both land in the catch, which shows the same message.
				if (string.IsNullOrEmpty(Tab2dataGridView3.Rows[0].Cells[0].Value.ToString()))
				{
					const string message3 = "Missing 'Host IP' entry in IP Group Grid!"
													+ "\r\n"
													+ "\r\n"
													+ "Fill Group-IP grid from Host Name/IP text box,"
													+ "\r\n"
													+ "and try agaian.";
					const string caption3 = "Host IP entry validation";
					var buttons3 = MessageBoxButtons.OK;
					var icon3 = MessageBoxIcon.Error;
					MessageBox.Show(message3, caption3, buttons3, icon3);
					return;
				}
			}
			catch
			{
				const string message2 = "Missing 'Host IP' entry in IP Group Grid!"
												+ "\r\n"
												+ "\r\n"
												+ "Fill Group-IP grid from Host Name/IP text box,"
												+ "\r\n"
												+ "and try agaian.";
				const string caption2 = "Host IP entry validation";
				var buttons2 = MessageBoxButtons.OK;
				var icon2 = MessageBoxIcon.Error;
				MessageBox.Show(message2, caption2, buttons2, icon2);
				return;
			}

			Tab2dataGridView1.Rows.Clear();
			ER_Data.pingDomainIPTab2.Clear();
			ER_Data.pingDomainNameTab2.Clear();
			int rowCount1 = Tab2dataGridView3.Rows.Count - 1;

			// Only the new row is present, so no host has been added.
			if (rowCount1 == 0)
			{
				const string message = "Missing 'Host Name /IP' Grid entry!"
												 + "\r\n"
												 + "\r\n"
												 + "1 - Enter Host Name or IPv4 / IPv6 address in HOST field, "
												 + "\r\n"
												 + "2 - Press ENTER, "
												 + "\r\n"
												 + "3 - select one or more resolved IP's (click on IP), "
												 + "\r\n"
												 + "\r\n"
												 + " You should now have entries in the Grid"
												 + "\r\n"
												 + " Press [PING] again.";
				const string caption = "Host IP entry validation";
				var buttons = MessageBoxButtons.OK;
				var icon = MessageBoxIcon.Error;
				MessageBox.Show(message, caption, buttons, icon);
			}
			else
			{
				for (int cnt1 = 0; cnt1 < rowCount1; cnt1++)
				{
					ER_Data.pingDomainIPTab2.Add(Tab2dataGridView3.Rows[cnt1].Cells[0].Value.ToString());
					ER_Data.pingDomainNameTab2.Add(Tab2dataGridView3.Rows[cnt1].Cells[1].Value.ToString());
					Tab2dataGridView3.Rows[cnt1].Cells[2].Value = "0";
					Tab2dataGridView3.Rows[cnt1].Cells[3].Value = "0";
				}

				int pingCount = Convert.ToInt32(qTab2PingCount.Text.Replace(",", ""));
				int ipCount1 = ER_Data.pingDomainIPTab2.Count;

				qTab2PingingCounter.Text = "0";

				// All sends start at once without waiting: 4 pings to 3 addresses start 12 Pings
				// together. A ping count of 0 sends nothing here, while on tab 1 it means
				// unlimited.
				for (int qCnt1 = 0; qCnt1 < pingCount; qCnt1++)
				{
					for (int qCnt2 = 0; qCnt2 < ipCount1; qCnt2++)
					{
						// prepPinging(2) runs before every send, not once per run.
						prepPinging(2);
						Tab2SendPing(ER_Data.pingDomainIPTab2[qCnt2]);
					}
				}
			}
			btTab2Done.Visible = true;
		}

		/// <summary>
		/// Any failure, such as non-numeric timeout text, is reported with the address and no ping
		/// is sent for it.
		/// </summary>
		private void Tab2SendPing(string sendToIP)
		{
			try
			{
				Ping ipPingSender = new Ping();
				PingOptions ipOptions = new PingOptions();

				ipPingSender.PingCompleted += Tab2pingSender_Complete;
				ipOptions.Ttl = Convert.ToInt32(qTab2TTL.NumericValue);
				ipOptions.DontFragment = false;
				if (qTab2Fragment_Yes.Checked) ipOptions.DontFragment = true;
				isFragmentedTab2 = "No";
				if (ipOptions.DontFragment) isFragmentedTab2 = "Yes";
				string ipData = "";
				for (int cntr = 0; cntr < Convert.ToInt32(qTab2SendBuffer.NumericValue); cntr++)
				{
					ipData += "a";
				}

				byte[] ipBuffer = Encoding.ASCII.GetBytes(ipData);
				int ipTimeOut = Convert.ToInt32(qTab2TimeOut.Text.Replace(",", ""));
				int iSendInterval = Convert.ToInt32(qTab2SendInterval.Text.Replace(",", ""));

				ipPingSender.SendAsync(sendToIP, ipTimeOut, ipBuffer, ipOptions, resetEventTab2);
			}
			catch (Exception ex)
			{
				MessageBox.Show("IP entry could not be pinged!" + "\r\n" + "\r\n" + sendToIP + ": " + ex.Message,
								"Host IP entry validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Unlike tab 1, the wait handle is also set after a reply is shown.
		/// </summary>
		private void Tab2pingSender_Complete(object sender, PingCompletedEventArgs e)
		{
			string tab2PingResults = "";
			if (e.Cancelled)
			{
				tab2PingResults += "Ping was canceled..." + Environment.NewLine;
				//This is a user state - feedback issue - so using a try-catch
				((AutoResetEvent)e.UserState).Set();
			}
			else if (e.Error != null)
			{
				tab2PingResults += "An error occured: " + e.Error.Message + Environment.NewLine;
				((AutoResetEvent)e.UserState).Set();
				MessageBox.Show(tab2PingResults, "Ping Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				PingReply pingResponse = e.Reply;
				Tab2ShowPingResults(pingResponse);

				((AutoResetEvent)e.UserState).Set();
			}

			btTab2Done.Visible = true;
			((Ping)sender).Dispose();
		}

		#endregion
	}
}
