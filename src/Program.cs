using System;


using System.Windows.Forms;



using Qios.DevSuite.Components;

using System.Drawing;

namespace EVTERO
{
    /// <summary>
    /// Program.cs
    /// Summary description for the entry point class
    /// </summary> 
    public class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // Both flags are cleared before any form opens.
            ER_Data.GlobalPoints.haveFRMTask1 = false;
            ER_Data.GlobalPoints.haveProperties0 = false;
            Application.EnableVisualStyles();
            // Ensure a consistent Segoe UI / font size on all Windows versions
            QGlobalFont.Instance.InheritFromWindows = false;
            try {
                var ff = new System.Drawing.FontFamily("Segoe UI");
                QGlobalFont.Instance.Font = new System.Drawing.Font(ff, 9f);
            } catch { QGlobalFont.Instance.Font = new System.Drawing.Font("Tahoma", 8.25f); }
            // Theme inheritance is switched off before the theme is named so Windows cannot
            // override VistaBlack.
            QColorScheme.Global.InheritCurrentThemeFromWindows = false;

            QColorScheme.Global.CurrentTheme = "VistaBlack";

            try
            {
                // Only exceptions that escape the main window's constructor or its message loop
                // reach the catches below, which show the error to the user.
                Application.Run(new FrmMain(args));
            }
            catch (InvalidOperationException err)
            {
                string errMsg = err.Message;
                MessageBox.Show(errMsg, "Ping-xPert Usage Failure.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                string errMsg = err.Message;
                MessageBox.Show(errMsg, "Ping-xPert Usage Failure.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }

        }


    }//Program
}
