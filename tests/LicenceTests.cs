/*
 * Checks registration and the free-period count against settings reset by
 * StartupTests.DefaultSettings, with every registration call expected to fail.
 */
using System;
using System.Linq;
using Xunit;

namespace EVTERO.Tests
{
    /// <summary>Registration and the free period. The registration database is pointed at this
    /// machine, where nothing serves SQL Server, so every call is refused.</summary>
    public class LicenceTests
    {
        [Fact]
        public void RegistrationIsRefusedAndTheCopyStaysUnpaid()
        {
            StartupTests.DefaultSettings();
            Assert.True(ER_Util.Test_UserConfig());
            // A key of a single space is treated as no key, so the message asks for one instead of
            // attempting a registration.
            Assert.Equal("Please enter your registration key.", RegistryBox.RegisterMessage(" "));

            ER_Data.IPAddress[0] = "127.0.0.1";
            // Any result from 1 to 5 is accepted; the test fixes only that the attempt fails, then
            // checks that L007ERPaidUp still reads N.
            Assert.InRange(ER_Util.doRegistration("ABCD-1234", ER_Data.L006ERNumber, ER_Data.L007ERPaidUp), 1, 5);
            Assert.StartsWith("The registration could not be completed.", RegistryBox.RegisterMessage("ABCD-1234"));
            Assert.Equal("N", ER_Data.L007ERPaidUp);
        }

        [Fact]
        public void NowSeqAsksForANewSequenceNumberWhichIsRefused()
        {
            StartupTests.DefaultSettings();
            string name = ER_Data.CNGDBDNS;
            // The database name is switched for this start and restored in finally, together with
            // the settings, even if an assertion fails, because ER_Data is static and read by
            // later tests.
            ER_Data.CNGDBDNS = "localhost";
            try
            {
                using (FrmMain main = new FrmMain(new[] { "-NowSeq=Yes" }))
                {
                    // The start still goes online and opens one pad, but the refused request
                    // leaves L006ERNumber at "0".
                    Assert.True(ER_Data.OnLine);
                    Assert.Equal("0", ER_Data.L006ERNumber);
                    Assert.Single(main.MdiChildren.OfType<FrmTask1>());
                }
            }
            finally { ER_Data.CNGDBDNS = name; StartupTests.DefaultSettings(); }
        }

        [Fact]
        public void AboutBoxShowsTheDaysLeftInsideAndPastTheFreePeriod()
        {
            // Three days into the period leaves 12 or 13 days, and either is accepted. An install
            // date long past gives "0", and text that is no date gives "-", which StateText
            // repeats.
            ER_Data.L013ERInstallDate = DateTime.Now.AddDays(-3).ToShortDateString();
            Assert.Contains(AboutBox.DaysLeftText(), new[] { "12", "13" });
            ER_Data.L013ERInstallDate = "1/1/2012";
            Assert.Equal("0", AboutBox.DaysLeftText());
            ER_Data.L013ERInstallDate = "not a date";
            Assert.Equal("-", AboutBox.DaysLeftText());
            Assert.Contains("Days left in the free period:  -", AboutBox.StateText());
        }
    }
}
