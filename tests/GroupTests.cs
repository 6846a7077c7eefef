/*
 * Drives the Tab 2 group ping and the saved IP groups through the pad's own handlers, called by
 * name through Priv, and checks the grids they fill. AddHost, GroupHosts, Save and Restore are the
 * shared steps. Hosts are typed in and entered. Saves go straight to GroupSaveBox.SaveGroup from
 * the ER_Data host lists. Restores pick a record from GroupRestoreBox.ReadGroups and load it with
 * the Load button's handler. Saved groups outlive a test, and ER_Data's static lists are shared by
 * every pad, so tests that need a known set of groups first call GroupManageBox.DeleteAllGroups.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EVTERO.Tests
{
    /// <summary>Group ping on Tab 2 and the saved IP groups.</summary>
    public class GroupTests
    {
        /// <summary>
        /// Enter in the host box hands the address to the pad's KeyPress handler as a typed host
        /// would be taken in; Select All is clicked after each entry so the newly entered address
        /// is among those selected for the group.
        /// </summary>
        private static void AddHost(FrmTask1 pad, string address)
        {
            Priv.Get<TextBox>(pad, "qTab2HostName").Text = address;
            Priv.Call(pad, "Tab2HostName_KeyPress", pad, new KeyPressEventArgs('\r'));
            Priv.Call(pad, "qTab2IPListSelectAll_Click", pad, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the first column of the group grid. The trailing new-row placeholder is skipped
        /// because its cell has no value and ToString on it would throw.
        /// </summary>
        private static string[] GroupHosts(FrmTask1 pad)
        {
            DataGridView grid = Priv.Get<DataGridView>(pad, "Tab2dataGridView3");
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        /// <summary>Saves the hosts under a name; one save time serves a second, so saves are a second apart.</summary>
        private static void Save(string name, params string[] addresses)
        {
            Priv.NewPad().Dispose();   // a pad fills the Tab 2 settings that a save writes, as in the program
            // Both lists are cleared before filling, so a save holds exactly the given addresses
            // and none left by an earlier test or pad.
            ER_Data.Tab2hostIPArray.Clear();
            ER_Data.Tab2hostNameArray.Clear();
            ER_Data.Tab2hostIPArray.AddRange(addresses);
            // Each address gets its own name, "host " plus the address, so the two lists stay the
            // same length and pair up by index.
            ER_Data.Tab2hostNameArray.AddRange(addresses.Select(a => "host " + a));
            Assert.True(GroupSaveBox.SaveGroup(name));
            // 1100 ms rather than 1000 leaves a margin, so two saves in a row never share a save
            // time.
            Thread.Sleep(1100);
        }

        private static void Restore(FrmTask1 pad, string name)
        {
            // Single throws unless exactly one saved record has this name, so a missing or
            // duplicated name fails the test here; the record's first two fields are passed to
            // SelectGroup before Load is clicked.
            string[] group = GroupRestoreBox.ReadGroups().Single(g => g[0] == name);
            GroupRestoreBox.SelectGroup(group[0], group[1]);
            Priv.Call(pad, "qGroupLoad_Click", pad, EventArgs.Empty);
        }

        [Fact]
        public void GroupPingPingsEveryAddressAndCountsPerAddress()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                AddHost(pad, "127.0.0.1");
                AddHost(pad, "127.0.0.2");
                Priv.Get<ER_NumericBox>(pad, "qTab2PingCount").NumericValue = 1;
                Priv.Call(pad, "Tab2StartPing_Click", pad, EventArgs.Empty);

                DataGridView results = Priv.Get<DataGridView>(pad, "Tab2dataGridView1");
                DataGridView group = Priv.Get<DataGridView>(pad, "Tab2dataGridView3");
                // PumpUntil keeps the message loop running until the asynchronous replies have put
                // two rows in the results grid. Each group row then shows one ping in column 2 and
                // no failure in column 3, the column the failure test sees rise per host.
                Assert.True(Priv.PumpUntil(() => Priv.DataRows(results) == 2));
                Assert.Equal(new[] { "1", "1" }, new[] { group.Rows[0].Cells[2].Value, group.Rows[1].Cells[2].Value });
                Assert.Equal(new[] { "0", "0" }, new[] { group.Rows[0].Cells[3].Value, group.Rows[1].Cells[3].Value });
            }
        }

        [Fact]
        public void FailedRepliesCountAgainstTheirOwnHost()
        {
            using (FrmTask1 pad = Priv.NewPad())
            {
                AddHost(pad, "127.0.0.1");
                AddHost(pad, "127.0.0.2");
                Priv.Get<ER_NumericBox>(pad, "qTab2PingCount").NumericValue = 1;
                Priv.Get<ER_NumericBox>(pad, "qTab2DeadCount").NumericValue = 2;
                Priv.Call(pad, "Tab2StartPing_Click", pad, EventArgs.Empty);
                DataGridView results = Priv.Get<DataGridView>(pad, "Tab2dataGridView1");
                DataGridView group = Priv.Get<DataGridView>(pad, "Tab2dataGridView3");
                Assert.True(Priv.PumpUntil(() => Priv.DataRows(results) == 2));
                // dead collects the addresses of result rows whose column 4 reads "is dead", the
                // row added once a host reaches the dead count.
                Func<string[]> dead = () => results.Rows.Cast<DataGridViewRow>()
                    .Where(r => "is dead".Equals(r.Cells[4].Value)).Select(r => r.Cells[0].Value.ToString()).ToArray();

                // One loss each: two in all, but no host has reached the dead count.
                pad.Tab2ShowPingResults(Priv.Reply(IPStatus.DestinationHostUnreachable, "127.0.0.1"));
                pad.Tab2ShowPingResults(Priv.Reply(IPStatus.DestinationHostUnreachable, "127.0.0.2"));
                Assert.Empty(dead());
                // A second loss for the first host reaches the dead count of 2, so only that host
                // turns dead; its group row shows 2 failures while the other keeps 1.
                pad.Tab2ShowPingResults(Priv.Reply(IPStatus.DestinationHostUnreachable, "127.0.0.1"));
                Assert.Equal(new[] { "127.0.0.1" }, dead());
                Assert.Equal(new[] { "2", "1" }, new[] { group.Rows[0].Cells[3].Value, group.Rows[1].Cells[3].Value });

                // A router's answer from outside the group, and Mono's timed-out reply with no address.
                pad.Tab2ShowPingResults(Priv.Reply(IPStatus.TtlExpired, "127.0.0.254"));
                // The out-of-group reply still gets a result row under its own address instead of
                // being matched to a group host.
                Assert.Equal("127.0.0.254", results.Rows[Priv.DataRows(results) - 1].Cells[0].Value);
                pad.Tab2ShowPingResults(Priv.Reply(IPStatus.TimedOut, null));
                // Errors so far are three unreachable, one expired TTL and one timeout with no
                // address: 3 + 1 + 1 = 5. errorIPCountTab2 counts each of them, whether or not the
                // address belongs to the group.
                Assert.Equal(5, Priv.Get<int>(pad, "errorIPCountTab2"));
            }
        }

        [Fact]
        public void SavedGroupRestoresItsHostsAndSettingsInANewPad()
        {
            // Clears every saved group so the restore below can find only the one saved here.
            GroupManageBox.DeleteAllGroups();
            using (FrmTask1 pad = Priv.NewPad())
            {
                AddHost(pad, "127.0.0.1");
                AddHost(pad, "127.0.0.2");
                AddHost(pad, "127.0.0.3");
                Priv.Get<ER_NumericBox>(pad, "qTab2TTL").NumericValue = 64;
                // The save dialog is closed as soon as it shows; the click has handed it the group.
                System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 100 };
                close.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<GroupSaveBox>().ToList()) f.Close(); };
                close.Start();
                // The timer is started before the click so that its tick, serviced while the save
                // dialog is showing, closes the dialog and lets the handler return.
                Priv.Call(pad, "qGroupSave_Click", pad, EventArgs.Empty);
                close.Stop();
                // SaveGroup writes what the click handed over under this name. TTL was set to 64
                // so the restore can show that a setting comes back along with the hosts.
                Assert.True(GroupSaveBox.SaveGroup("Loopback"));
            }
            // A second pad, so the hosts and TTL checked next come from the restore and not from
            // the first pad's controls.
            using (FrmTask1 pad = Priv.NewPad())
            {
                Restore(pad, "Loopback");
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, GroupHosts(pad));
                Assert.Equal(64m, Priv.Get<ER_NumericBox>(pad, "qTab2TTL").NumericValue);
                Assert.Equal("Loopback", ER_Data.GroupName);
            }
        }

        [Fact]
        public void ASecondGroupLoadsPastTheFirstGroupsRecords()
        {
            GroupManageBox.DeleteAllGroups();
            // The first group has three records and the second has one. Restoring the second must
            // start at its own record and not re-read the first group's three.
            Save("First", "127.0.0.1", "127.0.0.2", "127.0.0.3");
            Save("Second", "127.0.0.9");
            using (FrmTask1 pad = Priv.NewPad())
            {
                Restore(pad, "Second");
                Assert.Equal(new[] { "127.0.0.9" }, GroupHosts(pad));
            }
        }

        [Fact]
        public void DeleteRemovesOneGroupAndTheOtherStillRestores()
        {
            GroupManageBox.DeleteAllGroups();
            Save("Keep", "127.0.0.4");
            Save("Drop", "127.0.0.5", "127.0.0.6");
            // Deleting the later group must leave the earlier one intact, both in the list
            // ReadGroups returns and in the hosts it restores.
            Assert.True(GroupManageBox.DeleteGroup("Drop"));
            Assert.Equal(new[] { "Keep" }, GroupRestoreBox.ReadGroups().Select(g => g[0]));
            using (FrmTask1 pad = Priv.NewPad())
            {
                Restore(pad, "Keep");
                Assert.Equal(new[] { "127.0.0.4" }, GroupHosts(pad));
            }
        }

        [Fact]
        public void DeleteAllLeavesNoGroup()
        {
            Save("One", "127.0.0.7");
            Assert.True(GroupManageBox.DeleteAllGroups());
            Assert.Empty(GroupRestoreBox.ReadGroups());
            // ER_Util.GroupIP_Save_File_Remove1 must succeed, so the Load click below runs with no
            // group file at all and must return without throwing.
            Assert.True(ER_Util.GroupIP_Save_File_Remove1());
            using (FrmTask1 pad = Priv.NewPad())
                Priv.Call(pad, "qGroupLoad_Click", pad, EventArgs.Empty);   // no group file: nothing to load
        }

        [Fact]
        public void AnEmptyOrAlreadySavedNameIsRefusedAndWritesNothing()
        {
            GroupManageBox.DeleteAllGroups();
            Save("Twice", "127.0.0.8");
            // NameRefusal returns a message for an empty name and for a name already saved, and
            // SaveGroup returns false for both, so the one earlier save is all ReadGroups finds.
            Assert.NotNull(GroupSaveBox.NameRefusal(""));
            Assert.False(GroupSaveBox.SaveGroup(""));
            Assert.NotNull(GroupSaveBox.NameRefusal("Twice"));
            Assert.False(GroupSaveBox.SaveGroup("Twice"));
            Assert.Single(GroupRestoreBox.ReadGroups());
        }
    }
}
