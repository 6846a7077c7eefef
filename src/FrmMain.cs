/*
 * Hosts the application's main MDI window. The constructor copies command-line switches into
 * ER_Data and checks the user configuration. It then obtains or creates an account sequence
 * number, works out the free-period text and decides which child windows to open. Menu events
 * format a line describing the item and push it onto a queue; a timer drains that queue one
 * message per tick into the status panel, clears it after a pause and refreshes the Caps and Num
 * Lock panels. Menu activations open pads, dialogs or web pages, and every close request asks for
 * confirmation first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;

using System.Runtime.InteropServices;

using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;

using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Design;

namespace EVTERO
{
	/// <summary>
	/// Startup decisions are made once in the constructor and kept in the flag fields below; after
	/// that the handlers only react to menu, timer and close events.
	/// </summary>
	public class FrmMain : System.Windows.Forms.Form
	{
        //  Common Elements modified in tabs.
        public static string  tab1_HostIP = "1.2.3.4";
        /// <summary>
        /// Being static, these values are shared by every form in the process rather than held per
        /// tab window.
        /// </summary>
        public static int tab1_IPCount = 1;
        public static bool    tab1_IPContinue = false;

        //  Message Strings.
        static string msg1_Start = "Ping-xPert could not start" + System.Environment.NewLine + 
                                                        	      System.Environment.NewLine +
                                  "Required configuration files are missing. ";
        /// <summary>
        /// Appended after a per-failure number, so each startup message reads as the common header,
        /// the number, then the reinstall and support text.
        /// </summary>
        static string msg1_End =  System.Environment.NewLine +
                                  "You may run an 'uninstalled' version." + System.Environment.NewLine +
                                  System.Environment.NewLine +
                                  "Please re-install. " + System.Environment.NewLine + System.Environment.NewLine +
                                  "Should this be a recurring problem, please contact us for support" + System.Environment.NewLine +
                                  "either calling us at (555) 010-0199 " + System.Environment.NewLine + 
                                  "-- or send an email [support@vendor.example] " + System.Environment.NewLine;

        //  Common panel component for the start screen.
        public            DateTime    _startTime = DateTime.Now;

        //	Local message dialog results.
	    System.Windows.Forms.DialogResult result1;

        //  Startup state.
        private bool        ibResult            = false;
        /// <summary>
        /// Defaults to "N" and is overwritten from ER_Data.L007ERPaidUp in upper case; only "Y"
        /// lets the constructor skip the free-period check.
        /// </summary>
        private string      erPaid              = "N";
        /// <summary>
        /// Holds the sequence number as text; "0" means none is assigned yet and makes
        /// CheckSequenceNumber request a new one.
        /// </summary>
        private string      PingxPertSequence   = "0";
        private string      erApp_ID            = "";
        private bool        haveAccount         = false;
        /// <summary>
        /// goFullBore gates creation of the group file, doTask1 gates showing the pad window, and
        /// goneOverLimit gates showing the over-limit box; every failure path in the constructor
        /// clears all three.
        /// </summary>
        private bool        goFullBore          = false;
        private bool        doTask1             = false;
        private bool        goneOverLimit       = false;
        /// <summary>
        /// Days from ER_Util.howManyDays: -1 gives no free-period text, 0 selects the paid or
        /// registered branch, and any other value is shown as days left.
        /// </summary>
        private int         differenceInDays    = 0;

        //  Startup failure messages.
        private string      msg116      = msg1_Start + " Msg 116. " + msg1_End;
        /// <summary>
        /// The messages differ only in their number: 116 when the configuration test fails, 117
        /// when it throws, 118 when group file creation throws, 119 when showing windows throws,
        /// 120 when the sequence check throws and 121 when the free-period check throws.
        /// </summary>
        private string      msg117      = msg1_Start + " Msg 117. " + msg1_End;
        private string      msg118      = msg1_Start + " Msg 118. " + msg1_End;
        private string      msg119      = msg1_Start + " Msg 119. " + msg1_End;
        private string      msg120      = msg1_Start + " Msg 120. " + msg1_End;
        private string      msg121      = msg1_Start + " Msg 121. " + msg1_End;
        private string      caption1    = "Ping-xPert Usage Failure.";
        /// <summary>
        /// Button and icon shared by all startup failure boxes and the menu error box; the closing
        /// prompt declares its own values instead.
        /// </summary>
        private MessageBoxButtons   buttons1    = MessageBoxButtons.OK;
        private MessageBoxIcon      icon1       = MessageBoxIcon.Asterisk;

        #region Designer Variables
        private System.ComponentModel.IContainer components;
        private QStatusBar qsbStatusBar;
        private QStatusBarPanelControlContainer qspStatus;
        private QStatusBarPanel qspCapsLock;
        private QStatusBarPanel qspNumLock;
        private QStatusBarPanel qspDate;
        private QStatusBarPanel qspSystem;
        private System.Windows.Forms.Timer tmrTimedRetrievals;
        private QDockBar qdbDockBarTop;
		private QMainMenu qMainMenu1;
		private QGlobalColorSchemeManager qgcGlobalManager;
        private QToolBarHost qtbhToolBarHostTop;
        private QToolBarHost qtbhToolBarHostLeft;
        private QToolBarHost qtbhToolBarHostBottom;
        private QToolBarHost qtbhToolBarHostRight;
        private QMenuItem menu1File;
        private QMenuItem menu1File_Seperator3;
        private QMenuItem menu1File_Exit;
        private QMenuItem qmiSupportProcesses;
        private QMenuItem menu1Separator2;
        private QMenuItem qmiSupportColorOnRightDockBarSlidedOut;
        private QMenuItem menu1Help;
        private QMenuItem qmiMenuHelpAbout;
        private QMenuItem qmiMenuHelpReg;
        private QMenuItem qmiMenuHelpBuy;
        private QMenuItem menu1Separator3;
        private QMenuItem qmiMenuHelpHelp;
        private QCompositeWindow qCompositeWindow1;
        private QMenuItem qmiMenuHelpSinglePing;
        private QMenuItem qmiMenuHelpGroupPing;
        private QMenuItem qmiMenuHelpRangePing;
        private QMenuItem qmiMenuHelpFAQ;
        private QMenuItem qmiMenuHelpSupport;
        private QMenuItem qMenuHelpNow;
        private QMenuItem qMenuHelpHelp;
        private QMenuItem qmiMenuHelpSinglePing1;
        private QMenuItem qmiMenuHelpGroupPing1;
        private QMenuItem qMenuHelpRangePing1;
        private QMenuItem qMenuHelpFA1;

        private PrintDocument printDocument1;

        [DllImport( "user32.dll", EntryPoint="GetKeyState", CharSet=CharSet.Auto)]
        public static extern short GetKeyState(int iKey);

		#endregion
		#region Main window variables

			//  Extra variables.
			private Panel						m_oAppStateImageContainer = null;
			private Bitmap						m_oAnimationBitmap = null;
			/// <summary>
			/// Base timer interval in milliseconds, used while the status queue is empty; a backlog
			/// shortens it in the tick handler.
			/// </summary>
			private int							m_iStatusBarRefreshTime = 200;
			/// <summary>
			/// Milliseconds the last status message stays visible after the queue empties before
			/// the panel is cleared.
			/// </summary>
			private int							m_iStatusBarLastMessageTime = 2000;
			/// <summary>
			/// Built in the constructor as a file under the user's application data folder.
			/// </summary>
			private string						m_sPersistenceFileName;
			/// <summary>
			/// Pending status-bar lines in arrival order; SetStatusBar fills it and each timer tick
			/// removes at most one.
			/// </summary>
			private Queue						m_oStatusBarQueue;
			/// <summary>
			/// -1 means no message is waiting to be cleared. Any other value is the
			/// Environment.TickCount at which the queue last emptied.
			/// </summary>
			private static int					m_iLastMessageShownTime = -1;
			/// <summary>
			/// The constructor assigns this only when the pad window is shown at startup.
			/// </summary>
			internal static QStatusBarPanel	    StatusPanel;
			internal static int					MouseOffMenuItem = -1;
			//
			private QMenuItem menu1File_Action1;

		#endregion

		public FrmMain(string[] args)
        {

            // Must run first so the status panels, timer and menu fields exist before the code
            // below sets their properties.
            InitializeComponent();

            bool        groupFileCreated    = false;

            // Decode received Arguments.
            ER_Args	CmdLineArgs = new ER_Args(args);

            // Each switch is copied to ER_Data only when its value is exactly "Yes"; any other
            // value leaves that ER_Data field as it was.
            if (CmdLineArgs["NowDebug"] == "Yes")
            {
                ER_Data.NowDebug = CmdLineArgs["NowDebug"];
            }

            if (CmdLineArgs["Now5"] == "Yes")
            {
                ER_Data.Now5 = CmdLineArgs["Now5"];
            }

            if (CmdLineArgs["NowOver"] == "Yes")
            {
                ER_Data.NowOver = CmdLineArgs["NowOver"];
            }

            if (CmdLineArgs["NowRebuild"] == "Yes")
            {
                ER_Data.NowRebuild = CmdLineArgs["NowRebuild"];
            }

            if (CmdLineArgs["NowSeq"] == "Yes")
            {
                ER_Data.NowSeq = CmdLineArgs["NowSeq"];
            }

            // Marks startup in progress and offline until CheckSequenceNumber resolves the DNS
            // name; haveFRMTask1 is set now so the New Ping Pad item does not open a second pad
            // beside the one created below.
            ER_Data.In_Startup                  = true;
            ER_Data.OnLine                      = false;
            ER_Data.GlobalPoints.haveFRMTask1   = true;

			//  Common Files.
			m_sPersistenceFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			// Guarantees a separator before the subfolder path is appended, whatever form the
			// folder path comes back in.
			if (!m_sPersistenceFileName.EndsWith("\\")) m_sPersistenceFileName += "\\";
			m_sPersistenceFileName += "QIOS\\EVTERO\\TestLab - QPersistence.xml";

            // Ensure Controls are properly set.
			m_oStatusBarQueue = new Queue();
			// Sets the first tick to the base rate; each tick recomputes it. The queue created
			// just above must exist before any tick, and ticks arrive only once messages are
			// pumped, which happens later.
			tmrTimedRetrievals.Interval = m_iStatusBarRefreshTime;

			//  Set Animation for Status bar.
			m_oAnimationBitmap = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("EVTERO.Images.QActionAni.gif"));

            //  Set various text strings and panels.
			m_oAppStateImageContainer = new Panel();
			// A 60 by 16 transparent panel docked right inside the status panel, giving it a
			// control area beside the status text.
			m_oAppStateImageContainer.Size = new Size(60,16);
			m_oAppStateImageContainer.Dock = DockStyle.Right;
			m_oAppStateImageContainer.BackColor = Color.Transparent;
			qspStatus.Control = m_oAppStateImageContainer;
            // Shows the AppDomain friendly name, normally the executable's file name.
            qspSystem.Text = System.AppDomain.CurrentDomain.FriendlyName;
			qspDate.Text = DateTime.Now.ToLongDateString();

            //  Logic to decide whether to show a Free version message, or a full Ping-xPert one.

            // Task 1 window.
            FrmTask1     widgetDisplay1 = new FrmTask1();

            // Created now but shown only if startup succeeds; as an MDI child it opens maximized
            // inside this window.
            widgetDisplay1.MdiParent = this;
            widgetDisplay1.WindowState = FormWindowState.Maximized;
            widgetDisplay1.Text = "";

            // OverLimitBox  window.
            OverLimitBox widgetDisplay3 = new OverLimitBox();

            // Fixed 380 by 315 child, created now but shown only when the free-period text is
            // non-empty.
            widgetDisplay3.MdiParent = this;
            widgetDisplay3.Width = 380;
            widgetDisplay3.Height = 315;
            widgetDisplay3.BringToFront();


            //  boolean controls.
            doTask1         = false;
            // Start with everything off so any branch that does not explicitly succeed leaves
            // every child window hidden.
            goFullBore      = false;
            goneOverLimit   = false;


            // Standard command flags.
            try
            {
                // A false result shows message 116 and leaves all three flags false, so only the
                // empty main window appears.
                if (ER_Util.Test_UserConfig())
                {
                    // Get and assign Sequence Number. Create (if required) a new PingxPert Account.

                    if (CheckSequenceNumber())
                    {
                        // Reached even when offline, since CheckSequenceNumber returns true unless
                        // it throws.
                        doTask1             = true;
                        goFullBore          = true;
                        widgetDisplay1.Text = "";

                        //  Show Free Period information.
                        erPaid                     = "N";
                        // If the paid flag cannot be read, erPaid stays "N" and the free-period
                        // check runs.
                        try
                        {
                            erPaid                 = ER_Data.L007ERPaidUp.ToUpper();
                        }
                        catch { }

                        if (erPaid != "Y")
                        {
                            // The returned text becomes the pad window's caption, for example
                            // "Free Version -- 5 Days Left" when five days remain.
                            widgetDisplay1.Text = CheckFreePeriod();

                            goneOverLimit       = true;
                            // Acts as an empty check: an empty caption means no over-limit box,
                            // and any other text shows it.
                            if (widgetDisplay1.Text.ToLower() == "".ToLower())
                            {
                                goneOverLimit   = false;
                            }
                        }
                    }
                    else
                    {
                        doTask1                 = false;
                        goFullBore              = false;
                        goneOverLimit           = false;
                    }
                }
                else
                {
                    doTask1                     = false;
                    goFullBore                  = false;
                    goneOverLimit               = false;
                    result1 = System.Windows.Forms.MessageBox.Show(
                        msg116, 
                        caption1,
                        buttons1, icon1);
                }
            }
            catch (System.Exception ex)
            {
                string  exposMsg    = " " + ex.Message.ToString();
                doTask1             = false;
                goFullBore          = false;
                goneOverLimit       = false;
                result1 = System.Windows.Forms.MessageBox.Show(
                    msg117,
                    caption1,
                    buttons1, icon1);
            }


            // Create a group pater.
            try
            {
                if (goFullBore)
                {
                    // Attempted only after the account steps succeeded; a throw here shows message
                    // 118 but does not stop the windows below from being shown.
                    groupFileCreated = ER_Util.GroupIP_Save_File_Create1();
                }
            }
            catch (System.Exception ex)
            {
                string  exposMsg    = "  " + ex.Message.ToString();
                result1 = System.Windows.Forms.MessageBox.Show(
                    msg118,
                    caption1,
                    buttons1, icon1);
            }


            // Show windows.
            try
            {
                if (doTask1)
                {
                    // Sets the pad's tab control tab index to 0 before the pad is first shown.
                    widgetDisplay1.TabControl.TabIndex = 0;
                    widgetDisplay1.Show();

                    // Publishes the status panel through the static field only in this success
                    // case.
                    StatusPanel             = qspStatus;
                }

                if (goneOverLimit)
                {
                    // Checked independently of doTask1, so the over-limit box can open alongside
                    // the pad window.
                    widgetDisplay3.Show();
                }
            }
            catch (System.Exception ex)
            {
                string              exposMsg        = " " + ex.Message.ToString();
                MessageBoxButtons   buttons1        = MessageBoxButtons.OK;
                result1 = System.Windows.Forms.MessageBox.Show(
                    msg119,
                    caption1,
                    buttons1, icon1);
                goFullBore          = false;
            }

		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
		}

		/// <summary>
		/// Disposes the designer container, which owns the timer and the menu items created with
		/// it, before the base form disposes its controls.
		/// </summary>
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
		/// Designer-built layout: a five-panel status bar, a top tool bar host holding the main
		/// menu, three empty tool bar hosts and a dock bar, plus the event wiring for the menu,
		/// status bar, timer and form. The timer is enabled here, so ticks begin as soon as
		/// messages are pumped.
		/// </summary>
		private void InitializeComponent()
		{
            #region Designer wrote code

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVTERO.FrmMain));
            this.qsbStatusBar = new Qios.DevSuite.Components.QStatusBar();
            this.qspStatus = new Qios.DevSuite.Components.QStatusBarPanelControlContainer();
            this.qspCapsLock = new Qios.DevSuite.Components.QStatusBarPanel();
            this.qspNumLock = new Qios.DevSuite.Components.QStatusBarPanel();
            this.qspSystem = new Qios.DevSuite.Components.QStatusBarPanel();
            this.qspDate = new Qios.DevSuite.Components.QStatusBarPanel();
            this.tmrTimedRetrievals = new System.Windows.Forms.Timer(this.components);
            this.qdbDockBarTop = new Qios.DevSuite.Components.QDockBar();
            this.qMainMenu1 = new Qios.DevSuite.Components.QMainMenu();
            this.menu1File = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.menu1File_Action1 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.menu1File_Seperator3 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.menu1File_Exit = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.menu1Separator2 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.menu1Help = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpReg = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpBuy = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qMenuHelpNow = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qMenuHelpHelp = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpSinglePing1 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpGroupPing1 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qMenuHelpRangePing1 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qMenuHelpFA1 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpHelp = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpSinglePing = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpGroupPing = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpRangePing = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpFAQ = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpSupport = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiMenuHelpAbout = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.menu1Separator3 = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiSupportProcesses = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qmiSupportColorOnRightDockBarSlidedOut = new Qios.DevSuite.Components.QMenuItem(this.components);
            this.qgcGlobalManager = new Qios.DevSuite.Components.QGlobalColorSchemeManager(this.components);
            this.qtbhToolBarHostTop = new Qios.DevSuite.Components.QToolBarHost();
            this.qtbhToolBarHostLeft = new Qios.DevSuite.Components.QToolBarHost();
            this.qtbhToolBarHostBottom = new Qios.DevSuite.Components.QToolBarHost();
            this.qtbhToolBarHostRight = new Qios.DevSuite.Components.QToolBarHost();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.qCompositeWindow1 = new Qios.DevSuite.Components.QCompositeWindow();
            ((System.ComponentModel.ISupportInitialize)(this.qMainMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostTop)).BeginInit();
            this.qtbhToolBarHostTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostRight)).BeginInit();
            this.SuspendLayout();
            // 
            // qsbStatusBar
            // 
            this.qsbStatusBar.Appearance.ShowBorders = false;
            this.qsbStatusBar.ColorScheme.StatusBarBackground1.SetColor("Default", System.Drawing.SystemColors.ActiveCaption, false);
            this.qsbStatusBar.ColorScheme.TextColor.SetColor("Default", System.Drawing.Color.White, false);
            this.qsbStatusBar.ColorScheme.TextColor.SetColor("LunaBlue", System.Drawing.Color.White, false);
            this.qsbStatusBar.ColorScheme.TextColor.SetColor("LunaOlive", System.Drawing.Color.White, false);
            this.qsbStatusBar.ColorScheme.TextColor.SetColor("LunaSilver", System.Drawing.Color.White, false);
            this.qsbStatusBar.ColorScheme.TextColor.SetColor("HighContrast", System.Drawing.Color.White, false);
            this.qsbStatusBar.ColorScheme.TextColor.SetColor("VistaBlack", System.Drawing.Color.White, false);
            this.qsbStatusBar.FontScope = Qios.DevSuite.Components.QFontScope.ThisItem;
            this.qsbStatusBar.LocalFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qsbStatusBar.Location = new System.Drawing.Point(0, 450);
            this.qsbStatusBar.Name = "qsbStatusBar";
            this.qsbStatusBar.PanelAppearance.GradientAngle = 20;
            this.qsbStatusBar.PanelAppearance.GradientBlendPosition = 40;
            this.qsbStatusBar.PanelAppearance.ShowBorderBottom = false;
            this.qsbStatusBar.PanelAppearance.ShowBorderLeft = false;
            this.qsbStatusBar.PanelAppearance.ShowBorderTop = false;
            this.qsbStatusBar.PanelMarginBottom = 2;
            this.qsbStatusBar.PanelMarginTop = 3;
            this.qsbStatusBar.Panels.AddRange(new Qios.DevSuite.Components.QStatusBarPanel[] {
            this.qspStatus,
            this.qspCapsLock,
            this.qspNumLock,
            this.qspSystem,
            this.qspDate});
            this.qsbStatusBar.Size = new System.Drawing.Size(892, 23);
            this.qsbStatusBar.TabIndex = 1;
            this.qsbStatusBar.TextVerticalMargin = 0;
            this.qsbStatusBar.PanelClick += new Qios.DevSuite.Components.QStatusBarPanelEventHandler(this.qsbStatusBar_PanelClick);
            this.qsbStatusBar.Click += new System.EventHandler(this.qsbStatusBar_Click);
            // 
            // qspStatus
            // 
            this.qspStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.qspStatus.MinWidth = 120;
            this.qspStatus.Text = "";
            this.qspStatus.ToolTipText = "";
            // 
            // qspCapsLock
            // 
            this.qspCapsLock.Alignment = System.Drawing.StringAlignment.Center;
            this.qspCapsLock.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.qspCapsLock.Icon = ((System.Drawing.Icon)(resources.GetObject("qspCapsLock.Icon")));
            this.qspCapsLock.MinWidth = 135;
            this.qspCapsLock.Padding = new Qios.DevSuite.Components.QPadding(1, 1, 1, 5);
            this.qspCapsLock.Text = "";
            this.qspCapsLock.ToolTipText = "CAP key state (on or off)";
            // 
            // qspNumLock
            // 
            this.qspNumLock.Alignment = System.Drawing.StringAlignment.Center;
            this.qspNumLock.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.qspNumLock.Icon = ((System.Drawing.Icon)(resources.GetObject("qspNumLock.Icon")));
            this.qspNumLock.MinWidth = 120;
            this.qspNumLock.Padding = new Qios.DevSuite.Components.QPadding(1, 1, 1, 5);
            this.qspNumLock.Text = "";
            this.qspNumLock.ToolTipText = "Numeric Key locked / unlocked";
            // 
            // qspSystem
            // 
            this.qspSystem.Alignment = System.Drawing.StringAlignment.Center;
            this.qspSystem.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.qspSystem.MinWidth = 100;
            this.qspSystem.Padding = new Qios.DevSuite.Components.QPadding(1, 1, 1, 5);
            this.qspSystem.Text = "";
            this.qspSystem.ToolTipText = "Full Application ID, as listed in the \'Windows Task Manager\'";
            // 
            // qspDate
            // 
            this.qspDate.Alignment = System.Drawing.StringAlignment.Center;
            this.qspDate.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.qspDate.CustomAppearance.ShowBorders = false;
            this.qspDate.MinWidth = 50;
            this.qspDate.Padding = new Qios.DevSuite.Components.QPadding(1, 1, 1, 5);
            this.qspDate.Text = "";
            this.qspDate.ToolTipText = "";
            // 
            // tmrTimedRetrievals
            // 
            this.tmrTimedRetrievals.Enabled = true;
            this.tmrTimedRetrievals.Tick += new System.EventHandler(this.tmrTimedRetrievals_Tick);
            // 
            // qdbDockBarTop
            // 
            this.qdbDockBarTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.qdbDockBarTop.Location = new System.Drawing.Point(0, 32);
            this.qdbDockBarTop.Name = "qdbDockBarTop";
            this.qdbDockBarTop.PersistGuid = new System.Guid("2eef63c5-0d21-476b-9e8b-7f3e72e29502");
            this.qdbDockBarTop.Size = new System.Drawing.Size(892, 22);
            this.qdbDockBarTop.TabIndex = 33;
            this.qdbDockBarTop.Text = "qDockBar4";
            // 
            // qMainMenu1
            // 
            this.qMainMenu1.ColorScheme.MainMenuBackground1.SetColor("HighContrast", System.Drawing.SystemColors.Control, false);
            this.qMainMenu1.ColorScheme.MainMenuBackground2.SetColor("HighContrast", System.Drawing.SystemColors.Control, false);
            this.qMainMenu1.ColorScheme.TextColor.SetColor("HighContrast", System.Drawing.SystemColors.ControlLightLight, false);
            this.qMainMenu1.Configuration.CanClose = false;
            this.qMainMenu1.Configuration.IconsVisible = true;
            this.qMainMenu1.Dock = System.Windows.Forms.DockStyle.None;
            this.qMainMenu1.FontScope = Qios.DevSuite.Components.QFontScope.ThisItem;
            this.qMainMenu1.Form = this;
            this.qMainMenu1.LocalFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qMainMenu1.Location = new System.Drawing.Point(2, 2);
            this.qMainMenu1.MenuItems.AddRange(new Qios.DevSuite.Components.QMenuItem[] {
            this.menu1File,
            this.menu1Separator2,
            this.menu1Help,
            this.menu1Separator3});
            this.qMainMenu1.Name = "qMainMenu1";
            this.qMainMenu1.PersistGuid = new System.Guid("efcc8e76-f894-43ab-8339-6dee5c2d2687");
            this.qMainMenu1.RowIndex = 0;
            this.qMainMenu1.Size = new System.Drawing.Size(888, 28);
            this.qMainMenu1.TabIndex = 37;
            this.qMainMenu1.Text = "Ping-xPert Menu";
            this.qMainMenu1.ToolBarIndex = 0;
            this.qMainMenu1.MenuItemSelected += new Qios.DevSuite.Components.QMenuEventHandler(this.Object_MenuItemSelected);
            this.qMainMenu1.MenuItemActivating += new Qios.DevSuite.Components.QMenuCancelEventHandler(this.Object_MenuItemActivating);
            this.qMainMenu1.MenuItemActivated += new Qios.DevSuite.Components.QMenuEventHandler(this.qMainMenu1_MenuItemActivated);
            this.qMainMenu1.MenuShowing += new Qios.DevSuite.Components.QMenuCancelEventHandler(this.Object_MenuShowing);
            this.qMainMenu1.MenuShowed += new Qios.DevSuite.Components.QMenuEventHandler(this.Object_MenuShowed);
            this.qMainMenu1.Click += new System.EventHandler(this.qMainMenu1_Click);
            this.qMainMenu1.ParentChanged += new System.EventHandler(this.qMainMenu1_ParentChanged);
            // 
            // menu1File
            // 
            this.menu1File.Icon = ((System.Drawing.Icon)(resources.GetObject("menu1File.Icon")));
            this.menu1File.ItemName = "Menu1Jump_File";
            this.menu1File.MenuItems.AddRange(new Qios.DevSuite.Components.QMenuItem[] {
            this.menu1File_Action1,
            this.menu1File_Seperator3,
            this.menu1File_Exit});
            this.menu1File.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.menu1File.Title = "&File";
            this.menu1File.ToolTip = "File";
            // 
            // menu1File_Action1
            // 
            this.menu1File_Action1.Icon = ((System.Drawing.Icon)(resources.GetObject("menu1File_Action1.Icon")));
            this.menu1File_Action1.ItemName = "Menu1Jump_File_ACTION";
            this.menu1File_Action1.Title = "&New Ping Pad";
            this.menu1File_Action1.ToolTip = "Create / Initialize a new work pad for all ping options.";
            // 
            // menu1File_Seperator3
            // 
            this.menu1File_Seperator3.IsSeparator = true;
            this.menu1File_Seperator3.ItemName = "Separator3";
            this.menu1File_Seperator3.Visible = false;
            // 
            // menu1File_Exit
            // 
            this.menu1File_Exit.Icon = ((System.Drawing.Icon)(resources.GetObject("menu1File_Exit.Icon")));
            this.menu1File_Exit.ItemName = "Menu1Jump_File_Exit";
            this.menu1File_Exit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.menu1File_Exit.Title = "Exit";
            this.menu1File_Exit.ToolTip = "Exit";
            // 
            // menu1Separator2
            // 
            this.menu1Separator2.IsSeparator = true;
            this.menu1Separator2.ItemName = "menu1Jump_Separator2";
            this.menu1Separator2.Title = "-";
            this.menu1Separator2.ToolTip = "-";
            // 
            // menu1Help
            // 
            this.menu1Help.Icon = ((System.Drawing.Icon)(resources.GetObject("menu1Help.Icon")));
            this.menu1Help.ItemName = "Menu1Jump_Help";
            this.menu1Help.MenuItems.AddRange(new Qios.DevSuite.Components.QMenuItem[] {
            this.qmiMenuHelpReg,
            this.qmiMenuHelpBuy,
            this.qMenuHelpNow,
            this.qmiMenuHelpHelp,
            this.qmiMenuHelpSinglePing,
            this.qmiMenuHelpGroupPing,
            this.qmiMenuHelpRangePing,
            this.qmiMenuHelpFAQ,
            this.qmiMenuHelpSupport,
            this.qmiMenuHelpAbout});
            this.menu1Help.Title = "&Help";
            this.menu1Help.ToolTip = "Help and Registration";
            // 
            // qmiMenuHelpReg
            // 
            this.qmiMenuHelpReg.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpReg.Icon")));
            this.qmiMenuHelpReg.ItemName = "Menu1Jump_Help_Reg";
            this.qmiMenuHelpReg.Title = "Registration";
            this.qmiMenuHelpReg.ToolTip = "Processing your Ping-xPert registration";
            // 
            // qmiMenuHelpBuy
            // 
            this.qmiMenuHelpBuy.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpBuy.Icon")));
            this.qmiMenuHelpBuy.ItemName = "Menu1Jump_Help_Buy";
            this.qmiMenuHelpBuy.Title = "Purchase Ping-xPert";
            this.qmiMenuHelpBuy.ToolTip = "Purchase a copy of the Ping-xPert Software";
            // 
            // qMenuHelpNow
            // 
            this.qMenuHelpNow.ItemName = "Menu1Jump_HelpNow";
            this.qMenuHelpNow.MenuItems.AddRange(new Qios.DevSuite.Components.QMenuItem[] {
            this.qMenuHelpHelp,
            this.qmiMenuHelpSinglePing1,
            this.qmiMenuHelpGroupPing1,
            this.qMenuHelpRangePing1,
            this.qMenuHelpFA1});
            this.qMenuHelpNow.Title = "Help";
            // 
            // qMenuHelpHelp
            // 
            this.qMenuHelpHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("qMenuHelpHelp.Icon")));
            this.qMenuHelpHelp.ItemName = "Menu1Jump_Help_Help1";
            this.qMenuHelpHelp.Title = "General Help";
            // 
            // qmiMenuHelpSinglePing1
            // 
            this.qmiMenuHelpSinglePing1.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpSinglePing1.Icon")));
            this.qmiMenuHelpSinglePing1.ItemName = "Menu1Jump_Help_SinglePing1";
            this.qmiMenuHelpSinglePing1.Title = "Single Ping Functions";
            // 
            // qmiMenuHelpGroupPing1
            // 
            this.qmiMenuHelpGroupPing1.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpGroupPing1.Icon")));
            this.qmiMenuHelpGroupPing1.ItemName = "Menu1Jump_Help_GroupPing1";
            this.qmiMenuHelpGroupPing1.Title = "Group Ping Functions";
            // 
            // qMenuHelpRangePing1
            // 
            this.qMenuHelpRangePing1.Icon = ((System.Drawing.Icon)(resources.GetObject("qMenuHelpRangePing1.Icon")));
            this.qMenuHelpRangePing1.ItemName = "Menu1Jump_Help_RangePing1";
            this.qMenuHelpRangePing1.Title = "Range Ping Functions";
            // 
            // qMenuHelpFA1
            // 
            this.qMenuHelpFA1.Icon = ((System.Drawing.Icon)(resources.GetObject("qMenuHelpFA1.Icon")));
            this.qMenuHelpFA1.ItemName = "Menu1Jump_Help_FAQ1";
            this.qMenuHelpFA1.Title = "General FAQ\'s";
            // 
            // qmiMenuHelpHelp
            // 
            this.qmiMenuHelpHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpHelp.Icon")));
            this.qmiMenuHelpHelp.ItemName = "Menu1Jump_Help_Help";
            this.qmiMenuHelpHelp.Title = "Online Help";
            this.qmiMenuHelpHelp.ToolTip = "Request Internet Online Help / FAQ\'s";
            this.qmiMenuHelpHelp.Visible = false;
            this.qmiMenuHelpHelp.VisibleWhenPersonalized = false;
            // 
            // qmiMenuHelpSinglePing
            // 
            this.qmiMenuHelpSinglePing.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpSinglePing.Icon")));
            this.qmiMenuHelpSinglePing.ItemName = "Menu1Jump_Help_SinglePing";
            this.qmiMenuHelpSinglePing.Title = "OF";
            this.qmiMenuHelpSinglePing.Visible = false;
            this.qmiMenuHelpSinglePing.VisibleWhenPersonalized = false;
            // 
            // qmiMenuHelpGroupPing
            // 
            this.qmiMenuHelpGroupPing.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpGroupPing.Icon")));
            this.qmiMenuHelpGroupPing.ItemName = "Menu1Jump_Help_GroupPing";
            this.qmiMenuHelpGroupPing.Title = "OG";
            this.qmiMenuHelpGroupPing.Visible = false;
            this.qmiMenuHelpGroupPing.VisibleWhenPersonalized = false;
            // 
            // qmiMenuHelpRangePing
            // 
            this.qmiMenuHelpRangePing.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpRangePing.Icon")));
            this.qmiMenuHelpRangePing.ItemName = "Menu1Jump_Help_RangePing";
            this.qmiMenuHelpRangePing.Title = "OR";
            this.qmiMenuHelpRangePing.Visible = false;
            this.qmiMenuHelpRangePing.VisibleWhenPersonalized = false;
            // 
            // qmiMenuHelpFAQ
            // 
            this.qmiMenuHelpFAQ.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpFAQ.Icon")));
            this.qmiMenuHelpFAQ.ItemName = "Menu1Jump_Help_FAQ";
            this.qmiMenuHelpFAQ.Title = "Online Help - FAQ";
            this.qmiMenuHelpFAQ.Visible = false;
            this.qmiMenuHelpFAQ.VisibleWhenPersonalized = false;
            // 
            // qmiMenuHelpSupport
            // 
            this.qmiMenuHelpSupport.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpSupport.Icon")));
            this.qmiMenuHelpSupport.ItemName = "Menu1Jump_Help_Support";
            this.qmiMenuHelpSupport.Title = "Online Support";
            this.qmiMenuHelpSupport.ToolTip = "Starting a Support Case via our Online Page";
            // 
            // qmiMenuHelpAbout
            // 
            this.qmiMenuHelpAbout.Icon = ((System.Drawing.Icon)(resources.GetObject("qmiMenuHelpAbout.Icon")));
            this.qmiMenuHelpAbout.ItemName = "Menu1Jump_Help_About";
            this.qmiMenuHelpAbout.Title = "About";
            this.qmiMenuHelpAbout.ToolTip = "About Ping-xPert and System Status";
            // 
            // menu1Separator3
            // 
            this.menu1Separator3.IsSeparator = true;
            this.menu1Separator3.ItemName = "menu1Jump_Separator2";
            this.menu1Separator3.Title = "|";
            this.menu1Separator3.ToolTip = "|";
            // 
            // qtbhToolBarHostTop
            // 
            this.qtbhToolBarHostTop.Controls.Add(this.qMainMenu1);
            this.qtbhToolBarHostTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.qtbhToolBarHostTop.Location = new System.Drawing.Point(0, 0);
            this.qtbhToolBarHostTop.Name = "qtbhToolBarHostTop";
            this.qtbhToolBarHostTop.PersistGuid = new System.Guid("c8186000-9a18-458a-b597-8b5bd0f7ba42");
            this.qtbhToolBarHostTop.Size = new System.Drawing.Size(892, 32);
            this.qtbhToolBarHostTop.TabIndex = 41;
            // 
            // qtbhToolBarHostLeft
            // 
            this.qtbhToolBarHostLeft.Location = new System.Drawing.Point(0, 0);
            this.qtbhToolBarHostLeft.Name = "qtbhToolBarHostLeft";
            this.qtbhToolBarHostLeft.PersistGuid = new System.Guid("7fa6e0ef-0544-4fa0-9b1f-8e3fad4b6f1f");
            this.qtbhToolBarHostLeft.Size = new System.Drawing.Size(0, 0);
            this.qtbhToolBarHostLeft.TabIndex = 34;
            // 
            // qtbhToolBarHostBottom
            // 
            this.qtbhToolBarHostBottom.Location = new System.Drawing.Point(0, 0);
            this.qtbhToolBarHostBottom.Name = "qtbhToolBarHostBottom";
            this.qtbhToolBarHostBottom.PersistGuid = new System.Guid("3331e0a4-1edd-4b04-be8b-514ffeaaa04b");
            this.qtbhToolBarHostBottom.Size = new System.Drawing.Size(0, 0);
            this.qtbhToolBarHostBottom.TabIndex = 42;
            // 
            // qtbhToolBarHostRight
            // 
            this.qtbhToolBarHostRight.Location = new System.Drawing.Point(0, 0);
            this.qtbhToolBarHostRight.Name = "qtbhToolBarHostRight";
            this.qtbhToolBarHostRight.PersistGuid = new System.Guid("91946a92-c314-4de5-85e8-30433ba1398e");
            this.qtbhToolBarHostRight.Size = new System.Drawing.Size(0, 0);
            this.qtbhToolBarHostRight.TabIndex = 35;
            // 
            // qCompositeWindow1
            // 
            this.qCompositeWindow1.Location = new System.Drawing.Point(0, 0);
            this.qCompositeWindow1.Name = "qCompositeWindow1";
            this.qCompositeWindow1.Size = new System.Drawing.Size(16, 16);
            this.qCompositeWindow1.TabIndex = 0;
            this.qCompositeWindow1.Text = "qCompositeWindow1";
            this.qCompositeWindow1.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
            this.ClientSize = new System.Drawing.Size(892, 473);
            this.Controls.Add(this.qdbDockBarTop);
            this.Controls.Add(this.qtbhToolBarHostLeft);
            this.Controls.Add(this.qtbhToolBarHostRight);
            this.Controls.Add(this.qtbhToolBarHostTop);
            this.Controls.Add(this.qtbhToolBarHostBottom);
            this.Controls.Add(this.qsbStatusBar);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FrmMain";
            this.Text = "Ping-xPert -- ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.qMainMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostTop)).EndInit();
            this.qtbhToolBarHostTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbhToolBarHostRight)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		#region Main window events and methods

			private void FrmMain_SizeChanged(object sender, System.EventArgs e)
			{
				// The grip shows only while the window is not maximized, and is re-evaluated on
				// every size change.
				qsbStatusBar.SizingGrip = (WindowState != FormWindowState.Maximized);
			}



			/// <summary>
			/// Called on every timer tick, so the lock panels trail a real key change by at most
			/// one interval (10 to 200 ms).
			/// </summary>
			private void SynchronizeKeyBoardState()
			{
				// Masking with 0xffff keeps both the toggle bit and the pressed bit, so the result
				// is true while the key is toggled on or held down.
				bool	CapsLock = (GetKeyState((int)Keys.CapsLock) & 0xffff) != 0;
				bool	NumLock = (GetKeyState((int)Keys.NumLock) & 0xffff) != 0;
				bool	ScrollLock = (GetKeyState((int)Keys.Scroll) & 0xffff) != 0;

				// Only Caps Lock and Num Lock are displayed; both panel texts are rewritten every
				// tick whether or not the state changed.
				if (CapsLock)
				{
					qspCapsLock.Text = "     Caps locked";
				}
				else
				{
					qspCapsLock.Text = "     Caps unlocked";
				} 

				if (NumLock) 
				{
					qspNumLock.Text = "    NUM Lock on";
				}
				else
				{
					qspNumLock.Text = "    NUM Lock off";
				} 
			}

			private void tmrTimedRetrievals_Tick(object sender, System.EventArgs e)
			{
				// A backlog speeds the drain. With 0 queued the interval is 200 ms; with 3 queued
				// it is 200 - 60 = 140 ms. From 10 queued upward the computed value is 0 or
				// negative, and Math.Max raises it to 10 ms.
				tmrTimedRetrievals.Interval = Math.Max(10, m_iStatusBarRefreshTime - (int)(m_oStatusBarQueue.Count / 10.0 * m_iStatusBarRefreshTime));

				SynchronizeKeyBoardState();

				// Retrieve new text.
				if (m_oStatusBarQueue.Count > 0)
				{
					// One message is shown per tick, so a burst of menu events scrolls through in
					// the order it arrived.
					string sNewText = ((string)m_oStatusBarQueue.Dequeue());
					qspStatus.Text = sNewText;

					// The clear countdown starts only when the last queued message is displayed,
					// so that message stays up for at least m_iStatusBarLastMessageTime.
					if (m_oStatusBarQueue.Count == 0)
						m_iLastMessageShownTime = Environment.TickCount;
				}
				else if (m_iLastMessageShownTime != -1 && unchecked(Environment.TickCount - m_iLastMessageShownTime) > m_iStatusBarLastMessageTime)
				{
					// The unchecked difference stays right after the tick count wraps to negative values.
					// Resetting to -1 stops the clear from running on every later tick.
					m_iLastMessageShownTime = -1;
					qspStatus.Text = "";
				}
			}

			/// <summary>
			/// Panels are told apart by their tooltip text, so these strings must match the
			/// designer tooltips exactly; clicks on the lock panels and on the system panel do
			/// nothing.
			/// </summary>
			private void qsbStatusBar_PanelClick(object sender, Qios.DevSuite.Components.QStatusBarPanelEventArgs e)
			{
                if (e.Panel.ToolTipText == "CAP key state (on or off)")
                    return;
                else if (e.Panel.ToolTipText == "Numeric Key locked / unlocked")
                    return;
                else if (e.Panel.ToolTipText == "Full Application ID, as listed in the 'Windows Task Manager'")
                {
                }
			}
		#endregion
		#region Menu events and methods
			private void qMainMenu1_MenuItemActivated(object sender, Qios.DevSuite.Components.QMenuEventArgs e)
			{
				// The status line is queued before the action runs, so it still appears on a later
				// tick if the action below throws.
				SetStatusBar(e, "activated");

                try
                {
                    FrmTask1    widgetDisplay1;

                    // Top Menu calls
			        if(e.MenuItem.FullName.ToLower() == "Menu1Jump_File/Menu1Jump_File_ACTION".ToLower())
                    {
                        // New Ping Pad.
                        if(!ER_Data.GlobalPoints.haveFRMTask1)
                        {
                            // This item opens a pad only while ER_Data.GlobalPoints.haveFRMTask1
                            // is false, and the constructor sets that flag at startup.
                            widgetDisplay1 = new FrmTask1();

                            widgetDisplay1.MdiParent = this;
                            widgetDisplay1.WindowState = FormWindowState.Maximized;
                            widgetDisplay1.Show();
                            ER_Data.GlobalPoints.haveFRMTask1    = true;
                        }
                    }

                    // Close raises FormClosing, so choosing Exit still goes through the
                    // confirmation prompt.
                    if(e.MenuItem.FullName.ToLower() == "Menu1Jump_File/menu1jump_file_exit".ToLower())
				    {
					    // Close program.
					    Close();
				    }


                    // Paths are slash-joined ItemName chains compared in lower case, so the mixed
                    // casing of these literals does not affect matching.
                    if(e.MenuItem.FullName.ToLower() == "menu1jump_help/menu1jump_help_reg".ToLower())
				    {
					    // Registration program.
                        RegistryBox   widgetDisplay2 = new RegistryBox();

                        widgetDisplay2.Left             = 0;
                        widgetDisplay2.Top              = 0;
                        // Shown modally and disposed right after it closes, because a form shown
                        // with ShowDialog is not disposed automatically.
                        widgetDisplay2.ShowDialog();
                        widgetDisplay2.Dispose();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_Help_buy".ToLower())
				    {
					    // Buy program.
                        System.Diagnostics.Process ProcessName = new System.Diagnostics.Process( );
                        ProcessName.StartInfo.FileName    = "http://www.vendor.example/buynowPing_xPert.aspx";
                        // Each web item starts a process for its page; a failure to start lands in
                        // the catch below and is shown in a message box.
                        ProcessName.Start();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_HelpNow/Menu1Jump_Help_Help1".ToLower())
                    {
					    // Help One.
                        System.Diagnostics.Process ProcessName = new System.Diagnostics.Process( );
                        ProcessName.StartInfo.FileName    = "http://www.vendor.example/Ping_xPert_Help.aspx";
                        ProcessName.Start();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_HelpNow/Menu1Jump_Help_SinglePing1".ToLower())
                    {
					    // Help Single Ping.
                        System.Diagnostics.Process ProcessName = new System.Diagnostics.Process( );
                        ProcessName.StartInfo.FileName    = "http://www.vendor.example/Ping_xPert_Help_SinglePing.aspx";
                        ProcessName.Start();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_HelpNow/Menu1Jump_Help_GroupPing1".ToLower())
                    {
					    // Help GroupPing.
                        System.Diagnostics.Process ProcessName = new System.Diagnostics.Process( );
                        ProcessName.StartInfo.FileName    = "http://www.vendor.example/Ping_xPert_Help_GroupPing.aspx";
                        ProcessName.Start();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_HelpNow/Menu1Jump_Help_RangePing1".ToLower())
                    {
					    // Help RangePing.
                        System.Diagnostics.Process ProcessName = new System.Diagnostics.Process( );
                        ProcessName.StartInfo.FileName    = "http://www.vendor.example/Ping_xPert_Help_RangePing.aspx";
                        ProcessName.Start();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_HelpNow/Menu1Jump_Help_FAQ1".ToLower())
                    {
					    // Help FAQ.
                        System.Diagnostics.Process ProcessName = new System.Diagnostics.Process( );
                        ProcessName.StartInfo.FileName    = "http://www.vendor.example/Ping_xPert_Help_FAQ.aspx";
                        ProcessName.Start();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_Help_Support".ToLower())
				    {
					    // Support.
                        System.Diagnostics.Process ProcessName = new System.Diagnostics.Process( );
                        ProcessName.StartInfo.FileName    = "http://www.vendor.example/Ping_xPert_Help_Support.aspx";
                        ProcessName.Start();
				    }

                    if (e.MenuItem.FullName.ToLower() == "Menu1Jump_Help/Menu1Jump_Help_about".ToLower())
                    {
                        // Open window for Aboout.
                        AboutBox    widgetDisplay2 = new AboutBox();

                        widgetDisplay2.Left             = 200;
                        widgetDisplay2.Top              = 400;
                        // Modal like the registration box, and disposed as soon as it closes.
                        widgetDisplay2.ShowDialog();
                        widgetDisplay2.Dispose();
                    }
                }
                catch (System.Exception ex)
                {
                    // A failure in any action above is reported with the startup failure caption
                    // instead of propagating to the menu component.
                    System.Windows.Forms.MessageBox.Show(
                        ex.Message,
                        caption1,
                        buttons1, icon1);
                }


			}

			/// <summary>
			/// Dispatches on ItemName in lower case; a null ItemName gives null, which matches no
			/// case and does nothing.
			/// </summary>
			private void qtbToolbar_MenuItemActivated(object sender, Qios.DevSuite.Components.QMenuEventArgs e)
			{
				SetStatusBar(e, "activated");

				switch ( e.MenuItem.ItemName?.ToLower() )
                {
                    case "openwelcome" :
                    {
                        // Unlike the File menu item, this opens a new pad without checking
                        // haveFRMTask1.
                        FrmTask1    widgetDisplay1 = new FrmTask1();

                        widgetDisplay1.MdiParent     = this;
                        widgetDisplay1.WindowState  = FormWindowState.Maximized;
                        widgetDisplay1.Show();
                        break;
                    }
				}
			}

			/// <summary>
			/// Turns one menu event into one status line; null items and separators add nothing to
			/// the queue.
			/// </summary>
			private void SetStatusBar(Qios.DevSuite.Components.QMenuEventArgs e, string action)
			{
				if(e.MenuItem != null && !e.MenuItem.IsSeparator)
				{
					// Strips mnemonic ampersands, so "&File" becomes "File"; a null or empty title
					// becomes "(no title)".
					string	sTitle = ((e.MenuItem.Title != null) && (e.MenuItem.Title != "") ? e.MenuItem.Title.Replace("&", "") : "(no title)");
					string	sFormat = (e.Expanded ? "Item {0} is {1} with expansion via {2}" : "Item {0} is {1} via {2}");
					// Selecting the File menu without expansion produces "Item File is selected
					// via " followed by the activation type.
					string	sMessage = string.Format(sFormat, sTitle, action, e.ActivationType);

					m_oStatusBarQueue.Enqueue(sMessage); // add text to queue
				}
			}

			/// <summary>
			/// These handlers differ only in the action word they pass to SetStatusBar.
			/// </summary>
			private void Object_MenuItemSelected(object sender, Qios.DevSuite.Components.QMenuEventArgs e)
			{
				SetStatusBar(e, "selected");
			}

			private void Object_MenuItemActivating(object sender, Qios.DevSuite.Components.QMenuCancelEventArgs e)
			{
				SetStatusBar(e, "activating");
			}

			private void Object_MenuShowed(object sender, Qios.DevSuite.Components.QMenuEventArgs e)
			{
				SetStatusBar(e, "showed");
			}

			private void Object_MenuShowing(object sender, Qios.DevSuite.Components.QMenuCancelEventArgs e)
			{
				SetStatusBar(e, "showing");
			}

			private void Object_MenuItemActivated(object sender, Qios.DevSuite.Components.QMenuEventArgs e)
			{
				SetStatusBar(e, "activated");
			}

            private void qpmPersistenceManager_PersistableHostRequested(object sender, Qios.DevSuite.Components.QPersistenceEventArgs e)
            {
            
            }
        #endregion

        private void qMainMenu1_ParentChanged(object sender, System.EventArgs e)
        {
        
        }

        private void qtbToolbar_Click(object sender, System.EventArgs e)
        {
        
        }

        private void qMainMenu1_Click(object sender, System.EventArgs e)
        {
        
        }

        private void FrmMain_Load(object sender, System.EventArgs e)
        {			

        }

        /// <summary>
        /// Runs for every close request, including Close from the Exit item; the locals shadow the
        /// fields of the same names, so the startup box settings stay unchanged.
        /// </summary>
        private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            string  caption1     = "Exit from Ping-xPert";
            string  message1     = "Are you sure you want to close Ping-xPert?";
            MessageBoxButtons   buttons1     = MessageBoxButtons.YesNo;
            MessageBoxIcon      icon1        = MessageBoxIcon.Question;

            // Button2 makes No the default answer, so pressing Enter keeps the window open.
            if (MessageBox.Show(message1, caption1, buttons1, icon1,
                MessageBoxDefaultButton.Button2,
                MessageBoxOptions.ServiceNotification) == DialogResult.No)
            {
                // Cancelling keeps the window open; answering Yes lets the close continue.
                e.Cancel = true;
            }
        }

        private void FrmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        
        }

        private void qsbStatusBar_Click(object sender, System.EventArgs e)
        {
        
        }

        // Check for the Sequence number and Add an account if required.
        private bool CheckSequenceNumber()
        {
            // True whenever nothing throws, including when offline or when number or account
            // creation reports failure; only an exception yields false, after message 120.
            bool        result      = false;

            try
            {
                // OnLine comes from resolving the configured DNS name; when offline, every number
                // and account step is skipped.
                ER_Data.OnLine =  ER_Util.Get_DNS(ER_Data.CNGDBDNS);

                if (ER_Data.OnLine)
                {
                    PingxPertSequence = ER_Data.L006ERNumber;

                    // Session Adjustment.
                    if (ER_Data.NowSeq == "Yes")
                    {
                        // The NowSeq switch discards the stored number so that a new one is
                        // requested in this session.
                        PingxPertSequence = "0";
                        ER_Data.L006ERNumber = "0";
                    }

                    if (PingxPertSequence == "0")
                    {
                        if(ER_Util.NewPingxPertSequenceNumber())
                        {
                            // On success the new number and app id are read back from ER_Data
                            // before the account is created with them.
                            PingxPertSequence   = ER_Data.L006ERNumber;

                            erApp_ID            = ER_Data.L008ERAppId;

                            // Create an Account.
                            haveAccount         = ER_Util.NewPingxPertAccount(ER_Data.L006ERNumber,
                                                                              ER_Data.L008ERAppId);
                        }

                    }
                    else
                    {
                        // With a stored number, an account is created only when ER_Data reports
                        // none yet ("N").
                        if (ER_Data.L015ERHaveAccount == "N")
                        {
                            haveAccount     = ER_Util.NewPingxPertAccount(ER_Data.L006ERNumber, ER_Data.L008ERAppId);
                        }
                    }
                }

                result              = true;

            }
            catch
            {
                result1 = System.Windows.Forms.MessageBox.Show(
                        msg120,
                        caption1,
                        buttons1, icon1); 
                result              = false;
            }

            return result;
        }

        // Determine if free period or not.
        private string CheckFreePeriod()
        {
            // An empty result tells the constructor to show no caption and no over-limit box.
            string  workMessage = "";

            try
            {
                erPaid = ER_Data.L007ERPaidUp.ToUpper();      
            }
            catch
            {
                // A paid flag that cannot be read counts as unpaid.
                erPaid = "N";
            }
            

            try
            {

                differenceInDays = ER_Util.howManyDays();

                // Adjust for debug
                if (ER_Data.Now5 != "")
                {
                    // Debug overrides: Now5 forces 5 days, and NowOver, checked second, wins with
                    // 0 when both are set.
                    differenceInDays     = 5;
                }

                if (ER_Data.NowOver != "")
                {
                    differenceInDays     = 0;
                }

                // Worked cases: -1 gives "", 5 gives "Free Version -- 5 Days Left", and 0 re-reads
                // the paid flag, giving "" for "N" and "Registered." for any other value.
                if (differenceInDays != -1)
                {
                    if (differenceInDays != 0)
                    {
                        workMessage = "Free Version -- " + differenceInDays.ToString() + " Days Left";
                    }
                    else
                    {
                        try
                        {
                            erPaid = ER_Data.L007ERPaidUp.ToUpper();      
                        }
                        catch
                        {
                            erPaid     = "";
                            workMessage= "";
                        }

                        if (erPaid ==  "N")
                        {
                            workMessage = "";
                        }
                        else
                        {
                            workMessage = "Registered.";
                        }
                    }

                    // The splash runs only when days remain; it never runs for 0, or for -1, which
                    // the outer test excludes.
                    if (ER_Data.L012SplashMessage == "Y")
                    {
                        if (differenceInDays != 0)
                        {
                            ibResult = ER_Util.showHowManyDays(differenceInDays);
                        }
                    }
                }
                else
                {
                    workMessage = "";
                }
            }
            catch (System.Exception ex)
            {
                string  exposMsg    = " " + ex.Message.ToString();
                result1 = System.Windows.Forms.MessageBox.Show(
                                msg121,
                                caption1,
                                buttons1, icon1);
                // Any failure returns "", which the constructor treats as no over-limit box.
                workMessage = "";
            }

            return workMessage;
        }

    }
}
