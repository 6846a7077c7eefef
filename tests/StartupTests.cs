/*
 * Checks the main window's start and the stored settings it reads: flags parsed by ER_Args, the
 * ER_Util.Test_UserConfig check, the free-period title, the status bar, the menu and the database
 * name lookup. DefaultSettings is shared with LicenceTests. It writes every setting back to its
 * default, saves, and clears the start flags kept in ER_Data. Tests that alter settings or flags
 * call it again afterwards, some in finally, so the next test meets a first-start state. Settings
 * written by hand are encrypted with ER_Crypt1 under Key, as the program stores them.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Qios.DevSuite.Components;
using Xunit;

namespace EVTERO.Tests
{
    /// <summary>The main window's start, its start-up check, flags, status bar and menu.</summary>
    public class StartupTests
    {
        /// <summary>
        /// Read once when the class loads; it is the key used below to encrypt a setting the way
        /// the program stores it.
        /// </summary>
        private static readonly string Key = ER_Data.encrDiskDrive;

        /// <summary>Puts every stored licence field back to its default, as a first start finds them.</summary>
        internal static void DefaultSettings()
        {
            // Each property's DefaultValue is written back by name and then saved, so the stored
            // settings hold the defaults as well as the in-memory object.
            foreach (SettingsProperty property in EVTERO.Properties.Settings.Default.Properties)
                EVTERO.Properties.Settings.Default[property.Name] = property.DefaultValue;
            EVTERO.Properties.Settings.Default.Save();
            // The start flags are static in ER_Data and would otherwise carry into whichever test
            // runs next.
            ER_Data.NowRebuild = ER_Data.Now5 = ER_Data.NowOver = ER_Data.NowSeq = "";
            ER_Data.closeMessage = "n";
        }

        [Fact]
        public void ArgsGiveAFlagsValueOrNull()
        {
            // Flags are written as -Name=Value and looked up by Name without the dash; a flag not
            // given yields null instead of throwing.
            ER_Args args = new ER_Args(new[] { "-NowRebuild=Yes", "-Now5=No" });
            Assert.Equal("Yes", args["NowRebuild"]);
            Assert.Equal("No", args["Now5"]);
            Assert.Null(args["NowSeq"]);
        }

        [Fact]
        public void StartOpensTheMaximizedPadAndStatusBarOnDefaultSettings()
        {
            DefaultSettings();
            using (FrmMain main = new FrmMain(new[] { "-Now5=No" }))
            {
                main.Show();
                Assert.Equal("", ER_Data.Now5);   // a value other than Yes has no effect
                FrmTask1 pad = main.MdiChildren.OfType<FrmTask1>().Single();
                Assert.Equal(FormWindowState.Maximized, pad.WindowState);
                Assert.Equal("", pad.Text);   // install date past the free period, unpaid
                // The over-limit box is created as an MDI child even here, but stays hidden; only
                // the Now5 start shows it.
                Assert.False(main.MdiChildren.OfType<OverLimitBox>().Single().Visible);
                Assert.Equal("N", ER_Data.L007ERPaidUp);
                // FrmMain.StatusPanel is the same object as this window's qspStatus panel, so
                // static writes to it show in this bar.
                Assert.Same(Priv.Get<QStatusBarPanel>(main, "qspStatus"), FrmMain.StatusPanel);
                Assert.Equal(DateTime.Now.ToLongDateString(), Priv.Get<QStatusBarPanel>(main, "qspDate").Text);
                Assert.Equal(AppDomain.CurrentDomain.FriendlyName, Priv.Get<QStatusBarPanel>(main, "qspSystem").Text);
            }
        }

        [Fact]
        public void Now5GivesFiveDaysLeftAndShowsTheTrialBox()
        {
            DefaultSettings();
            EVTERO.Properties.Settings.Default.L012 = ER_Crypt1.Encrypt("N", Key);   // no splash box
            try
            {
                // With -Now5=Yes the title reads five days left and the trial box is visible,
                // whatever the stored install date.
                using (FrmMain main = new FrmMain(new[] { "-Now5=Yes" }))
                {
                    main.Show();
                    Assert.Equal("Free Version -- 5 Days Left", main.MdiChildren.OfType<FrmTask1>().Single().Text);
                    Assert.True(main.MdiChildren.OfType<OverLimitBox>().Single().Visible);
                }
            }
            finally { DefaultSettings(); }
        }

        [Fact]
        public void DefaultSettingsPassTheCheckAndRebuildRestoresThem()
        {
            DefaultSettings();
            Assert.True(ER_Util.Test_UserConfig());
            // The default settings pass the check and decrypt to these values, which it loads into
            // ER_Data's fields.
            Assert.Equal(new[] { "0", "3", "N", "NotRegYet", "Y", "1/1/2012" },
                new[] { ER_Data.L001DBSerialNumber, ER_Data.L002DBMajor, ER_Data.L007ERPaidUp, ER_Data.L009ERRegistration, ER_Data.L012SplashMessage, ER_Data.L013ERInstallDate });

            // L012 is changed and saved. Test_UserConfig with NowRebuild at Yes must then write it
            // back to its stored default and set L012SplashMessage back to Y.
            EVTERO.Properties.Settings.Default.L012 = ER_Crypt1.Encrypt("N", Key);
            EVTERO.Properties.Settings.Default.Save();
            ER_Data.NowRebuild = "Yes";
            Assert.True(ER_Util.Test_UserConfig());
            // NowRebuild is cleared at once so no later check in this process rebuilds the
            // settings.
            ER_Data.NowRebuild = "";
            Assert.Equal("Y", ER_Data.L012SplashMessage);
            Assert.Equal(EVTERO.Properties.Settings.Default.Properties["L012"].DefaultValue, EVTERO.Properties.Settings.Default.L012);
        }

        [Fact]
        public void ASettingThatDoesNotDecryptFailsTheCheck()
        {
            DefaultSettings();
            // Plain text where an encrypted value is expected makes Test_UserConfig return false
            // rather than throw.
            EVTERO.Properties.Settings.Default.L005 = "not encrypted";
            try { Assert.False(ER_Util.Test_UserConfig()); }
            finally { DefaultSettings(); }
        }

        [Fact]
        public void CheckFreePeriodCountsDaysInsideThePeriodAndNoneAfterIt()
        {
            DefaultSettings();
            using (FrmMain main = new FrmMain(new string[0]))
            {
                // Splash is off, so CheckFreePeriod only returns the title. Three days in gives 12
                // or 13 days and a title naming that count; a long-past install date gives 0 and
                // an empty title.
                ER_Data.L012SplashMessage = "N";
                ER_Data.L013ERInstallDate = DateTime.Now.AddDays(-3).ToShortDateString();
                int days = ER_Util.howManyDays();
                Assert.InRange(days, 12, 13);
                Assert.Equal("Free Version -- " + days + " Days Left", Priv.Call(main, "CheckFreePeriod"));

                ER_Data.L013ERInstallDate = "1/1/2012";
                Assert.Equal(0, ER_Util.howManyDays());
                Assert.Equal("", Priv.Call(main, "CheckFreePeriod"));

                // Now5 forces five days even past the period, and NowOver then overrides Now5,
                // emptying the title again.
                ER_Data.Now5 = "Yes";
                Assert.Equal("Free Version -- 5 Days Left", Priv.Call(main, "CheckFreePeriod"));
                ER_Data.NowOver = "Yes";
                Assert.Equal("", Priv.Call(main, "CheckFreePeriod"));
            }
            // Reset after the window is disposed, because the flags set above live in ER_Data and
            // outlast it.
            DefaultSettings();
        }

        [Fact]
        public void MenuUseShowsInTheStatusBarAndIsClearedLater()
        {
            DefaultSettings();
            using (FrmMain main = new FrmMain(new string[0]))
            {
                QStatusBarPanel status = Priv.Get<QStatusBarPanel>(main, "qspStatus");
                QMenuItem file = Priv.Get<QMenuItem>(main, "menu1File");
                Priv.Call(main, "Object_MenuShowed", main, new QMenuEventArgs(file, true, QMenuActivationType.Mouse));
                // After the menu event and one timer tick the status panel shows the menu text,
                // and each lock panel shows one of its two states.
                Priv.Call(main, "tmrTimedRetrievals_Tick", main, EventArgs.Empty);
                Assert.Equal("Item File is showed with expansion via Mouse", status.Text);
                Assert.Contains(Priv.Get<QStatusBarPanel>(main, "qspCapsLock").Text.Trim(), new[] { "Caps locked", "Caps unlocked" });
                Assert.Contains(Priv.Get<QStatusBarPanel>(main, "qspNumLock").Text.Trim(), new[] { "NUM Lock on", "NUM Lock off" });

                // The last-message time is set 2500 ms back, so the next tick treats the message
                // as old and clears it; it is set through the type because the field is static.
                Priv.Set(typeof(FrmMain), "m_iLastMessageShownTime", Environment.TickCount - 2500);
                Priv.Call(main, "tmrTimedRetrievals_Tick", main, EventArgs.Empty);
                Assert.Equal("", status.Text);
            }
        }

        [Fact]
        public void NewPingPadOpensOnlyWhenNoneIsOpen()
        {
            DefaultSettings();
            using (FrmMain main = new FrmMain(new string[0]))
            {
                QMenuItem newPad = Priv.Get<QMenuItem>(main, "menu1File_Action1");
                // FullName joins the menu path with '/'; this item is the File menu's action that
                // opens a pad.
                Assert.Equal("Menu1Jump_File/Menu1Jump_File_ACTION", newPad.FullName);
                FrmTask1 first = main.MdiChildren.OfType<FrmTask1>().Single();
                // With a pad already open the action adds none; Single would throw on a second.
                Priv.Call(main, "qMainMenu1_MenuItemActivated", main, new QMenuEventArgs(newPad, false, QMenuActivationType.Mouse));
                Assert.Same(first, main.MdiChildren.OfType<FrmTask1>().Single());

                // Disposing the pad clears GlobalPoints.haveFRMTask1, which lets the next
                // activation open a new pad. The old pad may still be listed, hence the IsDisposed
                // filter.
                first.Dispose();   // the pad is closed
                Assert.False(ER_Data.GlobalPoints.haveFRMTask1);
                Priv.Call(main, "qMainMenu1_MenuItemActivated", main, new QMenuEventArgs(newPad, false, QMenuActivationType.Mouse));
                Assert.NotSame(first, main.MdiChildren.OfType<FrmTask1>().Single(p => !p.IsDisposed));
                Assert.True(ER_Data.GlobalPoints.haveFRMTask1);
            }
        }

        [Fact]
        public void AnUnknownDatabaseNameLeavesTheProgramOffline()
        {
            // A name in the reserved .invalid domain never resolves. Get_DNS returns false, leaves
            // the first address unset and the SQL count at 0.
            Assert.False(ER_Util.Get_DNS("no-such-host.invalid"));
            Assert.Equal("0.0.0.0", ER_Data.IPAddress[0]);
            Assert.Equal(0, ER_Data.numDORVOTIA_SQLs);
        }
    }
}
