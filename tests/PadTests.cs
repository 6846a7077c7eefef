/*
 * Exercises the ping pad's tabs: single ping and its dead-count rows, range ping with name
 * lookups, the summaries block, the side bar, copy, the help link and printing. Most tests open a
 * pad with Priv.NewPad, set its controls by name and call its handlers as their events would.
 * Replies are either real pings to loopback addresses, waited for with PumpUntil, or built by
 * Priv.Reply and fed straight to the Show…PingResults methods. The printing tests need a
 * configured printer. They count pages through PreviewPrintController or read a PostScript file
 * back as text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Qios.DevSuite.Components;
using Xunit;

namespace EVTERO.Tests
{
    /// <summary>The ping pad: single and range ping, summaries, side bar, copy and printing.</summary>
    public class PadTests
    {
        /// <summary>
        /// Sets a text box, then sends Enter to the named KeyPress handler, the way a typed host is
        /// taken in.
        /// </summary>
        private static void Enter(FrmTask1 pad, string box, string text, string keyPress)
        {
            Priv.Get<TextBox>(pad, box).Text = text;
            Priv.Call(pad, keyPress, pad, new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void SinglePingAddsOneRowPerReply()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                // ToTab is set by hand because switching tabs is what sets it, as the summaries
                // test shows, and no switch is made here.
                ER_Data.ToTab = "single ping";
                Enter(pad, "qTab1HostName", "127.0.0.1", "Tab1HostName_KeyPress");
                Assert.Equal("127.0.0.1", Priv.Get<ListBox>(pad, "qTab1IPList").SelectedItem);
                Priv.Get<ER_NumericBox>(pad, "qTab1PingCount").NumericValue = 2;
                Priv.Call(pad, "Tab1StartPing_Click", pad, EventArgs.Empty);

                DataGridView grid = Priv.Get<DataGridView>(pad, "Tab1dataGridView1");
                // With a ping count of 2, each reply adds a row under the same address; the second
                // row reads 0 in column 3 and 128 in column 6.
                Assert.True(Priv.PumpUntil(() => Priv.DataRows(grid) == 2));
                Assert.Equal("127.0.0.1", grid.Rows[0].Cells[0].Value);
                Assert.Equal("127.0.0.1", grid.Rows[1].Cells[0].Value);
                Assert.Equal("0", grid.Rows[1].Cells[3].Value);
                Assert.Equal("128", grid.Rows[1].Cells[6].Value);
            }
        }

        [Fact]
        public void LostPingsAddTheDeadRowAtTheDeadCount()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                // TAB1HOST_IP and prepPinging(1) ready the pad's state. The cancel flag then stops
                // further sends, so only the replies fed in by hand reach the grid.
                Priv.Set(pad, "TAB1HOST_IP", "127.0.0.1");
                Priv.Get<ER_NumericBox>(pad, "qTab1PingCount").NumericValue = 10;
                Priv.Get<ER_NumericBox>(pad, "qTab1DeadCount").NumericValue = 2;
                Priv.Call(pad, "prepPinging", 1);
                Priv.Set(pad, "Tab1cancel", true);   // no further pings are sent
                PingReply lost = Priv.Reply(IPStatus.TimedOut);

                // Two timeouts against a dead count of 2. Each adds a row, and the second reads
                // 100 in column 4 with both replies lost. Reaching the count then adds a third row
                // reading "IP connection" and "is dead".
                pad.Tab1ShowPingResults(lost);
                pad.Tab1ShowPingResults(lost);

                DataGridView grid = Priv.Get<DataGridView>(pad, "Tab1dataGridView1");
                Assert.Equal(3, Priv.DataRows(grid));
                Assert.Equal("Timeout", grid.Rows[0].Cells[5].Value.ToString().Trim());
                Assert.Equal("100", grid.Rows[1].Cells[4].Value);
                Assert.Equal("IP connection", grid.Rows[2].Cells[3].Value);
                Assert.Equal("is dead", grid.Rows[2].Cells[4].Value);
            }
        }

        [Fact]
        public void ResultRowsOfAShownGridKeepTheirValues()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                Priv.Set(pad, "TAB1HOST_IP", "127.0.0.1");
                Priv.Get<ER_NumericBox>(pad, "qTab1PingCount").NumericValue = 10;
                Priv.Call(pad, "prepPinging", 1);
                Priv.Set(pad, "Tab1cancel", true);   // no further pings are sent
                pad.Tab1ShowPingResults(Priv.Reply(IPStatus.Success));
                pad.Tab1ShowPingResults(Priv.Reply(IPStatus.Success));
                // Focus leaving the grid for the Copy button is the step under test: rows already
                // shown must keep their values afterwards.
                Priv.Get<Button>(pad, "qTab1Copy").Focus();   // the user moves on to Copy
                // A condition that never holds makes PumpUntil simply run the message loop for 300
                // ms, letting the focus-change events fire before the cells are read.
                Priv.PumpUntil(() => false, 300);
                DataGridView grid = Priv.Get<DataGridView>(pad, "Tab1dataGridView1");
                // The trailing null is the grid's new-row placeholder, after the two result rows.
                Assert.Equal(new object[] { "127.0.0.1", "127.0.0.1", null }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            }
        }

        [Fact]
        public void PrintAfterAPreviewPrintsThePageWithItsText()
        {
            // Fails at once with a pointer to the README when no printer is configured, before any
            // printing call can fail less clearly.
            Assert.True(new PrinterSettings().IsValid, "Printing needs a printer (README: Printing).");
            // With L007ERPaidUp at N the page header carries the trial title that the text check
            // below looks for.
            ER_Data.L007ERPaidUp = "N";
            using (FrmTask1 pad = Priv.NewPad())
            {
                Priv.Get<DataGridView>(pad, "Tab1dataGridView1").Rows.Add("127.0.0.1", "localhost", "1", "0", "0", "1", "128", "32", "No");
                PrintDocument document = Priv.Get<PrintDocument>(pad, "Tab1Grid1PrintDocument");
                document.PrintController = new PreviewPrintController();   // as Mono's PrintPreviewDialog leaves it
                Assert.True(pad.PrintingSetup_Tab1Grid1());
                string file = Path.Combine(Path.GetTempPath(), "evtero-print.ps");
                File.Delete(file);
                // Prints to a PostScript file in the temp folder, deleted beforehand so its
                // existence proves this print wrote it.
                document.PrinterSettings.PrintToFile = true;
                document.PrinterSettings.PrintFileName = file;
                document.Print();
                Assert.True(File.Exists(file), "Print sent no page");

                // gs with the txtwrite device writes the page's text to standard output. It is
                // read to the end before WaitForExit so a full pipe cannot stall the child
                // process.
                Process gs = Process.Start(new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- " + file)
                    { UseShellExecute = false, RedirectStandardOutput = true });
                string text = gs.StandardOutput.ReadToEnd();
                gs.WaitForExit();
                Assert.Contains("Trial-Period Version ---", text);
                Assert.Contains("Fragment", text);
                Assert.Contains("127.0.0.1", text);
                Assert.Contains("Page 1", text);
            }
        }

        [Fact]
        public void IPNumbersConvertBothWays()
        {
            // Addresses become numbers with the first octet weighted 2^24: 127 × 16,777,216 + 1 =
            // 2130706433. Adding 1 after a last octet of 255 carries into the third octet. An IPv6
            // address and an octet over 255 both give 0.
            Assert.Equal(2130706433d, ER_Net.convertIPfromString("127.0.0.1"));
            Assert.Equal("192.168.1.255", ER_Net.convertIPnumberIPstring(ER_Net.convertIPfromString("192.168.1.255")));
            Assert.Equal("10.0.1.0", ER_Net.convertIPnumberIPstring(ER_Net.convertIPfromString("10.0.0.255") + 1));
            Assert.Equal(0d, ER_Net.convertIPfromString("::1"));
            Assert.Equal(0d, ER_Net.convertIPfromString("256.1.1.1"));
        }

        [Fact]
        public void RangePingGivesTheTotalPingsEachAddressAndResolvesNames()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                // The range total is recomputed when a box is left, so each Leave handler is
                // called after its text is set; start to end inclusive is 3 addresses.
                Priv.Get<TextBox>(pad, "qTab3StartIP").Text = "127.0.0.1";
                Priv.Call(pad, "Tab3StartIP_Leave", pad, EventArgs.Empty);
                Priv.Get<TextBox>(pad, "qTab3EndIP").Text = "127.0.0.3";
                Priv.Call(pad, "Tab3EndIP_Leave", pad, EventArgs.Empty);
                Assert.Equal("3", Priv.Get<Label>(pad, "qTAB3TotalRange").Text);

                Priv.Get<ER_NumericBox>(pad, "qTab3PingCount").NumericValue = 1;
                Priv.Call(pad, "Tab3StartPing_Click", pad, EventArgs.Empty);
                DataGridView grid = Priv.Get<DataGridView>(pad, "Tab3dataGridView1");
                // Replies arrive in any order, so the addresses are sorted before comparing.
                Assert.True(Priv.PumpUntil(() => Priv.DataRows(grid) == 3));
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" },
                    new[] { 0, 1, 2 }.Select(i => grid.Rows[i].Cells[0].Value.ToString()).OrderBy(s => s));

                // The range is narrowed to a single address before Resolve, so one real reply is
                // looked up by name.
                Priv.Get<TextBox>(pad, "qTab3EndIP").Text = "127.0.0.1";
                Priv.Call(pad, "Tab3EndIP_Leave", pad, EventArgs.Empty);
                Priv.Call(pad, "qTab3Resolve_Click", pad, EventArgs.Empty);
                // A failed reply is shown first: a row with no lookup of its own.
                pad.Tab3ShowPingResults(Priv.Reply(IPStatus.DestinationHostUnreachable, "127.0.0.9"));
                int namedOnThread = 0;
                // namedOnThread records the thread that changed the name column. It must match the
                // test's own UI thread, so the lookup result reaches the grid only through that
                // thread.
                grid.CellValueChanged += (s, e) => { if (e.ColumnIndex == 1) namedOnThread = Thread.CurrentThread.ManagedThreadId; };
                Assert.True(Priv.PumpUntil(() => Priv.DataRows(grid) == 2 && "" + grid.Rows[1].Cells[1].Value != ""),
                    Priv.DataRows(grid) + " rows, name '" + grid.Rows[1].Cells[1].Value + "'");
                // The name must equal the system's own lookup of the same address, while the
                // failed reply's row keeps an empty name.
                Assert.Equal(Dns.GetHostEntry("127.0.0.1").HostName, grid.Rows[1].Cells[1].Value);
                Assert.Equal("", grid.Rows[0].Cells[1].Value);
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, namedOnThread);

                Priv.Call(pad, "Tab3CancelPing_Click", pad, EventArgs.Empty);   // nothing in flight
                Assert.True(Priv.Get<bool>(pad, "Tab3cancel"));
            }
        }

        [Fact]
        public void PingSummariesTabFillsTheSummaryBlock()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                // Activating the summaries tab fills the grid with a ten-row block, with the run
                // date in row 1, column 2, and sets ToTab to that tab's name.
                pad.TabControl.ActiveTabPage = Priv.Get<QTabPage>(pad, "qtpTALBEREN_0_Tab4");
                DataGridView grid = Priv.Get<DataGridView>(pad, "Tab4Datagrid");
                Assert.Equal(10, Priv.DataRows(grid));
                Assert.Equal("Run Date", grid.Rows[1].Cells[0].Value);
                Assert.Equal(DateTime.Now.ToString("d"), grid.Rows[1].Cells[2].Value);
                Assert.Equal("ping summaries", ER_Data.ToTab);
                pad.TabControl.ActiveTabPage = Priv.Get<QTabPage>(pad, "qtpTALBEREN_0_Tab1");
                Assert.Equal("single ping", ER_Data.ToTab);
                pad.TabControl.ActiveTabPage = Priv.Get<QTabPage>(pad, "qtpTALBEREN_0_Tab4");
                Assert.Equal(10, Priv.DataRows(grid));   // a second visit shows the block once
            }
        }

        [Fact]
        public void EachSideBarItemSwitchesToItsTab()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                // Counting down means every click after the first moves from one tab to a
                // different one.
                for (int tab = 3; tab >= 1; tab--)
                {
                    QMenuItem item = Priv.Get<QMenuItem>(pad, "qeiTALBEREN_0_Tab" + tab);
                    // The explorer bar shows each menu item as a LinkLabel carrying the item's
                    // title, found here by that text; Single fails on a missing or repeated title.
                    LinkLabel link = pad.ExplorerBar.Controls.OfType<LinkLabel>().Single(l => l.Text == item.Title);
                    // OnLinkClicked is protected, so it is invoked by reflection with the label's
                    // first link to raise LinkClicked as a real click would.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    Assert.Same(Priv.Get<QTabPage>(pad, "qtpTALBEREN_0_Tab" + tab), pad.TabControl.ActiveTabPage);
                }
            }
        }

        [Fact]
        public void CopyPutsTheGridWithHeadersOnTheClipboard()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                DataGridView grid = Priv.Get<DataGridView>(pad, "Tab1dataGridView1");
                grid.Rows.Add("127.0.0.1", "localhost", "1", "0", "0", "1", "128", "32", "No");
                // The copy handler puts the grid on the clipboard as tab-separated text, with its
                // header row included.
                Priv.Call(pad, "qTab1Copy_Click", pad, EventArgs.Empty);
                string text = Clipboard.GetText();
                Assert.Contains("IP\tHost Name\tPings", text);
                Assert.Contains("127.0.0.1\tlocalhost", text);
            }
        }

        [Fact]
        public void TheHelpLinkHandsItsAddressToTheBrowser()
        {
            // A stand-in browser on PATH writes down the address it is given.
            string folder = Path.Combine(Path.GetTempPath(), "evtero-browser");
            // The script writes its first argument into this file. The file is deleted first, so
            // only this click can fill it.
            string written = Path.Combine(folder, "href.txt");
            Directory.CreateDirectory(folder);
            File.Delete(written);
            // Named IEXPLORE.EXE and marked executable, it is found first on PATH because its
            // folder is put at the front.
            File.WriteAllText(Path.Combine(folder, "IEXPLORE.EXE"), "#!/bin/sh\necho \"$1\" > " + written + "\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "IEXPLORE.EXE")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            using (FrmTask1 pad = Priv.NewPad())
            {
                QMarkupLabel label = Priv.Get<QMarkupLabel>(pad, "qmlMarkupLabel");
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
                // The browser runs as a separate process, so the test waits up to 5 s for the file
                // to exist and be non-empty before reading it.
                Assert.True(Priv.PumpUntil(() => File.Exists(written) && new FileInfo(written).Length > 0, 5000));
                Assert.Equal("http://www.vendor.example/Ping_xPert_Help.aspx", File.ReadAllText(written).Trim());
            }
        }

        [Fact]
        public void PrintPreviewDrawsALongGridOverSeveralPagesWithTheTrialTitle()
        {
            Assert.True(new PrinterSettings().IsValid, "Printing needs a printer (README: Printing).");
            ER_Data.L007ERPaidUp = "N";
            using (FrmTask1 pad = Priv.NewPad())
            {
                DataGridView grid = Priv.Get<DataGridView>(pad, "Tab1dataGridView1");
                // 150 rows are more than a page holds, so the preview must run over several pages;
                // 3 to 10 pages are accepted.
                for (int i = 0; i < 150; i++) grid.Rows.Add("127.0.0.1", "localhost", i.ToString(), "0", "0", "1", "128", "32", "No");
                Assert.True(pad.PrintingSetup_Tab1Grid1());
                Assert.StartsWith("Trial-Period Version --- ", FrmTask1.PrintHeader1);

                PrintDocument document = Priv.Get<PrintDocument>(pad, "Tab1Grid1PrintDocument");
                // The same document is printed twice, each time with a new PreviewPrintController.
                // The second run must again give 3 to 10 pages, so any paging state left by the
                // first run cannot shorten or empty it.
                for (int run = 0; run < 2; run++)
                {
                    PreviewPrintController preview = new PreviewPrintController();
                    document.PrintController = preview;
                    document.Print();
                    Assert.InRange(preview.GetPreviewPageInfo().Length, 3, 10);
                }
            }
        }
    }
}
