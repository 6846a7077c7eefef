/*
 * Shows the fixed trial-limit notice. The constructor fills the single label with LimitText, which
 * reads the current limits from ER_Data.TrialRangeHosts and ER_Data.TrialResolve each time it is
 * called. OK, or Enter through AcceptButton, closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVTERO
{
    /// <summary>
    /// Tells the user that this copy runs in its free trial and what the trial limits are.
    /// FrmMain shows it as an MDI child of 380x315.
    /// </summary>
    public class OverLimitBox : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOK;

        public OverLimitBox()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because lblMessage is only created there; set
            // earlier, it would throw a NullReferenceException.
            lblMessage.Text = LimitText();
        }

        /// <summary>
        /// This is static, so other code can get the same wording without creating the form.
        /// </summary>
        public static string LimitText()
        {
            return "This copy of Ping-xPert runs in its free trial." + Environment.NewLine + Environment.NewLine +
                   "In the trial:" + Environment.NewLine +
                   "  Range Ping covers fewer than " + ER_Data.TrialRangeHosts + " hosts." + Environment.NewLine +
                   "  Resolve covers fewer than " + ER_Data.TrialResolve + " hosts." + Environment.NewLine + Environment.NewLine +
                   "Register Ping-xPert (Help menu) to remove these limits.";
        }

        private void btnOK_Click(object sender, EventArgs e)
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
        /// The label is anchored on all four sides, so it grows with the form. The button is
        /// anchored bottom-right, so it stays in the corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(340, 210);
            this.lblMessage.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(277, 234);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // OverLimitBox
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(364, 271);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OverLimitBox";
            this.Text = "Ping-xPert Free Trial";
            this.ResumeLayout(false);
        }
    }
}
