/*
 * Supports one form's tabs, printing of four grids, and host-name checks for the single-ping tab.
 * Explorer-bar menu items pick a tab page, and each tab change stores the old and new captions in
 * ER_Data; switching to the summary tab refills its grid with fixed rows. Each print or preview
 * click first calls its PrintingSetup method, which sets headers and page settings and stores a
 * new DGPrinter in the shared gridPrintProc field. The PrintPage handlers draw through that same
 * field, so setup must run before any document prints. Host checks resolve the typed name through
 * DNS and list the addresses, but only while ER_Data.ToTab is "single ping".
 */
#region Using directives
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Qios.DevSuite.Components;

using Microsoft.Win32;

#endregion

namespace EVTERO
{
	public partial class FrmTask1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Empty, so a color change on the explorer bar does nothing in this form.
		/// </summary>
		private void ExplorerBar1_ColorsChanged(object sender, System.EventArgs e)
		{
		 }

		/// <summary>
		/// Matches the activated item by reference against three menu items, each tied to one tab
		/// page; any other item leaves the active page as it is.
		/// </summary>
		private void ExplorerBar1_MenuItemActivated(object sender, Qios.DevSuite.Components.QMenuEventArgs e)
		{
		     if(e.MenuItem == qeiTALBEREN_0_Tab1)
			{
				qtcTask1.ActiveTabPage = qtpTALBEREN_0_Tab1;
				} 
			else if(e.MenuItem == qeiTALBEREN_0_Tab2)
			{
				qtcTask1.ActiveTabPage = qtpTALBEREN_0_Tab2;
			} 
			else if(e.MenuItem == qeiTALBEREN_0_Tab3)
			{
				qtcTask1.ActiveTabPage = qtpTALBEREN_0_Tab3;
			}
		} // end ExplorerBar1_MenuItemActivated			

        /// <summary>
        /// Draws the page icon at (10,10) and its caption at (30,12) in black with the form's font,
        /// but only when the sender is a QTabPage that has an icon; otherwise nothing extra is
        /// painted.
        /// </summary>
        private void QTabPage_Paint(object sender, PaintEventArgs e)
        {
            QTabPage qtp = sender as QTabPage;
            if (qtp != null && qtp.Icon != null)
            {
                QControlPaint.DrawIcon(qtp.Icon, 10, 10, e.Graphics);
                // A new brush is made on each paint and disposed once the caption is drawn.
                Brush b = new SolidBrush(Color.Black);
                e.Graphics.DrawString(qtp.Text, this.Font, b, 30, 12);
                b.Dispose();
            }
        } // end QTabPage_Paint

        /// <summary>
        /// Opens the clicked link's HRef in IEXPLORE.EXE; if the process can't start, the address
        /// and the error text are shown in a message box instead.
        /// </summary>
        private void qmlMarkupLabel_ElementLinkClick(object sender, QMarkupTextElementEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("IEXPLORE.EXE", e.HRef);
            }
            catch (Exception ex)
            {
                MessageBox.Show(e.HRef + Environment.NewLine + ex.Message, "Ping-xPert online help", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // end qmlMarkupLabel_ElementLinkClick

		public void qtcTask1_ActivePageChanged(object sender, Qios.DevSuite.Components.QTabPageChangeEventArgs e)
		{
			// Both captions are stored lowercased before the summary check, so handlers that
			// compare ER_Data.ToTab against lowercase text see the tab just chosen.
			ER_Data.FromTab = e.FromPage.Text.ToLower();	
			ER_Data.ToTab =  e.ToPage.Text.ToLower();
			try
			{
				// The tab is matched by its caption, lowercased on both sides, so renaming the tab
				// text stops this block from running. Each visit clears the grid and adds the ten
				// rows anew.
				if(e.ToPage.Text.ToLower()  == "Ping Summaries".ToLower())
				{	// have to do ping sample check
					// Date and time use the current culture's short-date "d" and long-time "T"
					// patterns, so their text varies with regional settings.
					DateTime CDT = DateTime.Now;
					string d = String.Format("{0:d}", CDT);
					string t = String.Format("{0:T}", CDT);
					//
					string[] a01 = {"Application" , " " , " " , " " , " " , " " ,  " " ,   "   " ,   "   " } ;
					string[] a02 = {"Run Date", ":" , d ,   " " ,  "Run Time",":",   t   ,   "   " ,    "  "  } ;
					string[] a03 = {"Active (seconds) ", ":"  , "412 "  ,   " "   , "Inactive "  ,":" ,"12", "   " ,"   " };
					string[] a04 = {" " , " " , " " , " " , " " , " " , " " ,    "   " ,  "   " } ;
					string[] a05 = {"Connections" , " " , " " , " " , " " , " " , " " ,  "   " ,  " " } ;
					string[] a06 = {"Total",":" , "12" ,  " "  ,"Failed" ,":" , "6" ,    "   " ,  "  "} ;
					string[] a07 = {" " , " " , " " , " " , " " , " " , " " ,"   " ,  "  " } ;
					string[] a08 = {"Ping Stats" , " " , " " , " " , " " , " " , " " ,   "   " ,  " " } ;
					string[] a09 = {"Total Pings",":" , "4,223" ,  " " ,"Failed Pings" ,":" , "34" ,    "   " ,  "  "} ;
					string[] a10 = {"Total Buffer (KB)",":" ,"3,555" ,  " "  ,"Tx / sec" ,":" , "400" ,    "  " ,  "  "} ;
					//
					object[] sa = {a01, a02, a03, a04, a05, a06, a07,  a08, a09, a10 } ;
					Tab4Datagrid.Rows.Clear();
					// Each string[] is read as object[] through array covariance, so Rows.Add
					// takes its nine strings as separate cell values rather than one cell holding
					// the array.
					foreach(object[] ss in sa)
					{
					
						Tab4Datagrid.Rows.Add(ss);
						
					} // end foreach(object[] ss in sa)
				} // end if(e.ToPage.Text.ToLower()  == "Ping Summaries".ToLower())
			}
			catch
			{

			}
		} // end qtcTask1_ActivePageChanged

		// -------------------------------
		// Printing
		public void Tab1Grid1PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// PrintDocument raises this once per page; DrawDataGridView returns true while rows
			// remain, and setting HasMorePages makes another page event follow. It draws whatever
			// grid the last PrintingSetup call placed in gridPrintProc.
			try
			{
				bool moreToPrint = gridPrintProc.DrawDataGridView(e.Graphics);
				if (moreToPrint)e.HasMorePages = true;
			}
			catch (Exception)
			{
				// Any drawing error is shown with code 114 as a missing printer; HasMorePages
				// stays false, so the job ends after this page.
				MessageBox.Show(PrintError + " 114. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end Tab1Grid1PrintDocument_PrintPage
		/// <summary>
		/// Same page loop as tab 1; only the error code 115 differs.
		/// </summary>
		public void Tab2Grid1PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				bool moreToPrint = gridPrintProc.DrawDataGridView(e.Graphics);
				if (moreToPrint)e.HasMorePages = true;
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 115. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end Tab2Grid1PrintDocument_PrintPage
		/// <summary>
		/// Same page loop as tab 1; only the error code 116 differs.
		/// </summary>
		public void Tab3Grid1PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				bool moreToPrint = gridPrintProc.DrawDataGridView(e.Graphics);
				if (moreToPrint)e.HasMorePages = true;
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 116. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end Tab3Grid1PrintDocument_PrintPage
		/// <summary>
		/// Same page loop as tab 1; only the error code 117 differs.
		/// </summary>
		public void Tab4Grid1PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				bool moreToPrint = gridPrintProc.DrawDataGridView(e.Graphics);
				if (moreToPrint)e.HasMorePages = true;
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 117. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end Tab4Grid1PrintDocument_PrintPage


		// -------------------------------

		public bool PrintingSetup_Tab1Grid1()
		{

			try
			{
				// The dialog is never shown; only its PrinterSettings are read, so the Allow and
				// Show flags set below never reach the user.
				PrintDialog printDlg = new PrintDialog();
				printDlg.AllowCurrentPage = false;
				printDlg.AllowPrintToFile = false;
				printDlg.AllowSelection= false;
				printDlg.AllowSomePages= false;
				printDlg.PrintToFile = false;
				printDlg.ShowHelp = false;
				printDlg.ShowNetwork = false;
				//
				if(ER_Data.L007ERPaidUp.ToLower() == "y")
				{
					PrintHeader1 = qTab1HostDescr.Text;
				}
				else
				{
					PrintHeader1 = "Trial-Period Version --- " + qTab1HostDescr.Text ;
				}
				PrintHeader2 = "Ping Result Report";
				// "F" is the full date and long time pattern of the current culture.
				PrintHeader3 = System.DateTime.Now.ToString("F");
				//
				Tab1Grid1PrintDocument.DocumentName = "Ping Result Report";
				// Page defaults come from the chosen printer, and then only the margins are
				// replaced.
				Tab1Grid1PrintDocument.PrinterSettings = printDlg.PrinterSettings;
				Tab1Grid1PrintDocument.DefaultPageSettings = printDlg.PrinterSettings.DefaultPageSettings;
				// Margins are left, right, top, bottom in hundredths of an inch: here 0.4 left,
				// 0.8 right and 0.2 top and bottom, while tabs 2 to 4 use 0.4 on both sides.
				Tab1Grid1PrintDocument.DefaultPageSettings.Margins = new Margins(40, 80, 20, 20);
				//
				// Print using gdi
				gridPrintProc = new DGPrinter(Tab1dataGridView1, Tab1Grid1PrintDocument,true, true, PrintHeader1, PrintHeader1Font, Color.Black, true);
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 118. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
				// False tells the print and preview handlers to skip the document.
				return false;
			} // ENd try
			return true;
		} // end PrintingSetup_Tab1Grid1
		/// <summary>
		/// Same steps as tab 1, but for the group grid, with equal left and right margins.
		/// </summary>
		public bool PrintingSetup_Tab2Grid1()
		{
			try
			{
				PrintDialog printDlg = new PrintDialog();
				printDlg.AllowCurrentPage = false;
				printDlg.AllowPrintToFile = false;
				printDlg.AllowSelection= false;
				printDlg.AllowSomePages= false;
				printDlg.PrintToFile = false;
				printDlg.ShowHelp = false;
				printDlg.ShowNetwork = false;
				//
				if(ER_Data.L007ERPaidUp.ToLower() == "y")
				{
					PrintHeader1 = qTab2HostDescr.Text;
				}
				else
				{
					PrintHeader1 = "Trial-Period Version --- " + qTab2HostDescr.Text ;
				}
				PrintHeader2 = "Group Ping Result Report";
				PrintHeader3 = System.DateTime.Now.ToString("F");
				//
				Tab2Grid1PrintDocument.DocumentName = "Group Ping Result Report";
				Tab2Grid1PrintDocument.PrinterSettings = printDlg.PrinterSettings;
				Tab2Grid1PrintDocument.DefaultPageSettings = printDlg.PrinterSettings.DefaultPageSettings;
				Tab2Grid1PrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 20, 20);
				//
				// Print using gdi
				gridPrintProc = new DGPrinter(Tab2dataGridView1, Tab2Grid1PrintDocument,true, true, PrintHeader1, PrintHeader1Font, Color.Black, true);
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 119. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
				return false;
			} // ENd try
			return true;
		} // end PrintingSetup_Tab2Grid1

		/// <summary>
		/// Same steps as tab 2, but for the range grid and its own header and document name.
		/// </summary>
		private bool PrintingSetup_Tab3Grid1()
		{
			try
			{
				PrintDialog printDlg = new PrintDialog();
				printDlg.AllowCurrentPage = false;
				printDlg.AllowPrintToFile = false;
				printDlg.AllowSelection= false;
				printDlg.AllowSomePages= false;
				printDlg.PrintToFile = false;
				printDlg.ShowHelp = false;
				printDlg.ShowNetwork = false;
				//
				if(ER_Data.L007ERPaidUp.ToLower() == "y")
				{
					PrintHeader1 = qTab3HostDescr.Text;
				}
				else
				{
					PrintHeader1 = "Trial-Period Version --- " + qTab3HostDescr.Text ;
				}
				PrintHeader2 = "Range Ping Result Report";
				PrintHeader3 = System.DateTime.Now.ToString("F");
				//
				Tab3Grid1PrintDocument.DocumentName = "Range Ping Result Report";
				Tab3Grid1PrintDocument.PrinterSettings = printDlg.PrinterSettings;
				Tab3Grid1PrintDocument.DefaultPageSettings = printDlg.PrinterSettings.DefaultPageSettings;
				Tab3Grid1PrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 20, 20);
				//
				// Print using gdi
				gridPrintProc = new DGPrinter(Tab3dataGridView1, Tab3Grid1PrintDocument,true, true, PrintHeader1, PrintHeader1Font, Color.Black, true);
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 120. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
				return false;
			} // ENd try
			return true;
		} // end PrintingSetup_Tab3Grid1
		/// <summary>
		/// Unlike tabs 1 to 3, this setup leaves PrintHeader1-3 alone and adds no trial prefix; the
		/// DGPrinter header is a fixed literal.
		/// </summary>
		public bool PrintingSetup_Tab4Grid1()
		{
			try
			{
				PrintDialog printDlg = new PrintDialog();
				printDlg.AllowCurrentPage = false;
				printDlg.AllowPrintToFile = false;
				printDlg.AllowSelection= false;
				printDlg.AllowSomePages= false;
				printDlg.PrintToFile = false;
				printDlg.ShowHelp = false;
				printDlg.ShowNetwork = false;
				//
				Tab4Grid1PrintDocument.DocumentName = "Summery Ping Result Report";
				Tab4Grid1PrintDocument.PrinterSettings = printDlg.PrinterSettings;
				Tab4Grid1PrintDocument.DefaultPageSettings = printDlg.PrinterSettings.DefaultPageSettings;
				Tab4Grid1PrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 20, 20);
				//
				// Print using gdi
				gridPrintProc = new DGPrinter(Tab4Datagrid, Tab4Grid1PrintDocument,true, true,"Summary Ping Result Report", PrintHeader1Font, Color.Black, true);
		
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 121. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
				return false;
			} // ENd try
			return true;
		} // end PrintingSetup_Tab4Grid1

		/// <summary>
		/// Setup must succeed first, because Print() draws through the gridPrintProc that setup has
		/// just built.
		/// </summary>
		public void PrintTab1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab1Grid1())
				{
					Tab1Grid1PrintDocument.Print();
				}
				//
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 122. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab1_Click
		/// <summary>
		/// A new preview dialog is made on each click; showing it renders the document through its
		/// page events, and it is disposed once closed.
		/// </summary>
		public void PrintTab1Preview_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab1Grid1()) 
				{
					PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
					printPreviewDialog1.Document = Tab1Grid1PrintDocument;
					//
					printPreviewDialog1.ShowDialog();
					printPreviewDialog1.Dispose();
					//
				}
				
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 123. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab1Preview_Click
		/// <summary>
		/// Same flow as tab 1 printing, with setup for the group grid and error code 124.
		/// </summary>
		public void PrintTab2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab2Grid1())
				{
					Tab2Grid1PrintDocument.Print();
				}
				//
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 124. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab2_Click
		/// <summary>
		/// Same preview flow as tab 1, for the group grid.
		/// </summary>
		public void PrintTab2Preview_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab2Grid1()) 
				{
					PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
					printPreviewDialog1.Document = Tab2Grid1PrintDocument;
					//
					printPreviewDialog1.ShowDialog();
					printPreviewDialog1.Dispose();
					//
				}
				
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 125. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab2Preview_Click
		/// <summary>
		/// Same flow as tab 1 printing, with setup for the range grid and error code 126.
		/// </summary>
		public void PrintTab3_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab3Grid1())
				{
					Tab3Grid1PrintDocument.Print();
				}
				//
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 126. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab3_Click
		/// <summary>
		/// Same preview flow as tab 1, for the range grid.
		/// </summary>
		public void PrintTab3Preview_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab3Grid1()) 
				{
					PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
					printPreviewDialog1.Document = Tab3Grid1PrintDocument;
					//
					printPreviewDialog1.ShowDialog();
					printPreviewDialog1.Dispose();
					//
				}
				
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 127. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab3Preview_Click
		/// <summary>
		/// Same flow as tab 1 printing, with setup for the summary grid and error code 128.
		/// </summary>
		public void PrintTab4_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab4Grid1())
				{
					Tab4Grid1PrintDocument.Print();
				}
				//
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 128. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab4_Click
		/// <summary>
		/// Same preview flow as tab 1, for the summary grid.
		/// </summary>
		public void PrintTab4Preview_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(PrintingSetup_Tab4Grid1()) 
				{
					PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
					printPreviewDialog1.Document = Tab4Grid1PrintDocument;
					//
					printPreviewDialog1.ShowDialog();
					printPreviewDialog1.Dispose();
					//
				}
				
			}
			catch (Exception)
			{
				MessageBox.Show(PrintError + " 129. " + Environment.NewLine + "No Printer installed." , PrintErrorCaption,PrintErrorButtons, PrintErrorIcon);
			} // end try
		} // end PrintTab4Preview_Click
		/// <summary>
		/// Resets one tab's counters, reason, fragment flag and cancel flag before a run; values
		/// other than 1, 2 or 3 change nothing.
		/// </summary>
		private void prepPinging(int Tab)
		{
			switch(Tab)
			{
				case 1:  
				{
					// individual
					// count , error count , percentage
					pingsSentTab1 = 1;
					// Tab 1 starts its sent count at 1, like tab 3, while tab 2 starts at 0.
					errorIPCountTab1 = 0;
					errorPercentageTab1 = 0;
					reasonTab1 = "";
					isFragmentedTab1 = "No";
					//
					try
					{
						// Only tab 1 clears its grid here, and any error from the clear is
						// ignored.
						Tab1dataGridView1.Rows.Clear();
					}
					catch
					{
					} // end try
					// Clearing the cancel flag keeps a cancel from an earlier run from applying to
					// the new one.
					Tab1cancel = false;
					break;
				} // end case 1
				case 2:
				{
					// group
					// count , error count , percentage
					pingsSentTab2 = 0;
					errorIPCountTab2 = 0;
					errorPercentageTab2 = 0;
					reasonTab2 = "";
					isFragmentedTab2 = "No";
					//
					Tab2cancel = false;
					break;
				} // end case 2				
				case 3:
				{
					// range
					// count , error count , percentage
					pingsSentTab3 = 1;
					errorIPCountTab3 = 0;
					errorPercentageTab3 = 0;
					reasonTab3 = "";
					isFragmentedTab3= "No";
					//
					Tab3cancel = false;
					break;
				} // end case 3
			} // end switch
		} // end prepPinging


		/// <summary>
		/// The tab name is lowercased, so "Tab3" and "tab3" both match; any other name leaves
		/// HostNameKey empty and adds no rows.
		/// </summary>
		private void Tab1Tab2Tab3endofRunGrid1(string Tab)
		{
			string HostNameKey = "";

			switch(Tab.ToLower())
			{
				case "tab1":
					HostNameKey = qTab1HostDescr.Text;
					break;
				case "tab2":
					HostNameKey = qTab2HostDescr.Text;
					break;
				case "tab3":
					HostNameKey = qTab3HostDescr.Text;
					break;
			} // end switch
			
			// Only the tab3 branch below writes anything: a spacer row, then a row starting with
			// the host description, each with nine cells.
			switch(Tab.ToLower())
			{
				
				case "tab1":
					break;
				case "tab2":
					break;
				case "tab3":
					Tab3dataGridView1.Rows.Add(" " , " " , " " , " " , " " , "  " ,  " "  ,  " "   ,   " ");
					Tab3dataGridView1.Rows.Add(HostNameKey , " " , " " , " " ,  "  "  , " " ,  " "  ,  " "   ,   " " ) ;
					break;
			} // end switch		
		
		} // end Tab1Tab2Tab3endofRunGrid1 
		/// <summary>
		/// Empty static timer handler, so an elapsed event does nothing.
		/// </summary>
		private static void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
		{
		} // end OnTimedEvent

		/// <summary>
		/// Clicking the host box resets the single-ping tab. It hides the multi-address labels,
		/// clears the list, grid and TAB1HOST_IP, and hides Done. Setting ToTab to "single ping"
		/// lets the Leave, Drop and KeyPress checks run.
		/// </summary>
		private void Tab1HostName_MouseClick(object sender, MouseEventArgs e)
		{
			qTAB1NeedIPLabel1.Visible = false;
			qTAB1NeedIPLabel2.Visible = false;
			qTab1IPList.Items.Clear();
            Tab1dataGridView1.ClearSelection();
            Tab1dataGridView1.Rows.Clear();
			TAB1HOST_IP = "";
			btTab1Done.Visible = false;
			ER_Data.ToTab = "single ping";
		} // end Tab1HostName_MouseClick
		/// <summary>
		/// Leaving the box triggers a DNS check only on the single-ping tab and only when some text
		/// was entered.
		/// </summary>
		private void Tab1HostName_Leave(object sender, System.EventArgs e)
		{
			// check here
			if(ER_Data.ToTab != "single ping") return;
			if(String.IsNullOrEmpty(qTab1HostName.Text))return;

            checkHostNameTab1(qTab1HostName.Text);
			btTab1Done.Visible = false;
		} // end Tab1HostName_Leave

		/// <summary>
		/// Resolves the name or literal address with Dns.GetHostAddresses, lists every result,
		/// stores the first in TAB1HOST_IP and selects it. On success it returns before Done is
		/// hidden; every error path shows a message box.
		/// </summary>
		private void checkHostNameTab1(string hostName)
		{
			if(ER_Data.ToTab != "single ping") return;

            string ipString = "";
			IPAddress[] ipHostEntry;
			int hashmarkIndex = 0;
			string strCheck = 	"Valid 'Host Name' / 'Host IP' entry missing"
                    + Environment.NewLine
                    + Environment.NewLine
					+ "Must be in the form of [name.ext] / [aaa.bbb.  IP]," + Environment.NewLine 
					+ "i.e. yahoo.com or usa.gov or 123.456.789.112"	
					+ Environment.NewLine 
					+ " or 2002:addc:9ccd::addc:9ccd " ;
			string formatMB = "Host Name Check";
			MessageBoxButtons buttons_B = MessageBoxButtons.OK;
			MessageBoxIcon icos_B = MessageBoxIcon.Hand;

            // An empty name only shows the format message, while null passes this test and makes
            // the lookup throw ArgumentNullException.
            if (hostName !="")
			{
                qTab1IPList.Items.Clear();
				try
				{
                    ipHostEntry = Dns.GetHostAddresses(hostName);
					// 0 starting address
					if(ipHostEntry.Length == 1)
					{
						if(ipHostEntry[0].ToString().Substring(0, 1) == "0")
						{
							strCheck = 	"'Host Name' / 'Host IP' starts with a '0'." + Environment.NewLine
							    		+ "[ ** "    + ipHostEntry[0].ToString()   + " ** ]"   + Environment.NewLine
							            + "Entry must NOT be in the 0.b.c.d/8 group" + Environment.NewLine
							            + Environment.NewLine
										+ "Entry must be in the form of [name.ext] / [aaa.bbb.  IP]," + Environment.NewLine 
								        + "i.e. yahoo.com or aaa.bbb.ccc.ddd or aaa:bbb::!" ;
							MessageBox.Show(strCheck, formatMB, buttons_B, icos_B);
							return;
						}
					}


					qTab1IPList.BeginUpdate();
					for(int i = 0; i < ipHostEntry.Length; i++)
					{
						ipString = ipHostEntry[i].ToString();
						// Removes an IPv6 scope suffix, so "fe80::1%12" becomes "fe80::1"; a "%"
						// at index 0 is kept.
						hashmarkIndex = ipString.IndexOf("%");
						if(hashmarkIndex > 0)
						{
							ipString = ipString.Substring(0,hashmarkIndex);
						}
						qTab1IPList.Items.Add(ipString);
						if(i == 0) TAB1HOST_IP = ipString;
						// 
						if(i == 1)qTAB1NeedIPLabel1.Visible = true;
						if(i == 1)qTAB1NeedIPLabel2.Visible = true;
					} // end for
					qTab1IPList.EndUpdate();
					qTab1IPList.SelectedIndex = 0;
					return;
				}
				catch (ArgumentNullException)
				{
					// hostNameOrIpString is null.
					MessageBox.Show(strCheck, formatMB, buttons_B, icos_B);
				}
				catch(SocketException)
				{
					strCheck = 	"'Host Name' / 'Host IP' not known." + Environment.NewLine
										+ "Entry must be in the form of [name.ext] / [aaa.bbb.  IP]," + Environment.NewLine 
								        + "i.e. yahoo.com or aaa.bbb.ccc.ddd or aaa:bbb::!" ;
					MessageBox.Show(strCheck, formatMB, buttons_B, icos_B);
				}
				catch(ArgumentOutOfRangeException)
				{
					string strLen = "IP input string too long ( " + hostName.Length.ToString() + " char. )" + Environment.NewLine + Environment.NewLine;
					strCheck = strLen + strCheck;
					MessageBox.Show(strCheck, formatMB, buttons_B, icos_B);
				}
				catch(ArgumentException)
				{
					string strLen = 	"IP evaluated to 'Zero', and is invalid" + Environment.NewLine
										+ "Please check 'Help --> Online Help' for more information." + Environment.NewLine + Environment.NewLine;
					strCheck = strLen + strCheck;
					MessageBox.Show(strCheck, formatMB, buttons_B, icos_B);
				}
				catch
				{
					MessageBox.Show(strCheck, formatMB, buttons_B, icos_B);
				}
			}
			else
			{
				MessageBox.Show(strCheck, formatMB, buttons_B, icos_B);
			}
			btTab1Done.Visible = false;
		} // end checkHostNameTab1
		/// <summary>
		/// Owner-draw routine that paints the selected item on yellow and every item in black text
		/// within its bounds. Errors, such as an Index of -1 on an empty list, are swallowed and
		/// leave the item unpainted.
		/// </summary>
		private void Tab1IPList_DrawItem(object sender, DrawItemEventArgs e)
		{

			try
			{
				e.DrawBackground();
				if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(Brushes.Yellow, e.Bounds);
					e.Graphics.DrawString(qTab1IPList.Items[e.Index].ToString(), qTab1IPList.Font, Brushes.Black, 
							new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
				}
				else
					e.Graphics.DrawString(qTab1IPList.Items[e.Index].ToString(), qTab1IPList.Font, Brushes.Black, 
						new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
			}
			catch
			{
			}
		} // end Tab1IPList_DrawItem
		/// <summary>
		/// A drop checks the box's current text, not the dropped data, and only on the single-ping
		/// tab.
		/// </summary>
		private void Tab1HostName_Drop(object sender, DragEventArgs e)
		{
			if(ER_Data.ToTab != "single ping") return;
			checkHostNameTab1(qTab1HostName.Text);
		} // end Tab1HostName_Drop
		private void Tab1HostName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(ER_Data.ToTab != "single ping") return;
			// Enter and Tab both start the same check; other keys only hide Done.
			if(e.KeyChar == '\r')
			{
				checkHostNameTab1(qTab1HostName.Text);
			}
			if(e.KeyChar == '\t')
			{
				checkHostNameTab1(qTab1HostName.Text);
			}
			btTab1Done.Visible = false;
		} // end Tab1HostName_KeyPress			
	} // end class FrmTask1
} // end namespace EVTERO
