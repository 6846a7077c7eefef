/*
 * Displays three ER_Data licence fields and registers the copy with a key. The constructor lays
 * out the controls and then fills the labels through ShowState. Register passes the text box
 * contents to RegisterMessage, shows the returned text in a modal message box, and then calls
 * ShowState again, so any change that ER_Util.doRegistration makes to ER_Data appears. Close, or
 * Esc through CancelButton, closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTERO
{
    /// <summary>
    /// Shows the registration state of this copy and registers it with a key.
    /// </summary>
    public class RegistryBox : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSeqNumber;
        private System.Windows.Forms.Label lblRegistration;
        private System.Windows.Forms.Label lblPaidUp;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnClose;

        public RegistryBox()
        {
            InitializeComponent();
            // The labels exist only after InitializeComponent, so this call has to come second.
            ShowState();
        }

        /// <summary>
        /// Returns the message for a registration key: an empty key is refused before any call,
        /// otherwise ER_Util.doRegistration is called and only its result 6 counts as success.
        /// </summary>
        public static string RegisterMessage(string strKey)
        {
            // A key of only spaces, for example "   ", trims to "" and is refused like null, so
            // ER_Util.doRegistration is never called with it.
            if (strKey == null || strKey.Trim() == "")
                return "Please enter your registration key.";

            // The sequence number and paid-up value are read from ER_Data at the moment of the
            // call, not when the form opened.
            int numReg = ER_Util.doRegistration(strKey.Trim(), ER_Data.L006ERNumber, ER_Data.L007ERPaidUp);
            if (numReg == 6)
                return "Thank you. Ping-xPert is now registered.";

            // Any other result, for example 0 or 5, ends up here.
            return "The registration could not be completed." + Environment.NewLine +
                   "Please check your registration key and your connection, and try again.";
        }

        private void ShowState()
        {
            lblSeqNumber.Text = "Sequence number:  " + ER_Data.L006ERNumber;
            lblRegistration.Text = "Registration:  " + ER_Data.L009ERRegistration;
            lblPaidUp.Text = "Paid up:  " + ER_Data.L007ERPaidUp;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string strMessage = RegisterMessage(txtKey.Text);
            MessageBox.Show(strMessage, "Ping-xPert Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The message box is modal, so the labels refresh only after the user dismisses it.
            ShowState();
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

        /// <summary>
        /// With StartPosition set to Manual, the form opens at whatever Location the caller sets,
        /// or at 0,0 if none is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSeqNumber = new System.Windows.Forms.Label();
            this.lblRegistration = new System.Windows.Forms.Label();
            this.lblPaidUp = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSeqNumber
            // 
            this.lblSeqNumber.Location = new System.Drawing.Point(12, 12);
            this.lblSeqNumber.Name = "lblSeqNumber";
            this.lblSeqNumber.Size = new System.Drawing.Size(330, 20);
            this.lblSeqNumber.TabIndex = 0;
            // 
            // lblRegistration
            // 
            this.lblRegistration.Location = new System.Drawing.Point(12, 36);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new System.Drawing.Size(330, 20);
            this.lblRegistration.TabIndex = 1;
            // 
            // lblPaidUp
            // 
            this.lblPaidUp.Location = new System.Drawing.Point(12, 60);
            this.lblPaidUp.Name = "lblPaidUp";
            this.lblPaidUp.Size = new System.Drawing.Size(330, 20);
            this.lblPaidUp.TabIndex = 2;
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(12, 92);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(330, 20);
            this.lblKey.TabIndex = 3;
            this.lblKey.Text = "Registration key:";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(12, 114);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(330, 20);
            this.txtKey.TabIndex = 4;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(186, 148);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 25);
            this.btnRegister.TabIndex = 5;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(267, 148);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // RegistryBox
            // 
            this.AcceptButton = this.btnRegister;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(354, 185);
            this.Controls.Add(this.lblSeqNumber);
            this.Controls.Add(this.lblRegistration);
            this.Controls.Add(this.lblPaidUp);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistryBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ping-xPert Registration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
