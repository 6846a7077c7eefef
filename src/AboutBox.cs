/*
 * Shows a fixed-size About dialog. The constructor builds two labels and an OK button. It fills
 * the first label with the product name and the executing assembly's version, and the second with
 * StateText. StateText joins the ER_Data licence fields, the free-period count and the online flag
 * into one multi-line string. Being public and static, it can also be called without creating the
 * form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EVTERO
{
    /// <summary>
    /// Shows the program's name and version and the state of this copy.
    /// </summary>
    public class AboutBox : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Button btnOK;

        public AboutBox()
        {
            InitializeComponent();
            lblProduct.Text = "Ping-xPert" + Environment.NewLine +
                              "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The text is built once here, so it does not change while the box stays open.
            lblState.Text = StateText();
        }

        /// <summary>
        /// Days left in the free period as ER_Util.howManyDays gives them, or "-" when the
        /// install date cannot be read.
        /// </summary>
        public static string DaysLeftText()
        {
            // Every exception type is caught here, so any failure inside howManyDays shows as "-"
            // rather than closing the dialog.
            try
            {
                return ER_Util.howManyDays().ToString();
            }
            catch (Exception)
            {
                return "-";
            }
        }

        public static string StateText()
        {
            // A null field adds nothing after its caption, because C# string concatenation treats
            // null as empty.
            return "Sequence number:  " + ER_Data.L006ERNumber + Environment.NewLine +
                   "Registration:  " + ER_Data.L009ERRegistration + Environment.NewLine +
                   "Paid up:  " + ER_Data.L007ERPaidUp + Environment.NewLine +
                   "Install date:  " + ER_Data.L013ERInstallDate + Environment.NewLine +
                   "Days left in the free period:  " + DaysLeftText() + Environment.NewLine +
                   "On line:  " + (ER_Data.OnLine ? "Yes" : "No");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // AcceptButton and CancelButton both point to this button, so Enter and Esc also reach
            // this handler.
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
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(310, 40);
            this.lblProduct.TabIndex = 0;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(12, 60);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(310, 100);
            this.lblState.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(247, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(334, 205);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "About Ping-xPert";
            this.ResumeLayout(false);
        }
    }
}
