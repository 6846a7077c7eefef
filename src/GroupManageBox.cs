/*
 * Lists the saved groups and deletes one or all of them through ER_Util's group-file helpers. The
 * list view and the groups field are both filled from GroupRestoreBox.ReadGroups, so row i of the
 * view is groups[i]. RefreshList reloads both after each delete to keep that pairing. DeleteGroup
 * runs its four file steps in order and stops at the first one that returns false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EVTERO
{
    /// <summary>
    /// Lists the saved IP groups and deletes one of them or all of them.
    /// </summary>
    public class GroupManageBox : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvGroups;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Matches the list view row for row; a selected index from the view is used directly as an
        /// index into this list.
        /// </summary>
        private List<string[]> groups = new List<string[]>();

        public GroupManageBox()
        {
            InitializeComponent();
            RefreshList();
        }

        /// <summary>
        /// Removes every line of the named group: the other groups are copied into the temp
        /// file, the group file is removed and the other groups are copied back into it.
        /// </summary>
        public static bool DeleteGroup(string strName)
        {
            // Each step runs only when the one before it returned true, so a failure in the first
            // two steps leaves the group file unremoved.
            if (!ER_Util.GroupIP_Save_File_Create2())
                return false;
            if (!ER_Util.GroupIP_Manage_copyRecords1(strName))
                return false;
            if (!ER_Util.GroupIP_Save_File_Remove1())
                return false;
            return ER_Util.GroupIP_Manage_copyRecords2();
        }

        /// <summary>
        /// Empties the group file.
        /// </summary>
        public static bool DeleteAllGroups()
        {
            return ER_Util.GroupIP_Manage_File_Truncate1();
        }

        private void RefreshList()
        {
            groups = GroupRestoreBox.ReadGroups();
            GroupRestoreBox.FillList(lvGroups, groups);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvGroups.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please choose a group.", "Group-IP Delete Process", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // MultiSelect is off, so at most one index is selected; element 0 of the entry is the
            // group name.
            string strName = groups[lvGroups.SelectedIndices[0]][0];
            if (MessageBox.Show("Delete the group '" + strName + "'?", "Group-IP Delete Process",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The result is not checked; the list is reloaded either way, so it shows whatever the
            // file now holds.
            DeleteGroup(strName);
            RefreshList();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete ALL saved groups?", "Group-IP Delete ALL Process",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // As with a single delete, the result is ignored and the reload shows the file's
            // actual contents.
            DeleteAllGroups();
            RefreshList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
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
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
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
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(135, 224);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(216, 224);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(75, 25);
            this.btnDeleteAll.TabIndex = 2;
            this.btnDeleteAll.Text = "Delete All";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(297, 224);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // GroupManageBox
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.lvGroups);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupManageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Manage IP Groups";
            this.ResumeLayout(false);
        }
    }
}
