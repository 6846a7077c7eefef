/*
 * Saves the Tab 2 hosts and ping settings as one group in the group file. NameRefusal rejects a
 * blank name or one already saved. SaveGroup checks the name again, then writes three kinds of
 * line in a fixed order: a header carrying the host count, a flags line, and one line per host.
 * All the lines share the trimmed name and one save time. GroupRestoreBox.ReadGroups relies on
 * that order and count to step from group to group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTERO
{
    /// <summary>
    /// Saves the Tab 2 hosts (ER_Data.Tab2hostIPArray / Tab2hostNameArray) and the Tab 2 ping
    /// settings under a group name in the group file.
    /// </summary>
    public class GroupSaveBox : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        public GroupSaveBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Why a group name cannot be used, or null when it can: it is empty or already saved.
        /// </summary>
        public static string NameRefusal(string strName)
        {
            // A null, empty or whitespace-only name is refused.
            if (strName == null || strName.Trim() == "")
                return "Please enter a group name.";
            // The duplicate check uses the trimmed name, so " Lab " clashes with a saved "Lab".
            if (ER_Util.GroupIP_Save_haveDouble(strName.Trim()))
                return "A group named '" + strName.Trim() + "' is already saved." + Environment.NewLine +
                       "Please choose another name.";
            return null;
        }

        /// <summary>
        /// Writes the group: a header line (host count), a flags line (Tab 2 settings) and one
        /// line per host, all with the same name and save time. Returns false, writing nothing,
        /// when NameRefusal refuses the name.
        /// </summary>
        public static bool SaveGroup(string strName)
        {
            // Checked again here so that callers other than the Save button are refused too.
            if (NameRefusal(strName) != null)
                return false;

            strName = strName.Trim();
            // Taken once so every line of this group carries the same save time; the restore box
            // passes that time on with the name.
            DateTime saveTime = DateTime.Now;

            ER_Util.GroupIP_Save_File_Create1();
            // ReadGroups skips this many host lines after the flags line, so the count must match
            // the loop below. Example: three hosts give a header with "3", then the flags line,
            // then three host lines.
            ER_Util.GroupIP_Save_File_Write1(strName, saveTime, ER_Data.Tab2hostIPArray.Count.ToString());
            // The seven settings are joined with '!' in this fixed order.
            ER_Util.GroupIP_Save_File_Write1(strName, saveTime,
                                             FrmTask1.globalIPValuesTab2.pbTAB2PingCount + "!" +
                                             FrmTask1.globalIPValuesTab2.pbTAB2Dead + "!" +
                                             FrmTask1.globalIPValuesTab2.pbTAB2TTL + "!" +
                                             FrmTask1.globalIPValuesTab2.pbTAB2Buffer + "!" +
                                             FrmTask1.globalIPValuesTab2.pbTAB2Interval + "!" +
                                             FrmTask1.globalIPValuesTab2.pbTAB2TimeOut + "!" +
                                             FrmTask1.globalIPValuesTab2.pbTAB2Frag);
            // The count comes from Tab2hostIPArray, and Tab2hostNameArray is read at the same
            // index, so the name list needs at least as many entries.
            for (int ii = 0; ii < ER_Data.Tab2hostIPArray.Count; ii++)
            {
                ER_Util.GroupIP_Save_File_Write1(strName, saveTime,
                                                 ER_Data.Tab2hostNameArray[ii] + "!" + ER_Data.Tab2hostIPArray[ii]);
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string strRefusal = NameRefusal(txtName.Text);
            if (strRefusal != null)
            {
                // The box stays open after the message, so the user can edit the name.
                MessageBox.Show(strRefusal, "Group-IP Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The result is not checked, because NameRefusal has just accepted this same text.
            SaveGroup(txtName.Text);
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(290, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Group name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(12, 34);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(290, 20);
            this.txtName.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(146, 68);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(227, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GroupSaveBox
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 105);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupSaveBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Save IP Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
