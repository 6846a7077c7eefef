/*
 * Reads the group file from isolated storage and lets the user pick one group. ReadGroups walks
 * the file record by record, keeping only each header's name and save time. FillList puts those
 * pairs into a list view in the same order, so a selected row index also indexes the groups list.
 * On OK, SelectGroup copies the chosen name and time into shared ER_Data fields. The dialog itself
 * loads nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace EVTERO
{
    /// <summary>
    /// Lists the saved IP groups; the chosen one is handed to Get_Load_String through
    /// ER_Data.iSelectedRecord_ISS (its save time) and ER_Data.GroupName.
    /// </summary>
    public class GroupRestoreBox : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvGroups;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private List<string[]> groups = new List<string[]>();

        public GroupRestoreBox()
        {
            InitializeComponent();
            groups = ReadGroups();
            FillList(lvGroups, groups);
        }

        /// <summary>
        /// Reads the group file and returns {name, save time} for each header line; the flags
        /// line and the header's count of host lines after it are skipped. A missing file gives
        /// an empty list.
        /// </summary>
        public static List<string[]> ReadGroups()
        {
            List<string[]> list = new List<string[]>();
            string[] arrayData;

            // The scope is user, domain and assembly, so the file is looked up in that store.
            IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(
                        IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly, null, null);
            // GetFileNames returns no match when the file is absent, so an empty list is returned
            // instead of letting the Open below fail.
            if (storeFile.GetFileNames(ER_Data.ISOLATED_FILE_NAME).Length == 0)
            {
                storeFile.Close();
                return list;
            }

            IsolatedStorageFileStream userStream = new IsolatedStorageFileStream(ER_Data.ISOLATED_FILE_NAME
                                                                                 , FileMode.Open
                                                                                 , FileAccess.Read
                                                                                 , storeFile);
            StreamReader userReader = new StreamReader(userStream);
            try
            {
                // Each pass consumes one whole group: header, flags line and its host lines. The
                // next pass therefore starts on the next header.
                while (userReader.Peek() >= 0)
                {
                    // The header is split on both '!' and tab. Field 0 is the name, field 1 is the
                    // save time and field 2 is the host count.
                    arrayData = userReader.ReadLine().Split('!', '\t');   // header
                    list.Add(new string[] { arrayData[0], arrayData[1] });

                    // Example: a header with count 2 leads to one flags line and two host lines
                    // being read and discarded, which is four lines in all for that group.
                    int hostCount = Convert.ToInt32(arrayData[2]);
                    userReader.ReadLine();   // flags
                    for (int ii = 0; ii < hostCount; ii++)
                        userReader.ReadLine();   // hosts
                }
            }
            finally
            {
                // Runs even when a line fails to parse, so the reader, stream and store are closed
                // before the exception reaches the caller.
                userReader.Close();
                userStream.Close();
                storeFile.Close();
            }
            return list;
        }

        /// <summary>
        /// Fills a list view with the groups, one row each: name, save time.
        /// </summary>
        public static void FillList(ListView listView, List<string[]> groupList)
        {
            // Clearing first lets RefreshList call this repeatedly without repeating rows.
            listView.Items.Clear();
            foreach (string[] group in groupList)
                listView.Items.Add(new ListViewItem(group));
        }

        /// <summary>
        /// Makes the group with this name and save time the one Get_Load_String loads.
        /// </summary>
        public static void SelectGroup(string strName, string strTime)
        {
            // Only these two shared fields change here. Both the name and the save time are handed
            // on.
            ER_Data.GroupName = strName;
            ER_Data.iSelectedRecord_ISS = strTime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvGroups.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please choose a group.", "Group-IP Restore", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The row index is valid in groups because FillList added rows in list order.
            string[] group = groups[lvGroups.SelectedIndices[0]];
            SelectGroup(group[0], group[1]);
            // Setting DialogResult before Close lets a ShowDialog caller see OK and then read the
            // ER_Data fields.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvGroups = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvGroups
            // 
            this.lvGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colTime});
            this.lvGroups.FullRowSelect = true;
            this.lvGroups.HideSelection = false;
            this.lvGroups.Location = new System.Drawing.Point(12, 12);
            this.lvGroups.MultiSelect = false;
            this.lvGroups.Name = "lvGroups";
            this.lvGroups.Size = new System.Drawing.Size(360, 200);
            this.lvGroups.TabIndex = 0;
            this.lvGroups.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Group Name";
            this.colName.Width = 180;
            // 
            // colTime
            // 
            this.colTime.Text = "Saved";
            this.colTime.Width = 160;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(297, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GroupRestoreBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.lvGroups);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupRestoreBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Restore IP Group";
            this.ResumeLayout(false);
        }
    }
}
