using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Qios.DevSuite.Components;

namespace EVTERO
{
	public partial class FrmTask1 : System.Windows.Forms.Form
	{
		public FrmTask1()
		{
			InitializeComponent();
			SetSpecialGroup();
			SetDataGridView();
			// Fills FrmTask1.globalIPValuesTab2 from the Tab 2 settings once; later edits refill it.
			qTab2PingCount_TextChanged(this, EventArgs.Empty);
		}

		#region Pad state

		private AutoResetEvent resetEventTab1 = new AutoResetEvent(false);
		private AutoResetEvent resetEventTab2 = new AutoResetEvent(false);
		private AutoResetEvent resetEventTab3 = new AutoResetEvent(false);

		private string PrintError = "Printing error";
		private string PrintErrorCaption = "Ping-xPert Printing";
		private MessageBoxButtons PrintErrorButtons = MessageBoxButtons.OK;
		private MessageBoxIcon PrintErrorIcon = MessageBoxIcon.Error;
		private DGPrinter gridPrintProc;

		private string m_sLastTheme;
		private string TAB1HOST_IP = "";
		private double TAB3START_IP;
		private double TAB3END_IP;
		private double TAB3CURRENT_IP;

		private int pingsSentTab1;
		private int errorIPCountTab1;
		private int errorPercentageTab1;
		private string reasonTab1 = "";
		private string isFragmentedTab1 = "No";
		private bool Tab1cancel;

		private int pingsSentTab2;
		private int errorIPCountTab2;
		private int errorPercentageTab2;
		private string reasonTab2 = "";
		private string isFragmentedTab2 = "No";
		private bool Tab2cancel;

		private int pingsSentTab3;
		private int errorIPCountTab3;
		private int errorPercentageTab3;
		private string reasonTab3 = "";
		private string isFragmentedTab3 = "No";
		private bool Tab3cancel;

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SidebarMenu_Top = new Qios.DevSuite.Components.QExplorerBar();
			this.qeiPingTasks = new Qios.DevSuite.Components.QMenuItem(this.components);
			this.qeiTALBEREN_0_Tab1 = new Qios.DevSuite.Components.QMenuItem(this.components);
			this.qeiTALBEREN_0_Tab2 = new Qios.DevSuite.Components.QMenuItem(this.components);
			this.qeiTALBEREN_0_Tab3 = new Qios.DevSuite.Components.QMenuItem(this.components);
			this.qtcTask1 = new Qios.DevSuite.Components.QTabControl();
			this.qtpTALBEREN_0_Tab1 = new Qios.DevSuite.Components.QTabPage();
			this.qtpTALBEREN_0_Tab2 = new Qios.DevSuite.Components.QTabPage();
			this.qtpTALBEREN_0_Tab3 = new Qios.DevSuite.Components.QTabPage();
			this.qtpTALBEREN_0_Tab4 = new Qios.DevSuite.Components.QTabPage();
			this.qmlMarkupLabel = new Qios.DevSuite.Components.QMarkupLabel();
			this.lblTab1HostName = new System.Windows.Forms.Label();
			this.qTab1HostName = new System.Windows.Forms.TextBox();
			this.lblTab1HostDescr = new System.Windows.Forms.Label();
			this.qTab1HostDescr = new System.Windows.Forms.TextBox();
			this.qTab1IPList = new System.Windows.Forms.ListBox();
			this.qTAB1NeedIPLabel1 = new System.Windows.Forms.Label();
			this.qTAB1NeedIPLabel2 = new System.Windows.Forms.Label();
			this.lblTab1PingCount = new System.Windows.Forms.Label();
			this.qTab1PingCount = new EVTERO.ER_NumericBox();
			this.lblTab1DeadCount = new System.Windows.Forms.Label();
			this.qTab1DeadCount = new EVTERO.ER_NumericBox();
			this.lblTab1TTL = new System.Windows.Forms.Label();
			this.qTab1TTL = new EVTERO.ER_NumericBox();
			this.lblTab1SendBuffer = new System.Windows.Forms.Label();
			this.qTab1SendBuffer = new EVTERO.ER_NumericBox();
			this.lblTab1SendInterval = new System.Windows.Forms.Label();
			this.qTab1SendInterval = new EVTERO.ER_NumericBox();
			this.lblTab1TimeOut = new System.Windows.Forms.Label();
			this.qTab1TimeOut = new EVTERO.ER_NumericBox();
			this.qTab1Fragment_Yes = new System.Windows.Forms.CheckBox();
			this.qTab1StartPing = new System.Windows.Forms.Button();
			this.qTab1CancelPing = new System.Windows.Forms.Button();
			this.qTab1Copy = new System.Windows.Forms.Button();
			this.qTab1Print = new System.Windows.Forms.Button();
			this.qTab1PrintPreview = new System.Windows.Forms.Button();
			this.btTab1Done = new System.Windows.Forms.Button();
			this.lblTab1PingingCounter = new System.Windows.Forms.Label();
			this.qTab1PingingCounter = new System.Windows.Forms.Label();
			this.Tab1dataGridView1 = new System.Windows.Forms.DataGridView();
			this.lblTab2HostName = new System.Windows.Forms.Label();
			this.qTab2HostName = new System.Windows.Forms.TextBox();
			this.lblTab2HostDescr = new System.Windows.Forms.Label();
			this.qTab2HostDescr = new System.Windows.Forms.TextBox();
			this.qTab2IPList = new System.Windows.Forms.ListBox();
			this.qTAB2NeedIPLabel1 = new System.Windows.Forms.Label();
			this.qTAB2NeedIPLabel2 = new System.Windows.Forms.Label();
			this.qTab2IPListSelectAll = new System.Windows.Forms.Button();
			this.Tab2dataGridView3 = new System.Windows.Forms.DataGridView();
			this.qTab2RemoveIP = new System.Windows.Forms.Button();
			this.qTab2RemoveAllIP = new System.Windows.Forms.Button();
			this.qGroupSave = new System.Windows.Forms.Button();
			this.qGroupRestore = new System.Windows.Forms.Button();
			this.qGroupLoad = new System.Windows.Forms.Button();
			this.qGroupDelete = new System.Windows.Forms.Button();
			this.lblTab2PingCount = new System.Windows.Forms.Label();
			this.qTab2PingCount = new EVTERO.ER_NumericBox();
			this.lblTab2DeadCount = new System.Windows.Forms.Label();
			this.qTab2DeadCount = new EVTERO.ER_NumericBox();
			this.lblTab2TTL = new System.Windows.Forms.Label();
			this.qTab2TTL = new EVTERO.ER_NumericBox();
			this.lblTab2SendBuffer = new System.Windows.Forms.Label();
			this.qTab2SendBuffer = new EVTERO.ER_NumericBox();
			this.lblTab2SendInterval = new System.Windows.Forms.Label();
			this.qTab2SendInterval = new EVTERO.ER_NumericBox();
			this.lblTab2TimeOut = new System.Windows.Forms.Label();
			this.qTab2TimeOut = new EVTERO.ER_NumericBox();
			this.qTab2Fragment_Yes = new System.Windows.Forms.CheckBox();
			this.qTab2StartPing = new System.Windows.Forms.Button();
			this.qTab2CancelPing = new System.Windows.Forms.Button();
			this.qTab2Copy = new System.Windows.Forms.Button();
			this.qTab2Print = new System.Windows.Forms.Button();
			this.qTab2PrintPreview = new System.Windows.Forms.Button();
			this.btTab2Done = new System.Windows.Forms.Button();
			this.lblTab2PingingCounter = new System.Windows.Forms.Label();
			this.qTab2PingingCounter = new System.Windows.Forms.Label();
			this.Tab2dataGridView1 = new System.Windows.Forms.DataGridView();
			this.lblTab3StartIP = new System.Windows.Forms.Label();
			this.qTab3StartIP = new System.Windows.Forms.TextBox();
			this.lblTab3EndIP = new System.Windows.Forms.Label();
			this.qTab3EndIP = new System.Windows.Forms.TextBox();
			this.lblTAB3TotalRange = new System.Windows.Forms.Label();
			this.qTAB3TotalRange = new System.Windows.Forms.Label();
			this.lblTab3HostDescr = new System.Windows.Forms.Label();
			this.qTab3HostDescr = new System.Windows.Forms.TextBox();
			this.lblTab3PingCount = new System.Windows.Forms.Label();
			this.qTab3PingCount = new EVTERO.ER_NumericBox();
			this.lblTab3DeadCount = new System.Windows.Forms.Label();
			this.qTab3DeadCount = new EVTERO.ER_NumericBox();
			this.lblTab3TTL = new System.Windows.Forms.Label();
			this.qTab3TTL = new EVTERO.ER_NumericBox();
			this.lblTab3SendBuffer = new System.Windows.Forms.Label();
			this.qTab3SendBuffer = new EVTERO.ER_NumericBox();
			this.lblTab3SendInterval = new System.Windows.Forms.Label();
			this.qTab3SendInterval = new EVTERO.ER_NumericBox();
			this.lblTab3TimeOut = new System.Windows.Forms.Label();
			this.qTab3TimeOut = new EVTERO.ER_NumericBox();
			this.qTab3Fragment_Yes = new System.Windows.Forms.CheckBox();
			this.qTab3StartPing = new System.Windows.Forms.Button();
			this.qTab3CancelPing = new System.Windows.Forms.Button();
			this.qTab3Resolve = new System.Windows.Forms.Button();
			this.qTab3Copy = new System.Windows.Forms.Button();
			this.qTab3Print = new System.Windows.Forms.Button();
			this.qTab3PrintPreview = new System.Windows.Forms.Button();
			this.btTab3Done = new System.Windows.Forms.Button();
			this.lblTab3PingingCounter = new System.Windows.Forms.Label();
			this.qTab3PingingCounter = new System.Windows.Forms.Label();
			this.Tab3dataGridView1 = new System.Windows.Forms.DataGridView();
			this.qTab4Print = new System.Windows.Forms.Button();
			this.qTab4PrintPreview = new System.Windows.Forms.Button();
			this.Tab4Datagrid = new System.Windows.Forms.DataGridView();
			this.Tab1Grid1PrintDocument = new System.Drawing.Printing.PrintDocument();
			this.Tab2Grid1PrintDocument = new System.Drawing.Printing.PrintDocument();
			this.Tab3Grid1PrintDocument = new System.Drawing.Printing.PrintDocument();
			this.Tab4Grid1PrintDocument = new System.Drawing.Printing.PrintDocument();
			((System.ComponentModel.ISupportInitialize)(this.Tab1dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab2dataGridView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab2dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab3dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab4Datagrid)).BeginInit();
			this.qtcTask1.SuspendLayout();
			this.qtpTALBEREN_0_Tab1.SuspendLayout();
			this.qtpTALBEREN_0_Tab2.SuspendLayout();
			this.qtpTALBEREN_0_Tab3.SuspendLayout();
			this.qtpTALBEREN_0_Tab4.SuspendLayout();
			this.SuspendLayout();
			//
			// SidebarMenu_Top
			//
			this.SidebarMenu_Top.Dock = System.Windows.Forms.DockStyle.Left;
			this.SidebarMenu_Top.Location = new System.Drawing.Point(0, 0);
			this.SidebarMenu_Top.MenuItems.AddRange(new Qios.DevSuite.Components.QMenuItem[] {
				this.qeiPingTasks});
			this.SidebarMenu_Top.Name = "SidebarMenu_Top";
			this.SidebarMenu_Top.Size = new System.Drawing.Size(160, 641);
			this.SidebarMenu_Top.TabIndex = 0;
			this.SidebarMenu_Top.MenuItemActivated += new Qios.DevSuite.Components.QMenuEventHandler(this.ExplorerBar1_MenuItemActivated);
			this.SidebarMenu_Top.ColorsChanged += new System.EventHandler(this.ExplorerBar1_ColorsChanged);
			//
			// qeiPingTasks
			//
			this.qeiPingTasks.ItemName = "PingTasks";
			this.qeiPingTasks.MenuItems.AddRange(new Qios.DevSuite.Components.QMenuItem[] {
				this.qeiTALBEREN_0_Tab1,
				this.qeiTALBEREN_0_Tab2,
				this.qeiTALBEREN_0_Tab3});
			this.qeiPingTasks.Title = "Ping Tasks";
			//
			// qeiTALBEREN_0_Tab1
			//
			this.qeiTALBEREN_0_Tab1.ItemName = "SinglePing";
			this.qeiTALBEREN_0_Tab1.Title = "Single Ping";
			this.qeiTALBEREN_0_Tab1.ToolTip = "Single Ping";
			//
			// qeiTALBEREN_0_Tab2
			//
			this.qeiTALBEREN_0_Tab2.ItemName = "GroupPing";
			this.qeiTALBEREN_0_Tab2.Title = "Group Ping";
			this.qeiTALBEREN_0_Tab2.ToolTip = "Group Ping";
			//
			// qeiTALBEREN_0_Tab3
			//
			this.qeiTALBEREN_0_Tab3.ItemName = "RangePing";
			this.qeiTALBEREN_0_Tab3.Title = "Range Ping";
			this.qeiTALBEREN_0_Tab3.ToolTip = "Range Ping";
			//
			// qtcTask1
			//
			this.qtcTask1.Controls.Add(this.qtpTALBEREN_0_Tab1);
			this.qtcTask1.Controls.Add(this.qtpTALBEREN_0_Tab2);
			this.qtcTask1.Controls.Add(this.qtpTALBEREN_0_Tab3);
			this.qtcTask1.Controls.Add(this.qtpTALBEREN_0_Tab4);
			this.qtcTask1.ActiveTabPage = this.qtpTALBEREN_0_Tab1;
			this.qtcTask1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qtcTask1.Location = new System.Drawing.Point(160, 0);
			this.qtcTask1.Name = "qtcTask1";
			this.qtcTask1.Size = new System.Drawing.Size(824, 641);
			this.qtcTask1.TabIndex = 1;
			this.qtcTask1.ActivePageChanged += new Qios.DevSuite.Components.QTabPageChangeEventHandler(this.qtcTask1_ActivePageChanged);
			this.qtcTask1.HotPageChanged += new Qios.DevSuite.Components.QTabPageChangeEventHandler(this.qtcTask1_HotPageChanged);
			//
			// qtpTALBEREN_0_Tab1
			//
			this.qtpTALBEREN_0_Tab1.Size = new System.Drawing.Size(820, 600);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1HostName);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1HostName);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1HostDescr);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1HostDescr);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1IPList);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTAB1NeedIPLabel1);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTAB1NeedIPLabel2);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1PingCount);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1PingCount);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1DeadCount);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1DeadCount);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1TTL);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1TTL);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1SendBuffer);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1SendBuffer);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1SendInterval);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1SendInterval);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1TimeOut);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1TimeOut);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1Fragment_Yes);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1StartPing);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1CancelPing);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1Copy);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1Print);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1PrintPreview);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.btTab1Done);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.lblTab1PingingCounter);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.qTab1PingingCounter);
			this.qtpTALBEREN_0_Tab1.Controls.Add(this.Tab1dataGridView1);
			this.qtpTALBEREN_0_Tab1.Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(16, 16).GetHicon());
			this.qtpTALBEREN_0_Tab1.Name = "qtpTALBEREN_0_Tab1";
			this.qtpTALBEREN_0_Tab1.Text = "Single Ping";
			this.qtpTALBEREN_0_Tab1.Paint += new System.Windows.Forms.PaintEventHandler(this.QTabPage_Paint);
			//
			// qtpTALBEREN_0_Tab2
			//
			this.qtpTALBEREN_0_Tab2.Size = new System.Drawing.Size(820, 600);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2HostName);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2HostName);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2HostDescr);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2HostDescr);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2IPList);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTAB2NeedIPLabel1);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTAB2NeedIPLabel2);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2IPListSelectAll);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.Tab2dataGridView3);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2RemoveIP);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2RemoveAllIP);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qGroupSave);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qGroupRestore);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qGroupLoad);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qGroupDelete);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2PingCount);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2PingCount);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2DeadCount);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2DeadCount);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2TTL);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2TTL);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2SendBuffer);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2SendBuffer);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2SendInterval);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2SendInterval);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2TimeOut);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2TimeOut);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2Fragment_Yes);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2StartPing);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2CancelPing);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2Copy);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2Print);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2PrintPreview);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.btTab2Done);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.lblTab2PingingCounter);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.qTab2PingingCounter);
			this.qtpTALBEREN_0_Tab2.Controls.Add(this.Tab2dataGridView1);
			this.qtpTALBEREN_0_Tab2.Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(16, 16).GetHicon());
			this.qtpTALBEREN_0_Tab2.Name = "qtpTALBEREN_0_Tab2";
			this.qtpTALBEREN_0_Tab2.Text = "Group Ping";
			this.qtpTALBEREN_0_Tab2.Paint += new System.Windows.Forms.PaintEventHandler(this.QTabPage_Paint);
			//
			// qtpTALBEREN_0_Tab3
			//
			this.qtpTALBEREN_0_Tab3.Size = new System.Drawing.Size(820, 600);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3StartIP);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3StartIP);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3EndIP);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3EndIP);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTAB3TotalRange);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTAB3TotalRange);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3HostDescr);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3HostDescr);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3PingCount);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3PingCount);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3DeadCount);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3DeadCount);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3TTL);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3TTL);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3SendBuffer);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3SendBuffer);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3SendInterval);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3SendInterval);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3TimeOut);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3TimeOut);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3Fragment_Yes);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3StartPing);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3CancelPing);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3Resolve);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3Copy);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3Print);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3PrintPreview);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.btTab3Done);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.lblTab3PingingCounter);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.qTab3PingingCounter);
			this.qtpTALBEREN_0_Tab3.Controls.Add(this.Tab3dataGridView1);
			this.qtpTALBEREN_0_Tab3.Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(16, 16).GetHicon());
			this.qtpTALBEREN_0_Tab3.Name = "qtpTALBEREN_0_Tab3";
			this.qtpTALBEREN_0_Tab3.Text = "Range Ping";
			this.qtpTALBEREN_0_Tab3.Paint += new System.Windows.Forms.PaintEventHandler(this.QTabPage_Paint);
			//
			// qtpTALBEREN_0_Tab4
			//
			this.qtpTALBEREN_0_Tab4.Size = new System.Drawing.Size(820, 600);
			this.qtpTALBEREN_0_Tab4.Controls.Add(this.qTab4Print);
			this.qtpTALBEREN_0_Tab4.Controls.Add(this.qTab4PrintPreview);
			this.qtpTALBEREN_0_Tab4.Controls.Add(this.Tab4Datagrid);
			this.qtpTALBEREN_0_Tab4.Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(16, 16).GetHicon());
			this.qtpTALBEREN_0_Tab4.Name = "qtpTALBEREN_0_Tab4";
			this.qtpTALBEREN_0_Tab4.Text = "Ping Summaries";
			this.qtpTALBEREN_0_Tab4.Paint += new System.Windows.Forms.PaintEventHandler(this.QTabPage_Paint);
			//
			// lblTab1HostName
			//
			this.lblTab1HostName.AutoSize = true;
			this.lblTab1HostName.Location = new System.Drawing.Point(10, 38);
			this.lblTab1HostName.Name = "lblTab1HostName";
			this.lblTab1HostName.Text = "Host Name / IP:";
			//
			// qTab1HostName
			//
			this.qTab1HostName.AllowDrop = true;
			this.qTab1HostName.Location = new System.Drawing.Point(120, 35);
			this.qTab1HostName.Name = "qTab1HostName";
			this.qTab1HostName.Size = new System.Drawing.Size(200, 20);
			this.qTab1HostName.TabIndex = 1;
			this.qTab1HostName.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tab1HostName_Drop);
			this.qTab1HostName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tab1HostName_KeyPress);
			this.qTab1HostName.Leave += new System.EventHandler(this.Tab1HostName_Leave);
			this.qTab1HostName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Tab1HostName_MouseClick);
			//
			// lblTab1HostDescr
			//
			this.lblTab1HostDescr.AutoSize = true;
			this.lblTab1HostDescr.Location = new System.Drawing.Point(340, 38);
			this.lblTab1HostDescr.Name = "lblTab1HostDescr";
			this.lblTab1HostDescr.Text = "Description:";
			//
			// qTab1HostDescr
			//
			this.qTab1HostDescr.Location = new System.Drawing.Point(420, 35);
			this.qTab1HostDescr.Name = "qTab1HostDescr";
			this.qTab1HostDescr.Size = new System.Drawing.Size(240, 20);
			this.qTab1HostDescr.TabIndex = 2;
			//
			// qTab1IPList
			//
			this.qTab1IPList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.qTab1IPList.FormattingEnabled = true;
			this.qTab1IPList.Location = new System.Drawing.Point(120, 63);
			this.qTab1IPList.Name = "qTab1IPList";
			this.qTab1IPList.Size = new System.Drawing.Size(200, 56);
			this.qTab1IPList.TabIndex = 3;
			this.qTab1IPList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Tab1IPList_DrawItem);
			this.qTab1IPList.SelectedIndexChanged += new System.EventHandler(this.qTab1IPList_SelectedIndexChanged);
			//
			// qTAB1NeedIPLabel1
			//
			this.qTAB1NeedIPLabel1.AutoSize = true;
			this.qTAB1NeedIPLabel1.Location = new System.Drawing.Point(340, 66);
			this.qTAB1NeedIPLabel1.Name = "qTAB1NeedIPLabel1";
			this.qTAB1NeedIPLabel1.Text = "More than one IP found:";
			this.qTAB1NeedIPLabel1.Visible = false;
			//
			// qTAB1NeedIPLabel2
			//
			this.qTAB1NeedIPLabel2.AutoSize = true;
			this.qTAB1NeedIPLabel2.Location = new System.Drawing.Point(340, 84);
			this.qTAB1NeedIPLabel2.Name = "qTAB1NeedIPLabel2";
			this.qTAB1NeedIPLabel2.Text = "click the one to ping";
			this.qTAB1NeedIPLabel2.Visible = false;
			//
			// lblTab1PingCount
			//
			this.lblTab1PingCount.AutoSize = true;
			this.lblTab1PingCount.Location = new System.Drawing.Point(10, 133);
			this.lblTab1PingCount.Name = "lblTab1PingCount";
			this.lblTab1PingCount.Text = "Pings (0 = no end):";
			//
			// qTab1PingCount
			//
			this.qTab1PingCount.Location = new System.Drawing.Point(120, 130);
			this.qTab1PingCount.Name = "qTab1PingCount";
			this.qTab1PingCount.Size = new System.Drawing.Size(70, 20);
			this.qTab1PingCount.TabIndex = 4;
			this.qTab1PingCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
			//
			// lblTab1DeadCount
			//
			this.lblTab1DeadCount.AutoSize = true;
			this.lblTab1DeadCount.Location = new System.Drawing.Point(210, 133);
			this.lblTab1DeadCount.Name = "lblTab1DeadCount";
			this.lblTab1DeadCount.Text = "Dead after lost:";
			//
			// qTab1DeadCount
			//
			this.qTab1DeadCount.Location = new System.Drawing.Point(300, 130);
			this.qTab1DeadCount.Name = "qTab1DeadCount";
			this.qTab1DeadCount.Size = new System.Drawing.Size(70, 20);
			this.qTab1DeadCount.TabIndex = 5;
			this.qTab1DeadCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
			//
			// lblTab1TTL
			//
			this.lblTab1TTL.AutoSize = true;
			this.lblTab1TTL.Location = new System.Drawing.Point(390, 133);
			this.lblTab1TTL.Name = "lblTab1TTL";
			this.lblTab1TTL.Text = "TTL:";
			//
			// qTab1TTL
			//
			this.qTab1TTL.Location = new System.Drawing.Point(470, 130);
			this.qTab1TTL.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.qTab1TTL.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.qTab1TTL.Name = "qTab1TTL";
			this.qTab1TTL.Size = new System.Drawing.Size(70, 20);
			this.qTab1TTL.TabIndex = 6;
			this.qTab1TTL.Value = new decimal(new int[] { 128, 0, 0, 0 });
			//
			// lblTab1SendBuffer
			//
			this.lblTab1SendBuffer.AutoSize = true;
			this.lblTab1SendBuffer.Location = new System.Drawing.Point(10, 161);
			this.lblTab1SendBuffer.Name = "lblTab1SendBuffer";
			this.lblTab1SendBuffer.Text = "Buffer (bytes):";
			//
			// qTab1SendBuffer
			//
			this.qTab1SendBuffer.Location = new System.Drawing.Point(120, 158);
			this.qTab1SendBuffer.Maximum = new decimal(new int[] { 65500, 0, 0, 0 });
			this.qTab1SendBuffer.Name = "qTab1SendBuffer";
			this.qTab1SendBuffer.Size = new System.Drawing.Size(70, 20);
			this.qTab1SendBuffer.TabIndex = 7;
			this.qTab1SendBuffer.Value = new decimal(new int[] { 32, 0, 0, 0 });
			//
			// lblTab1SendInterval
			//
			this.lblTab1SendInterval.AutoSize = true;
			this.lblTab1SendInterval.Location = new System.Drawing.Point(210, 161);
			this.lblTab1SendInterval.Name = "lblTab1SendInterval";
			this.lblTab1SendInterval.Text = "Interval (ms):";
			//
			// qTab1SendInterval
			//
			this.qTab1SendInterval.Location = new System.Drawing.Point(300, 158);
			this.qTab1SendInterval.Name = "qTab1SendInterval";
			this.qTab1SendInterval.Size = new System.Drawing.Size(70, 20);
			this.qTab1SendInterval.TabIndex = 8;
			this.qTab1SendInterval.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			//
			// lblTab1TimeOut
			//
			this.lblTab1TimeOut.AutoSize = true;
			this.lblTab1TimeOut.Location = new System.Drawing.Point(390, 161);
			this.lblTab1TimeOut.Name = "lblTab1TimeOut";
			this.lblTab1TimeOut.Text = "Time-out (ms):";
			//
			// qTab1TimeOut
			//
			this.qTab1TimeOut.Location = new System.Drawing.Point(470, 158);
			this.qTab1TimeOut.Name = "qTab1TimeOut";
			this.qTab1TimeOut.Size = new System.Drawing.Size(70, 20);
			this.qTab1TimeOut.TabIndex = 9;
			this.qTab1TimeOut.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			//
			// qTab1Fragment_Yes
			//
			this.qTab1Fragment_Yes.AutoSize = true;
			this.qTab1Fragment_Yes.Location = new System.Drawing.Point(560, 160);
			this.qTab1Fragment_Yes.Name = "qTab1Fragment_Yes";
			this.qTab1Fragment_Yes.TabIndex = 10;
			this.qTab1Fragment_Yes.Text = "Don't fragment";
			//
			// qTab1StartPing
			//
			this.qTab1StartPing.Location = new System.Drawing.Point(10, 192);
			this.qTab1StartPing.Name = "qTab1StartPing";
			this.qTab1StartPing.Size = new System.Drawing.Size(80, 23);
			this.qTab1StartPing.TabIndex = 11;
			this.qTab1StartPing.Text = "Start";
			this.qTab1StartPing.Click += new System.EventHandler(this.Tab1StartPing_Click);
			//
			// qTab1CancelPing
			//
			this.qTab1CancelPing.Location = new System.Drawing.Point(95, 192);
			this.qTab1CancelPing.Name = "qTab1CancelPing";
			this.qTab1CancelPing.Size = new System.Drawing.Size(80, 23);
			this.qTab1CancelPing.TabIndex = 12;
			this.qTab1CancelPing.Text = "Cancel";
			this.qTab1CancelPing.Click += new System.EventHandler(this.Tab1CancelPing_Click);
			//
			// qTab1Copy
			//
			this.qTab1Copy.Location = new System.Drawing.Point(180, 192);
			this.qTab1Copy.Name = "qTab1Copy";
			this.qTab1Copy.Size = new System.Drawing.Size(80, 23);
			this.qTab1Copy.TabIndex = 13;
			this.qTab1Copy.Text = "Copy";
			this.qTab1Copy.Click += new System.EventHandler(this.qTab1Copy_Click);
			//
			// qTab1Print
			//
			this.qTab1Print.Location = new System.Drawing.Point(265, 192);
			this.qTab1Print.Name = "qTab1Print";
			this.qTab1Print.Size = new System.Drawing.Size(80, 23);
			this.qTab1Print.TabIndex = 14;
			this.qTab1Print.Text = "Print";
			this.qTab1Print.Click += new System.EventHandler(this.PrintTab1_Click);
			//
			// qTab1PrintPreview
			//
			this.qTab1PrintPreview.Location = new System.Drawing.Point(350, 192);
			this.qTab1PrintPreview.Name = "qTab1PrintPreview";
			this.qTab1PrintPreview.Size = new System.Drawing.Size(90, 23);
			this.qTab1PrintPreview.TabIndex = 15;
			this.qTab1PrintPreview.Text = "Print Preview";
			this.qTab1PrintPreview.Click += new System.EventHandler(this.PrintTab1Preview_Click);
			//
			// btTab1Done
			//
			this.btTab1Done.BackColor = System.Drawing.Color.LightGreen;
			this.btTab1Done.Location = new System.Drawing.Point(445, 192);
			this.btTab1Done.Name = "btTab1Done";
			this.btTab1Done.Size = new System.Drawing.Size(50, 23);
			this.btTab1Done.TabIndex = 16;
			this.btTab1Done.Text = "Done";
			this.btTab1Done.Visible = false;
			this.btTab1Done.Click += new System.EventHandler(this.btTab1Done_Click);
			//
			// lblTab1PingingCounter
			//
			this.lblTab1PingingCounter.AutoSize = true;
			this.lblTab1PingingCounter.Location = new System.Drawing.Point(505, 197);
			this.lblTab1PingingCounter.Name = "lblTab1PingingCounter";
			this.lblTab1PingingCounter.Text = "Pings sent:";
			//
			// qTab1PingingCounter
			//
			this.qTab1PingingCounter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.qTab1PingingCounter.Location = new System.Drawing.Point(575, 194);
			this.qTab1PingingCounter.Name = "qTab1PingingCounter";
			this.qTab1PingingCounter.Size = new System.Drawing.Size(60, 20);
			this.qTab1PingingCounter.Text = "0";
			this.qTab1PingingCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// Tab1dataGridView1
			//
			this.Tab1dataGridView1.Columns.Add("Tab1ColIP", "IP");
			this.Tab1dataGridView1.Columns.Add("Tab1ColHostName", "Host Name");
			this.Tab1dataGridView1.Columns.Add("Tab1ColPings", "Pings");
			this.Tab1dataGridView1.Columns.Add("Tab1ColLost", "Lost");
			this.Tab1dataGridView1.Columns.Add("Tab1ColPercentLost", "% Lost");
			this.Tab1dataGridView1.Columns.Add("Tab1ColTripTime", "Trip Time");
			this.Tab1dataGridView1.Columns.Add("Tab1ColTTL", "TTL");
			this.Tab1dataGridView1.Columns.Add("Tab1ColBuffer", "Buffer");
			this.Tab1dataGridView1.Columns.Add("Tab1ColFragment", "Fragment");
			this.Tab1dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Tab1dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Tab1dataGridView1.Location = new System.Drawing.Point(10, 225);
			this.Tab1dataGridView1.Name = "Tab1dataGridView1";
			this.Tab1dataGridView1.Size = new System.Drawing.Size(800, 365);
			this.Tab1dataGridView1.TabIndex = 17;
			// The result grids are filled by code only. Read-only, since under Mono SetDataGridView's EditOnEnter
			// opened an editor on the empty new row that later wrote its empty text over the first result.
			this.Tab1dataGridView1.ReadOnly = true;
			//
			// lblTab2HostName
			//
			this.lblTab2HostName.AutoSize = true;
			this.lblTab2HostName.Location = new System.Drawing.Point(10, 38);
			this.lblTab2HostName.Name = "lblTab2HostName";
			this.lblTab2HostName.Text = "Host Name / IP:";
			//
			// qTab2HostName
			//
			this.qTab2HostName.AllowDrop = true;
			this.qTab2HostName.Location = new System.Drawing.Point(120, 35);
			this.qTab2HostName.Name = "qTab2HostName";
			this.qTab2HostName.Size = new System.Drawing.Size(200, 20);
			this.qTab2HostName.TabIndex = 18;
			this.qTab2HostName.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tab2HostName_Drop);
			this.qTab2HostName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tab2HostName_KeyPress);
			this.qTab2HostName.Leave += new System.EventHandler(this.Tab2HostName_Leave);
			this.qTab2HostName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Tab2HostName_MouseClick);
			//
			// lblTab2HostDescr
			//
			this.lblTab2HostDescr.AutoSize = true;
			this.lblTab2HostDescr.Location = new System.Drawing.Point(340, 38);
			this.lblTab2HostDescr.Name = "lblTab2HostDescr";
			this.lblTab2HostDescr.Text = "Description:";
			//
			// qTab2HostDescr
			//
			this.qTab2HostDescr.Location = new System.Drawing.Point(420, 35);
			this.qTab2HostDescr.Name = "qTab2HostDescr";
			this.qTab2HostDescr.Size = new System.Drawing.Size(240, 20);
			this.qTab2HostDescr.TabIndex = 19;
			//
			// qTab2IPList
			//
			this.qTab2IPList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.qTab2IPList.FormattingEnabled = true;
			this.qTab2IPList.Location = new System.Drawing.Point(120, 63);
			this.qTab2IPList.Name = "qTab2IPList";
			this.qTab2IPList.Size = new System.Drawing.Size(200, 56);
			this.qTab2IPList.TabIndex = 20;
			this.qTab2IPList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Tab2IPList_DrawItem);
			this.qTab2IPList.SelectedIndexChanged += new System.EventHandler(this.qTab2IPList_SelectedIndexChanged);
			//
			// qTAB2NeedIPLabel1
			//
			this.qTAB2NeedIPLabel1.AutoSize = true;
			this.qTAB2NeedIPLabel1.Location = new System.Drawing.Point(340, 66);
			this.qTAB2NeedIPLabel1.Name = "qTAB2NeedIPLabel1";
			this.qTAB2NeedIPLabel1.Text = "More than one IP found:";
			this.qTAB2NeedIPLabel1.Visible = false;
			//
			// qTAB2NeedIPLabel2
			//
			this.qTAB2NeedIPLabel2.AutoSize = true;
			this.qTAB2NeedIPLabel2.Location = new System.Drawing.Point(340, 84);
			this.qTAB2NeedIPLabel2.Name = "qTAB2NeedIPLabel2";
			this.qTAB2NeedIPLabel2.Text = "click the one to ping";
			this.qTAB2NeedIPLabel2.Visible = false;
			//
			// qTab2IPListSelectAll
			//
			this.qTab2IPListSelectAll.Location = new System.Drawing.Point(340, 102);
			this.qTab2IPListSelectAll.Name = "qTab2IPListSelectAll";
			this.qTab2IPListSelectAll.Size = new System.Drawing.Size(80, 23);
			this.qTab2IPListSelectAll.TabIndex = 21;
			this.qTab2IPListSelectAll.Text = "Select All";
			this.qTab2IPListSelectAll.Click += new System.EventHandler(this.qTab2IPListSelectAll_Click);
			//
			// Tab2dataGridView3
			//
			this.Tab2dataGridView3.Columns.Add("Tab2GrpIP", "IP");
			this.Tab2dataGridView3.Columns.Add("Tab2GrpHostName", "Host Name");
			this.Tab2dataGridView3.Columns.Add("Tab2GrpSent", "Sent");
			this.Tab2dataGridView3.Columns.Add("Tab2GrpError", "Error");
			this.Tab2dataGridView3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.Tab2dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Tab2dataGridView3.Location = new System.Drawing.Point(10, 130);
			this.Tab2dataGridView3.Name = "Tab2dataGridView3";
			this.Tab2dataGridView3.Size = new System.Drawing.Size(520, 110);
			this.Tab2dataGridView3.TabIndex = 22;
			//
			// qTab2RemoveIP
			//
			this.qTab2RemoveIP.Location = new System.Drawing.Point(540, 130);
			this.qTab2RemoveIP.Name = "qTab2RemoveIP";
			this.qTab2RemoveIP.Size = new System.Drawing.Size(90, 23);
			this.qTab2RemoveIP.TabIndex = 23;
			this.qTab2RemoveIP.Text = "Remove IP";
			this.qTab2RemoveIP.Click += new System.EventHandler(this.Tab2RemoveIP_Click);
			//
			// qTab2RemoveAllIP
			//
			this.qTab2RemoveAllIP.Location = new System.Drawing.Point(540, 158);
			this.qTab2RemoveAllIP.Name = "qTab2RemoveAllIP";
			this.qTab2RemoveAllIP.Size = new System.Drawing.Size(90, 23);
			this.qTab2RemoveAllIP.TabIndex = 24;
			this.qTab2RemoveAllIP.Text = "Remove All";
			this.qTab2RemoveAllIP.Click += new System.EventHandler(this.qTab2RemoveAllIP_Click);
			//
			// qGroupSave
			//
			this.qGroupSave.Location = new System.Drawing.Point(640, 130);
			this.qGroupSave.Name = "qGroupSave";
			this.qGroupSave.Size = new System.Drawing.Size(90, 23);
			this.qGroupSave.TabIndex = 25;
			this.qGroupSave.Text = "Save Group";
			this.qGroupSave.Click += new System.EventHandler(this.qGroupSave_Click);
			//
			// qGroupRestore
			//
			this.qGroupRestore.Location = new System.Drawing.Point(640, 158);
			this.qGroupRestore.Name = "qGroupRestore";
			this.qGroupRestore.Size = new System.Drawing.Size(90, 23);
			this.qGroupRestore.TabIndex = 26;
			this.qGroupRestore.Text = "Restore Group";
			this.qGroupRestore.Click += new System.EventHandler(this.qGroupRestore_Click);
			//
			// qGroupLoad
			//
			this.qGroupLoad.Location = new System.Drawing.Point(640, 186);
			this.qGroupLoad.Name = "qGroupLoad";
			this.qGroupLoad.Size = new System.Drawing.Size(90, 23);
			this.qGroupLoad.TabIndex = 27;
			this.qGroupLoad.Text = "Load Group";
			this.qGroupLoad.Click += new System.EventHandler(this.qGroupLoad_Click);
			//
			// qGroupDelete
			//
			this.qGroupDelete.Location = new System.Drawing.Point(640, 214);
			this.qGroupDelete.Name = "qGroupDelete";
			this.qGroupDelete.Size = new System.Drawing.Size(90, 23);
			this.qGroupDelete.TabIndex = 28;
			this.qGroupDelete.Text = "Delete Group";
			this.qGroupDelete.Click += new System.EventHandler(this.qGroupDelete_Click);
			//
			// lblTab2PingCount
			//
			this.lblTab2PingCount.AutoSize = true;
			this.lblTab2PingCount.Location = new System.Drawing.Point(10, 253);
			this.lblTab2PingCount.Name = "lblTab2PingCount";
			this.lblTab2PingCount.Text = "Pings:";
			//
			// qTab2PingCount
			//
			this.qTab2PingCount.Location = new System.Drawing.Point(120, 250);
			this.qTab2PingCount.Name = "qTab2PingCount";
			this.qTab2PingCount.Size = new System.Drawing.Size(70, 20);
			this.qTab2PingCount.TabIndex = 29;
			this.qTab2PingCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
			this.qTab2PingCount.TextChanged += new System.EventHandler(this.qTab2PingCount_TextChanged);
			//
			// lblTab2DeadCount
			//
			this.lblTab2DeadCount.AutoSize = true;
			this.lblTab2DeadCount.Location = new System.Drawing.Point(210, 253);
			this.lblTab2DeadCount.Name = "lblTab2DeadCount";
			this.lblTab2DeadCount.Text = "Dead after lost:";
			//
			// qTab2DeadCount
			//
			this.qTab2DeadCount.Location = new System.Drawing.Point(300, 250);
			this.qTab2DeadCount.Name = "qTab2DeadCount";
			this.qTab2DeadCount.Size = new System.Drawing.Size(70, 20);
			this.qTab2DeadCount.TabIndex = 30;
			this.qTab2DeadCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
			this.qTab2DeadCount.TextChanged += new System.EventHandler(this.qTab2PingCount_TextChanged);
			//
			// lblTab2TTL
			//
			this.lblTab2TTL.AutoSize = true;
			this.lblTab2TTL.Location = new System.Drawing.Point(390, 253);
			this.lblTab2TTL.Name = "lblTab2TTL";
			this.lblTab2TTL.Text = "TTL:";
			//
			// qTab2TTL
			//
			this.qTab2TTL.Location = new System.Drawing.Point(470, 250);
			this.qTab2TTL.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.qTab2TTL.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.qTab2TTL.Name = "qTab2TTL";
			this.qTab2TTL.Size = new System.Drawing.Size(70, 20);
			this.qTab2TTL.TabIndex = 31;
			this.qTab2TTL.Value = new decimal(new int[] { 128, 0, 0, 0 });
			this.qTab2TTL.TextChanged += new System.EventHandler(this.qTab2PingCount_TextChanged);
			//
			// lblTab2SendBuffer
			//
			this.lblTab2SendBuffer.AutoSize = true;
			this.lblTab2SendBuffer.Location = new System.Drawing.Point(10, 281);
			this.lblTab2SendBuffer.Name = "lblTab2SendBuffer";
			this.lblTab2SendBuffer.Text = "Buffer (bytes):";
			//
			// qTab2SendBuffer
			//
			this.qTab2SendBuffer.Location = new System.Drawing.Point(120, 278);
			this.qTab2SendBuffer.Maximum = new decimal(new int[] { 65500, 0, 0, 0 });
			this.qTab2SendBuffer.Name = "qTab2SendBuffer";
			this.qTab2SendBuffer.Size = new System.Drawing.Size(70, 20);
			this.qTab2SendBuffer.TabIndex = 32;
			this.qTab2SendBuffer.Value = new decimal(new int[] { 32, 0, 0, 0 });
			this.qTab2SendBuffer.TextChanged += new System.EventHandler(this.qTab2PingCount_TextChanged);
			//
			// lblTab2SendInterval
			//
			this.lblTab2SendInterval.AutoSize = true;
			this.lblTab2SendInterval.Location = new System.Drawing.Point(210, 281);
			this.lblTab2SendInterval.Name = "lblTab2SendInterval";
			this.lblTab2SendInterval.Text = "Interval (ms):";
			//
			// qTab2SendInterval
			//
			this.qTab2SendInterval.Location = new System.Drawing.Point(300, 278);
			this.qTab2SendInterval.Name = "qTab2SendInterval";
			this.qTab2SendInterval.Size = new System.Drawing.Size(70, 20);
			this.qTab2SendInterval.TabIndex = 33;
			this.qTab2SendInterval.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			this.qTab2SendInterval.TextChanged += new System.EventHandler(this.qTab2PingCount_TextChanged);
			//
			// lblTab2TimeOut
			//
			this.lblTab2TimeOut.AutoSize = true;
			this.lblTab2TimeOut.Location = new System.Drawing.Point(390, 281);
			this.lblTab2TimeOut.Name = "lblTab2TimeOut";
			this.lblTab2TimeOut.Text = "Time-out (ms):";
			//
			// qTab2TimeOut
			//
			this.qTab2TimeOut.Location = new System.Drawing.Point(470, 278);
			this.qTab2TimeOut.Name = "qTab2TimeOut";
			this.qTab2TimeOut.Size = new System.Drawing.Size(70, 20);
			this.qTab2TimeOut.TabIndex = 34;
			this.qTab2TimeOut.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			this.qTab2TimeOut.TextChanged += new System.EventHandler(this.qTab2PingCount_TextChanged);
			//
			// qTab2Fragment_Yes
			//
			this.qTab2Fragment_Yes.AutoSize = true;
			this.qTab2Fragment_Yes.Location = new System.Drawing.Point(560, 280);
			this.qTab2Fragment_Yes.Name = "qTab2Fragment_Yes";
			this.qTab2Fragment_Yes.TabIndex = 35;
			this.qTab2Fragment_Yes.Text = "Don't fragment";
			this.qTab2Fragment_Yes.CheckedChanged += new System.EventHandler(this.qTab2PingCount_TextChanged);
			//
			// qTab2StartPing
			//
			this.qTab2StartPing.Location = new System.Drawing.Point(10, 312);
			this.qTab2StartPing.Name = "qTab2StartPing";
			this.qTab2StartPing.Size = new System.Drawing.Size(80, 23);
			this.qTab2StartPing.TabIndex = 36;
			this.qTab2StartPing.Text = "Start";
			this.qTab2StartPing.Click += new System.EventHandler(this.Tab2StartPing_Click);
			//
			// qTab2CancelPing
			//
			this.qTab2CancelPing.Location = new System.Drawing.Point(95, 312);
			this.qTab2CancelPing.Name = "qTab2CancelPing";
			this.qTab2CancelPing.Size = new System.Drawing.Size(80, 23);
			this.qTab2CancelPing.TabIndex = 37;
			this.qTab2CancelPing.Text = "Cancel";
			this.qTab2CancelPing.Click += new System.EventHandler(this.Tab2CancelPing_Click);
			//
			// qTab2Copy
			//
			this.qTab2Copy.Location = new System.Drawing.Point(180, 312);
			this.qTab2Copy.Name = "qTab2Copy";
			this.qTab2Copy.Size = new System.Drawing.Size(80, 23);
			this.qTab2Copy.TabIndex = 38;
			this.qTab2Copy.Text = "Copy";
			this.qTab2Copy.Click += new System.EventHandler(this.qTab2Copy_Click);
			//
			// qTab2Print
			//
			this.qTab2Print.Location = new System.Drawing.Point(265, 312);
			this.qTab2Print.Name = "qTab2Print";
			this.qTab2Print.Size = new System.Drawing.Size(80, 23);
			this.qTab2Print.TabIndex = 39;
			this.qTab2Print.Text = "Print";
			this.qTab2Print.Click += new System.EventHandler(this.PrintTab2_Click);
			//
			// qTab2PrintPreview
			//
			this.qTab2PrintPreview.Location = new System.Drawing.Point(350, 312);
			this.qTab2PrintPreview.Name = "qTab2PrintPreview";
			this.qTab2PrintPreview.Size = new System.Drawing.Size(90, 23);
			this.qTab2PrintPreview.TabIndex = 40;
			this.qTab2PrintPreview.Text = "Print Preview";
			this.qTab2PrintPreview.Click += new System.EventHandler(this.PrintTab2Preview_Click);
			//
			// btTab2Done
			//
			this.btTab2Done.BackColor = System.Drawing.Color.LightGreen;
			this.btTab2Done.Location = new System.Drawing.Point(445, 312);
			this.btTab2Done.Name = "btTab2Done";
			this.btTab2Done.Size = new System.Drawing.Size(50, 23);
			this.btTab2Done.TabIndex = 41;
			this.btTab2Done.Text = "Done";
			this.btTab2Done.Visible = false;
			this.btTab2Done.Click += new System.EventHandler(this.btTab2Done_Click);
			//
			// lblTab2PingingCounter
			//
			this.lblTab2PingingCounter.AutoSize = true;
			this.lblTab2PingingCounter.Location = new System.Drawing.Point(505, 317);
			this.lblTab2PingingCounter.Name = "lblTab2PingingCounter";
			this.lblTab2PingingCounter.Text = "Pings sent:";
			//
			// qTab2PingingCounter
			//
			this.qTab2PingingCounter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.qTab2PingingCounter.Location = new System.Drawing.Point(575, 314);
			this.qTab2PingingCounter.Name = "qTab2PingingCounter";
			this.qTab2PingingCounter.Size = new System.Drawing.Size(60, 20);
			this.qTab2PingingCounter.Text = "0";
			this.qTab2PingingCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// Tab2dataGridView1
			//
			this.Tab2dataGridView1.Columns.Add("Tab2ColIP", "IP");
			this.Tab2dataGridView1.Columns.Add("Tab2ColHostName", "Host Name");
			this.Tab2dataGridView1.Columns.Add("Tab2ColPings", "Pings");
			this.Tab2dataGridView1.Columns.Add("Tab2ColLost", "Lost");
			this.Tab2dataGridView1.Columns.Add("Tab2ColPercentLost", "% Lost");
			this.Tab2dataGridView1.Columns.Add("Tab2ColTripTime", "Trip Time");
			this.Tab2dataGridView1.Columns.Add("Tab2ColTTL", "TTL");
			this.Tab2dataGridView1.Columns.Add("Tab2ColBuffer", "Buffer");
			this.Tab2dataGridView1.Columns.Add("Tab2ColFragment", "Fragment");
			this.Tab2dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Tab2dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Tab2dataGridView1.Location = new System.Drawing.Point(10, 345);
			this.Tab2dataGridView1.Name = "Tab2dataGridView1";
			this.Tab2dataGridView1.Size = new System.Drawing.Size(800, 245);
			this.Tab2dataGridView1.TabIndex = 42;
			this.Tab2dataGridView1.ReadOnly = true;
			//
			// lblTab3StartIP
			//
			this.lblTab3StartIP.AutoSize = true;
			this.lblTab3StartIP.Location = new System.Drawing.Point(10, 38);
			this.lblTab3StartIP.Name = "lblTab3StartIP";
			this.lblTab3StartIP.Text = "Start IP:";
			//
			// qTab3StartIP
			//
			this.qTab3StartIP.Location = new System.Drawing.Point(120, 35);
			this.qTab3StartIP.Name = "qTab3StartIP";
			this.qTab3StartIP.Size = new System.Drawing.Size(150, 20);
			this.qTab3StartIP.TabIndex = 43;
			this.qTab3StartIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tab3StartIP_KeyPress);
			this.qTab3StartIP.Leave += new System.EventHandler(this.Tab3StartIP_Leave);
			this.qTab3StartIP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Tab3StartIP_MouseClick);
			//
			// lblTab3EndIP
			//
			this.lblTab3EndIP.AutoSize = true;
			this.lblTab3EndIP.Location = new System.Drawing.Point(290, 38);
			this.lblTab3EndIP.Name = "lblTab3EndIP";
			this.lblTab3EndIP.Text = "End IP:";
			//
			// qTab3EndIP
			//
			this.qTab3EndIP.Location = new System.Drawing.Point(350, 35);
			this.qTab3EndIP.Name = "qTab3EndIP";
			this.qTab3EndIP.Size = new System.Drawing.Size(150, 20);
			this.qTab3EndIP.TabIndex = 44;
			this.qTab3EndIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tab3EndIP_KeyPress);
			this.qTab3EndIP.Leave += new System.EventHandler(this.Tab3EndIP_Leave);
			this.qTab3EndIP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Tab3EndIP_MouseClick);
			//
			// lblTAB3TotalRange
			//
			this.lblTAB3TotalRange.AutoSize = true;
			this.lblTAB3TotalRange.Location = new System.Drawing.Point(520, 38);
			this.lblTAB3TotalRange.Name = "lblTAB3TotalRange";
			this.lblTAB3TotalRange.Text = "Hosts in range:";
			//
			// qTAB3TotalRange
			//
			this.qTAB3TotalRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.qTAB3TotalRange.Location = new System.Drawing.Point(610, 35);
			this.qTAB3TotalRange.Name = "qTAB3TotalRange";
			this.qTAB3TotalRange.Size = new System.Drawing.Size(80, 20);
			this.qTAB3TotalRange.Text = "";
			this.qTAB3TotalRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblTab3HostDescr
			//
			this.lblTab3HostDescr.AutoSize = true;
			this.lblTab3HostDescr.Location = new System.Drawing.Point(10, 66);
			this.lblTab3HostDescr.Name = "lblTab3HostDescr";
			this.lblTab3HostDescr.Text = "Description:";
			//
			// qTab3HostDescr
			//
			this.qTab3HostDescr.Location = new System.Drawing.Point(120, 63);
			this.qTab3HostDescr.Name = "qTab3HostDescr";
			this.qTab3HostDescr.Size = new System.Drawing.Size(380, 20);
			this.qTab3HostDescr.TabIndex = 45;
			//
			// lblTab3PingCount
			//
			this.lblTab3PingCount.AutoSize = true;
			this.lblTab3PingCount.Location = new System.Drawing.Point(10, 98);
			this.lblTab3PingCount.Name = "lblTab3PingCount";
			this.lblTab3PingCount.Text = "Pings:";
			//
			// qTab3PingCount
			//
			this.qTab3PingCount.Location = new System.Drawing.Point(120, 95);
			this.qTab3PingCount.Name = "qTab3PingCount";
			this.qTab3PingCount.Size = new System.Drawing.Size(70, 20);
			this.qTab3PingCount.TabIndex = 46;
			this.qTab3PingCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
			this.qTab3PingCount.TextChanged += new System.EventHandler(this.qTab3PingCount_TextChanged);
			//
			// lblTab3DeadCount
			//
			this.lblTab3DeadCount.AutoSize = true;
			this.lblTab3DeadCount.Location = new System.Drawing.Point(210, 98);
			this.lblTab3DeadCount.Name = "lblTab3DeadCount";
			this.lblTab3DeadCount.Text = "Dead after lost:";
			//
			// qTab3DeadCount
			//
			this.qTab3DeadCount.Location = new System.Drawing.Point(300, 95);
			this.qTab3DeadCount.Name = "qTab3DeadCount";
			this.qTab3DeadCount.Size = new System.Drawing.Size(70, 20);
			this.qTab3DeadCount.TabIndex = 47;
			this.qTab3DeadCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
			//
			// lblTab3TTL
			//
			this.lblTab3TTL.AutoSize = true;
			this.lblTab3TTL.Location = new System.Drawing.Point(390, 98);
			this.lblTab3TTL.Name = "lblTab3TTL";
			this.lblTab3TTL.Text = "TTL:";
			//
			// qTab3TTL
			//
			this.qTab3TTL.Location = new System.Drawing.Point(470, 95);
			this.qTab3TTL.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.qTab3TTL.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.qTab3TTL.Name = "qTab3TTL";
			this.qTab3TTL.Size = new System.Drawing.Size(70, 20);
			this.qTab3TTL.TabIndex = 48;
			this.qTab3TTL.Value = new decimal(new int[] { 128, 0, 0, 0 });
			//
			// lblTab3SendBuffer
			//
			this.lblTab3SendBuffer.AutoSize = true;
			this.lblTab3SendBuffer.Location = new System.Drawing.Point(10, 126);
			this.lblTab3SendBuffer.Name = "lblTab3SendBuffer";
			this.lblTab3SendBuffer.Text = "Buffer (bytes):";
			//
			// qTab3SendBuffer
			//
			this.qTab3SendBuffer.Location = new System.Drawing.Point(120, 123);
			this.qTab3SendBuffer.Maximum = new decimal(new int[] { 65500, 0, 0, 0 });
			this.qTab3SendBuffer.Name = "qTab3SendBuffer";
			this.qTab3SendBuffer.Size = new System.Drawing.Size(70, 20);
			this.qTab3SendBuffer.TabIndex = 49;
			this.qTab3SendBuffer.Value = new decimal(new int[] { 32, 0, 0, 0 });
			//
			// lblTab3SendInterval
			//
			this.lblTab3SendInterval.AutoSize = true;
			this.lblTab3SendInterval.Location = new System.Drawing.Point(210, 126);
			this.lblTab3SendInterval.Name = "lblTab3SendInterval";
			this.lblTab3SendInterval.Text = "Interval (ms):";
			//
			// qTab3SendInterval
			//
			this.qTab3SendInterval.Location = new System.Drawing.Point(300, 123);
			this.qTab3SendInterval.Name = "qTab3SendInterval";
			this.qTab3SendInterval.Size = new System.Drawing.Size(70, 20);
			this.qTab3SendInterval.TabIndex = 50;
			this.qTab3SendInterval.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			//
			// lblTab3TimeOut
			//
			this.lblTab3TimeOut.AutoSize = true;
			this.lblTab3TimeOut.Location = new System.Drawing.Point(390, 126);
			this.lblTab3TimeOut.Name = "lblTab3TimeOut";
			this.lblTab3TimeOut.Text = "Time-out (ms):";
			//
			// qTab3TimeOut
			//
			this.qTab3TimeOut.Location = new System.Drawing.Point(470, 123);
			this.qTab3TimeOut.Name = "qTab3TimeOut";
			this.qTab3TimeOut.Size = new System.Drawing.Size(70, 20);
			this.qTab3TimeOut.TabIndex = 51;
			this.qTab3TimeOut.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			//
			// qTab3Fragment_Yes
			//
			this.qTab3Fragment_Yes.AutoSize = true;
			this.qTab3Fragment_Yes.Location = new System.Drawing.Point(560, 125);
			this.qTab3Fragment_Yes.Name = "qTab3Fragment_Yes";
			this.qTab3Fragment_Yes.TabIndex = 52;
			this.qTab3Fragment_Yes.Text = "Don't fragment";
			//
			// qTab3StartPing
			//
			this.qTab3StartPing.Location = new System.Drawing.Point(10, 157);
			this.qTab3StartPing.Name = "qTab3StartPing";
			this.qTab3StartPing.Size = new System.Drawing.Size(80, 23);
			this.qTab3StartPing.TabIndex = 53;
			this.qTab3StartPing.Text = "Start";
			this.qTab3StartPing.Click += new System.EventHandler(this.Tab3StartPing_Click);
			//
			// qTab3CancelPing
			//
			this.qTab3CancelPing.Location = new System.Drawing.Point(95, 157);
			this.qTab3CancelPing.Name = "qTab3CancelPing";
			this.qTab3CancelPing.Size = new System.Drawing.Size(80, 23);
			this.qTab3CancelPing.TabIndex = 54;
			this.qTab3CancelPing.Text = "Cancel";
			this.qTab3CancelPing.Click += new System.EventHandler(this.Tab3CancelPing_Click);
			//
			// qTab3Resolve
			//
			this.qTab3Resolve.Location = new System.Drawing.Point(180, 157);
			this.qTab3Resolve.Name = "qTab3Resolve";
			this.qTab3Resolve.Size = new System.Drawing.Size(80, 23);
			this.qTab3Resolve.TabIndex = 55;
			this.qTab3Resolve.Text = "Resolve";
			this.qTab3Resolve.Click += new System.EventHandler(this.qTab3Resolve_Click);
			//
			// qTab3Copy
			//
			this.qTab3Copy.Location = new System.Drawing.Point(265, 157);
			this.qTab3Copy.Name = "qTab3Copy";
			this.qTab3Copy.Size = new System.Drawing.Size(80, 23);
			this.qTab3Copy.TabIndex = 56;
			this.qTab3Copy.Text = "Copy";
			this.qTab3Copy.Click += new System.EventHandler(this.qTab3Copy_Click);
			//
			// qTab3Print
			//
			this.qTab3Print.Location = new System.Drawing.Point(350, 157);
			this.qTab3Print.Name = "qTab3Print";
			this.qTab3Print.Size = new System.Drawing.Size(80, 23);
			this.qTab3Print.TabIndex = 57;
			this.qTab3Print.Text = "Print";
			this.qTab3Print.Click += new System.EventHandler(this.PrintTab3_Click);
			//
			// qTab3PrintPreview
			//
			this.qTab3PrintPreview.Location = new System.Drawing.Point(435, 157);
			this.qTab3PrintPreview.Name = "qTab3PrintPreview";
			this.qTab3PrintPreview.Size = new System.Drawing.Size(90, 23);
			this.qTab3PrintPreview.TabIndex = 58;
			this.qTab3PrintPreview.Text = "Print Preview";
			this.qTab3PrintPreview.Click += new System.EventHandler(this.PrintTab3Preview_Click);
			//
			// btTab3Done
			//
			this.btTab3Done.BackColor = System.Drawing.Color.LightGreen;
			this.btTab3Done.Location = new System.Drawing.Point(530, 157);
			this.btTab3Done.Name = "btTab3Done";
			this.btTab3Done.Size = new System.Drawing.Size(50, 23);
			this.btTab3Done.TabIndex = 59;
			this.btTab3Done.Text = "Done";
			this.btTab3Done.Visible = false;
			this.btTab3Done.Click += new System.EventHandler(this.btTab3Done_Click);
			//
			// lblTab3PingingCounter
			//
			this.lblTab3PingingCounter.AutoSize = true;
			this.lblTab3PingingCounter.Location = new System.Drawing.Point(590, 162);
			this.lblTab3PingingCounter.Name = "lblTab3PingingCounter";
			this.lblTab3PingingCounter.Text = "Pings sent:";
			//
			// qTab3PingingCounter
			//
			this.qTab3PingingCounter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.qTab3PingingCounter.Location = new System.Drawing.Point(660, 159);
			this.qTab3PingingCounter.Name = "qTab3PingingCounter";
			this.qTab3PingingCounter.Size = new System.Drawing.Size(60, 20);
			this.qTab3PingingCounter.Text = "0";
			this.qTab3PingingCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// Tab3dataGridView1
			//
			this.Tab3dataGridView1.Columns.Add("Tab3ColIP", "IP");
			this.Tab3dataGridView1.Columns.Add("Tab3ColHostName", "Host Name");
			this.Tab3dataGridView1.Columns.Add("Tab3ColPings", "Pings");
			this.Tab3dataGridView1.Columns.Add("Tab3ColLost", "Lost");
			this.Tab3dataGridView1.Columns.Add("Tab3ColPercentLost", "% Lost");
			this.Tab3dataGridView1.Columns.Add("Tab3ColTripTime", "Trip Time");
			this.Tab3dataGridView1.Columns.Add("Tab3ColTTL", "TTL");
			this.Tab3dataGridView1.Columns.Add("Tab3ColBuffer", "Buffer");
			this.Tab3dataGridView1.Columns.Add("Tab3ColFragment", "Fragment");
			this.Tab3dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Tab3dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Tab3dataGridView1.Location = new System.Drawing.Point(10, 190);
			this.Tab3dataGridView1.Name = "Tab3dataGridView1";
			this.Tab3dataGridView1.Size = new System.Drawing.Size(800, 400);
			this.Tab3dataGridView1.TabIndex = 60;
			//
			// qTab4Print
			//
			this.qTab4Print.Location = new System.Drawing.Point(10, 35);
			this.qTab4Print.Name = "qTab4Print";
			this.qTab4Print.Size = new System.Drawing.Size(80, 23);
			this.qTab4Print.TabIndex = 61;
			this.qTab4Print.Text = "Print";
			this.qTab4Print.Click += new System.EventHandler(this.PrintTab4_Click);
			//
			// qTab4PrintPreview
			//
			this.qTab4PrintPreview.Location = new System.Drawing.Point(95, 35);
			this.qTab4PrintPreview.Name = "qTab4PrintPreview";
			this.qTab4PrintPreview.Size = new System.Drawing.Size(90, 23);
			this.qTab4PrintPreview.TabIndex = 62;
			this.qTab4PrintPreview.Text = "Print Preview";
			this.qTab4PrintPreview.Click += new System.EventHandler(this.PrintTab4Preview_Click);
			//
			// Tab4Datagrid
			//
			// The summary block has a label, ":" and a value, twice a row (qtcTask1_ActivePageChanged).
			this.Tab4Datagrid.Columns.Add("Tab4ColItem1", "Item");
			this.Tab4Datagrid.Columns.Add("Tab4ColColon1", "");
			this.Tab4Datagrid.Columns.Add("Tab4ColValue1", "Value");
			this.Tab4Datagrid.Columns.Add("Tab4ColGap", "");
			this.Tab4Datagrid.Columns.Add("Tab4ColItem2", "Item");
			this.Tab4Datagrid.Columns.Add("Tab4ColColon2", "");
			this.Tab4Datagrid.Columns.Add("Tab4ColValue2", "Value");
			this.Tab4Datagrid.Columns.Add("Tab4ColBlank1", "");
			this.Tab4Datagrid.Columns.Add("Tab4ColBlank2", "");
			this.Tab4Datagrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Tab4Datagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Tab4Datagrid.Location = new System.Drawing.Point(10, 70);
			this.Tab4Datagrid.Name = "Tab4Datagrid";
			this.Tab4Datagrid.Size = new System.Drawing.Size(800, 520);
			this.Tab4Datagrid.TabIndex = 63;
			//
			// Tab1Grid1PrintDocument
			//
			this.Tab1Grid1PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Tab1Grid1PrintDocument_PrintPage);
			//
			// Tab2Grid1PrintDocument
			//
			this.Tab2Grid1PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Tab2Grid1PrintDocument_PrintPage);
			//
			// Tab3Grid1PrintDocument
			//
			this.Tab3Grid1PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Tab3Grid1PrintDocument_PrintPage);
			//
			// Tab4Grid1PrintDocument
			//
			this.Tab4Grid1PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Tab4Grid1PrintDocument_PrintPage);
			//
			// qmlMarkupLabel
			//
			this.qmlMarkupLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.qmlMarkupLabel.Location = new System.Drawing.Point(0, 641);
			this.qmlMarkupLabel.MarkupText = "For help with the ping tasks see the <a href=\"http://www.vendor.example/Ping_xPert_Help.aspx\">Ping-xPert online help</a>.";
			this.qmlMarkupLabel.Name = "qmlMarkupLabel";
			this.qmlMarkupLabel.Size = new System.Drawing.Size(984, 20);
			this.qmlMarkupLabel.TabIndex = 2;
			this.qmlMarkupLabel.ElementLinkClick += new Qios.DevSuite.Components.QMarkupTextElementEventHandler(this.qmlMarkupLabel_ElementLinkClick);
			//
			// FrmTask1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 661);
			this.Controls.Add(this.qtcTask1);
			this.Controls.Add(this.SidebarMenu_Top);
			this.Controls.Add(this.qmlMarkupLabel);
			this.Name = "FrmTask1";
			this.Text = "Ping Tasks";
			((System.ComponentModel.ISupportInitialize)(this.Tab1dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab2dataGridView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab2dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab3dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tab4Datagrid)).EndInit();
			this.qtpTALBEREN_0_Tab1.ResumeLayout(false);
			this.qtpTALBEREN_0_Tab1.PerformLayout();
			this.qtpTALBEREN_0_Tab2.ResumeLayout(false);
			this.qtpTALBEREN_0_Tab2.PerformLayout();
			this.qtpTALBEREN_0_Tab3.ResumeLayout(false);
			this.qtpTALBEREN_0_Tab3.PerformLayout();
			this.qtpTALBEREN_0_Tab4.ResumeLayout(false);
			this.qtpTALBEREN_0_Tab4.PerformLayout();
			this.qtcTask1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Qios.DevSuite.Components.QExplorerBar SidebarMenu_Top;
		private Qios.DevSuite.Components.QMenuItem qeiPingTasks;
		private Qios.DevSuite.Components.QMenuItem qeiTALBEREN_0_Tab1;
		private Qios.DevSuite.Components.QMenuItem qeiTALBEREN_0_Tab2;
		private Qios.DevSuite.Components.QMenuItem qeiTALBEREN_0_Tab3;
		private Qios.DevSuite.Components.QTabControl qtcTask1;
		private Qios.DevSuite.Components.QTabPage qtpTALBEREN_0_Tab1;
		private Qios.DevSuite.Components.QTabPage qtpTALBEREN_0_Tab2;
		private Qios.DevSuite.Components.QTabPage qtpTALBEREN_0_Tab3;
		private Qios.DevSuite.Components.QTabPage qtpTALBEREN_0_Tab4;
		private Qios.DevSuite.Components.QMarkupLabel qmlMarkupLabel;
		private System.Windows.Forms.Label lblTab1HostName;
		private System.Windows.Forms.TextBox qTab1HostName;
		private System.Windows.Forms.Label lblTab1HostDescr;
		private System.Windows.Forms.TextBox qTab1HostDescr;
		private System.Windows.Forms.ListBox qTab1IPList;
		private System.Windows.Forms.Label qTAB1NeedIPLabel1;
		private System.Windows.Forms.Label qTAB1NeedIPLabel2;
		private System.Windows.Forms.Label lblTab1PingCount;
		private EVTERO.ER_NumericBox qTab1PingCount;
		private System.Windows.Forms.Label lblTab1DeadCount;
		private EVTERO.ER_NumericBox qTab1DeadCount;
		private System.Windows.Forms.Label lblTab1TTL;
		private EVTERO.ER_NumericBox qTab1TTL;
		private System.Windows.Forms.Label lblTab1SendBuffer;
		private EVTERO.ER_NumericBox qTab1SendBuffer;
		private System.Windows.Forms.Label lblTab1SendInterval;
		private EVTERO.ER_NumericBox qTab1SendInterval;
		private System.Windows.Forms.Label lblTab1TimeOut;
		private EVTERO.ER_NumericBox qTab1TimeOut;
		private System.Windows.Forms.CheckBox qTab1Fragment_Yes;
		private System.Windows.Forms.Button qTab1StartPing;
		private System.Windows.Forms.Button qTab1CancelPing;
		private System.Windows.Forms.Button qTab1Copy;
		private System.Windows.Forms.Button qTab1Print;
		private System.Windows.Forms.Button qTab1PrintPreview;
		private System.Windows.Forms.Button btTab1Done;
		private System.Windows.Forms.Label lblTab1PingingCounter;
		private System.Windows.Forms.Label qTab1PingingCounter;
		private System.Windows.Forms.DataGridView Tab1dataGridView1;
		private System.Windows.Forms.Label lblTab2HostName;
		private System.Windows.Forms.TextBox qTab2HostName;
		private System.Windows.Forms.Label lblTab2HostDescr;
		private System.Windows.Forms.TextBox qTab2HostDescr;
		private System.Windows.Forms.ListBox qTab2IPList;
		private System.Windows.Forms.Label qTAB2NeedIPLabel1;
		private System.Windows.Forms.Label qTAB2NeedIPLabel2;
		private System.Windows.Forms.Button qTab2IPListSelectAll;
		private System.Windows.Forms.DataGridView Tab2dataGridView3;
		private System.Windows.Forms.Button qTab2RemoveIP;
		private System.Windows.Forms.Button qTab2RemoveAllIP;
		private System.Windows.Forms.Button qGroupSave;
		private System.Windows.Forms.Button qGroupRestore;
		private System.Windows.Forms.Button qGroupLoad;
		private System.Windows.Forms.Button qGroupDelete;
		private System.Windows.Forms.Label lblTab2PingCount;
		private EVTERO.ER_NumericBox qTab2PingCount;
		private System.Windows.Forms.Label lblTab2DeadCount;
		private EVTERO.ER_NumericBox qTab2DeadCount;
		private System.Windows.Forms.Label lblTab2TTL;
		private EVTERO.ER_NumericBox qTab2TTL;
		private System.Windows.Forms.Label lblTab2SendBuffer;
		private EVTERO.ER_NumericBox qTab2SendBuffer;
		private System.Windows.Forms.Label lblTab2SendInterval;
		private EVTERO.ER_NumericBox qTab2SendInterval;
		private System.Windows.Forms.Label lblTab2TimeOut;
		private EVTERO.ER_NumericBox qTab2TimeOut;
		private System.Windows.Forms.CheckBox qTab2Fragment_Yes;
		private System.Windows.Forms.Button qTab2StartPing;
		private System.Windows.Forms.Button qTab2CancelPing;
		private System.Windows.Forms.Button qTab2Copy;
		private System.Windows.Forms.Button qTab2Print;
		private System.Windows.Forms.Button qTab2PrintPreview;
		private System.Windows.Forms.Button btTab2Done;
		private System.Windows.Forms.Label lblTab2PingingCounter;
		private System.Windows.Forms.Label qTab2PingingCounter;
		private System.Windows.Forms.DataGridView Tab2dataGridView1;
		private System.Windows.Forms.Label lblTab3StartIP;
		private System.Windows.Forms.TextBox qTab3StartIP;
		private System.Windows.Forms.Label lblTab3EndIP;
		private System.Windows.Forms.TextBox qTab3EndIP;
		private System.Windows.Forms.Label lblTAB3TotalRange;
		private System.Windows.Forms.Label qTAB3TotalRange;
		private System.Windows.Forms.Label lblTab3HostDescr;
		private System.Windows.Forms.TextBox qTab3HostDescr;
		private System.Windows.Forms.Label lblTab3PingCount;
		private EVTERO.ER_NumericBox qTab3PingCount;
		private System.Windows.Forms.Label lblTab3DeadCount;
		private EVTERO.ER_NumericBox qTab3DeadCount;
		private System.Windows.Forms.Label lblTab3TTL;
		private EVTERO.ER_NumericBox qTab3TTL;
		private System.Windows.Forms.Label lblTab3SendBuffer;
		private EVTERO.ER_NumericBox qTab3SendBuffer;
		private System.Windows.Forms.Label lblTab3SendInterval;
		private EVTERO.ER_NumericBox qTab3SendInterval;
		private System.Windows.Forms.Label lblTab3TimeOut;
		private EVTERO.ER_NumericBox qTab3TimeOut;
		private System.Windows.Forms.CheckBox qTab3Fragment_Yes;
		private System.Windows.Forms.Button qTab3StartPing;
		private System.Windows.Forms.Button qTab3CancelPing;
		private System.Windows.Forms.Button qTab3Resolve;
		private System.Windows.Forms.Button qTab3Copy;
		private System.Windows.Forms.Button qTab3Print;
		private System.Windows.Forms.Button qTab3PrintPreview;
		private System.Windows.Forms.Button btTab3Done;
		private System.Windows.Forms.Label lblTab3PingingCounter;
		private System.Windows.Forms.Label qTab3PingingCounter;
		private System.Windows.Forms.DataGridView Tab3dataGridView1;
		private System.Windows.Forms.Button qTab4Print;
		private System.Windows.Forms.Button qTab4PrintPreview;
		private System.Windows.Forms.DataGridView Tab4Datagrid;
		private System.Drawing.Printing.PrintDocument Tab1Grid1PrintDocument;
		private System.Drawing.Printing.PrintDocument Tab2Grid1PrintDocument;
		private System.Drawing.Printing.PrintDocument Tab3Grid1PrintDocument;
		private System.Drawing.Printing.PrintDocument Tab4Grid1PrintDocument;
	}
}
