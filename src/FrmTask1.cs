/*
 * Styles the controls of the FrmTask1 form and handles its closing and release. SetSpecialGroup
 * recolors the sidebar explorer bar SidebarMenu_Top to match the global Qios color theme. It keeps
 * the theme name it last handled in m_sLastTheme, so it repeats no work until the theme changes.
 * SetDataGridView applies one header, cell, sort, tooltip and alignment pattern to the grids on
 * three tabs. The ExplorerBar and TabControl properties hand out the form's own sidebar and tab
 * control. Closing asks for confirmation only when ER_Data.closeMessage is "y", and Dispose leaves
 * ER_Data.GlobalPoints.haveFRMTask1 false on every path through it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Qios.DevSuite.Components;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace EVTERO
{
    public partial class FrmTask1 : Form
    {
        /// <summary>
        /// Recolors SidebarMenu_Top only when QColorScheme.Global.CurrentTheme differs from
        /// m_sLastTheme. Colors are registered per theme name through SetColor, so each Luna theme
        /// keeps its own set. Example: if two calls in a row both see "LunaOlive", the second call
        /// returns at the first check without reloading images or setting colors.
        /// </summary>
        private void SetSpecialGroup()
        {
            // Skipping here keeps repeated calls cheap, because the mask images below are read
            // from embedded resources on every call that gets past this check.
            if (QColorScheme.Global.CurrentTheme == m_sLastTheme)
                return;

            // Recorded before the switch, so a theme that reaches the default case is recorded
            // too, and later calls with that same theme also return early.
            m_sLastTheme = QColorScheme.Global.CurrentTheme;

            // Runs for every new theme, including unknown ones, because it comes before the
            // switch. The resource names must match embedded files exactly. If they don't,
            // GetManifestResourceStream returns null and the image load fails with an exception.
            SidebarMenu_Top.Configuration.HasChildItemsMask = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("EVTERO.Images.ExplorerBarHasChildItemsDarkMask.png"));
            SidebarMenu_Top.Configuration.HasChildItemsMaskReverse = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("EVTERO.Images.ExplorerBarHasChildItemsDarkMaskReverse.png"));

            // Each known Luna theme gets one two-color gradient, darker color first and lighter
            // color second. The same pair is used for normal, expanded, hot and pressed group
            // items, so a group header looks the same in every state. The has-more-children color
            // reuses the lighter color.
            switch (QColorScheme.Global.CurrentTheme)
            {
                // LunaBlue uses (0,73,181) as the first gradient color and (41,93,206) as the
                // second. Hot and pressed text is the pale (239,243,255).
                case "LunaBlue":
                    SidebarMenu_Top.ColorScheme.ExplorerBarExpandedGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(0, 73, 181));
                    SidebarMenu_Top.ColorScheme.ExplorerBarExpandedGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(41, 93, 206));
                    SidebarMenu_Top.ColorScheme.ExplorerBarGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(0, 73, 181));
                    SidebarMenu_Top.ColorScheme.ExplorerBarGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(41, 93, 206));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHotGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(0, 73, 181));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHotGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(41, 93, 206));
                    SidebarMenu_Top.ColorScheme.ExplorerBarPressedGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(0, 73, 181));
                    SidebarMenu_Top.ColorScheme.ExplorerBarPressedGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(41, 93, 206));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHasMoreChildItemsColor.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(41, 93, 206));
                    SidebarMenu_Top.ColorScheme.ExplorerBarTextHot.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(239, 243, 255));
                    SidebarMenu_Top.ColorScheme.ExplorerBarTextPressed.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(239, 243, 255));
                    break;

                // LunaSilver follows the same pattern: (119,119,146) to (180,182,199), with
                // (240,241,245) for hot and pressed text.
                case "LunaSilver":
                    SidebarMenu_Top.ColorScheme.ExplorerBarExpandedGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 119, 146));
                    SidebarMenu_Top.ColorScheme.ExplorerBarExpandedGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(180, 182, 199));
                    SidebarMenu_Top.ColorScheme.ExplorerBarGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 119, 146));
                    SidebarMenu_Top.ColorScheme.ExplorerBarGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(180, 182, 199));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHotGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 119, 146));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHotGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(180, 182, 199));
                    SidebarMenu_Top.ColorScheme.ExplorerBarPressedGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 119, 146));
                    SidebarMenu_Top.ColorScheme.ExplorerBarPressedGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(180, 182, 199));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHasMoreChildItemsColor.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(180, 182, 199));
                    SidebarMenu_Top.ColorScheme.ExplorerBarTextHot.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(240, 241, 245));
                    SidebarMenu_Top.ColorScheme.ExplorerBarTextPressed.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(240, 241, 245));
                    break;

                // LunaOlive follows the same pattern: (119,140,64) to (150,168,103), with
                // (246,246,236) for hot and pressed text.
                case "LunaOlive":
                    SidebarMenu_Top.ColorScheme.ExplorerBarExpandedGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 140, 64));
                    SidebarMenu_Top.ColorScheme.ExplorerBarExpandedGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(150, 168, 103));
                    SidebarMenu_Top.ColorScheme.ExplorerBarGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 140, 64));
                    SidebarMenu_Top.ColorScheme.ExplorerBarGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(150, 168, 103));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHotGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 140, 64));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHotGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(150, 168, 103));
                    SidebarMenu_Top.ColorScheme.ExplorerBarPressedGroupItemBackground1.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(119, 140, 64));
                    SidebarMenu_Top.ColorScheme.ExplorerBarPressedGroupItemBackground2.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(150, 168, 103));
                    SidebarMenu_Top.ColorScheme.ExplorerBarHasMoreChildItemsColor.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(150, 168, 103));
                    SidebarMenu_Top.ColorScheme.ExplorerBarTextHot.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(246, 246, 236));
                    SidebarMenu_Top.ColorScheme.ExplorerBarTextPressed.SetColor(QColorScheme.Global.CurrentTheme, Color.FromArgb(246, 246, 236));
                    break;

                // Any other theme name returns here, before the white text colors below. Such a
                // theme keeps its existing colors, but the dark mask images set above still apply
                // to it.
                default:
                    return;
            }
            // Reached only from the three Luna cases: normal and expanded text is white, to read
            // against the dark gradients.
            SidebarMenu_Top.ColorScheme.ExplorerBarText.SetColor(QColorScheme.Global.CurrentTheme, Color.White);
            SidebarMenu_Top.ColorScheme.ExplorerBarTextExpanded.SetColor(QColorScheme.Global.CurrentTheme, Color.White);
        }

        /// <summary>
        /// Applies the same styling block to Tab1dataGridView1, Tab2dataGridView1 and
        /// Tab3dataGridView1, then adjusts Tab2dataGridView3. Columns are addressed by index 0 to
        /// 8, so it must run after each of the three main grids has at least nine columns, and
        /// Tab2dataGridView3 at least four. Otherwise the column indexer throws
        /// ArgumentOutOfRangeException. The three blocks differ only in which columns can be sorted
        /// and in whether EditMode is set.
        /// </summary>
        private void SetDataGridView()
        {
            // ***** Tab 1 *****
            //
            // 1. Column headers.
            Tab1dataGridView1.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            // Long header texts wrap onto more lines instead of being clipped.
            Tab1dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode =
                DataGridViewTriState.True;
            // Set the header colors and font.
            DataGridViewCellStyle dataGridViewCellStyle1 = Tab1dataGridView1.ColumnHeadersDefaultCellStyle;
            // dataGridViewCellStyle1 refers to the grid's own header style object, so these
            // assignments change the headers directly.
            dataGridViewCellStyle1.BackColor = Color.Black;
            dataGridViewCellStyle1.ForeColor = Color.White;
            // A new Font object is created for each grid rather than one being shared between
            // them.
            dataGridViewCellStyle1.Font =
                new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
            Tab1dataGridView1.ColumnHeadersBorderStyle =
                DataGridViewHeaderBorderStyle.Raised;

            // 2. Cells.
            Tab1dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            // Grid lines follow the system active-border color, so they change with the Windows
            // color settings.
            Tab1dataGridView1.GridColor = SystemColors.ActiveBorder;
            //
            // 3. Rest.
            Tab1dataGridView1.RowHeadersVisible = false;
            Tab1dataGridView1.BackgroundColor = Color.Honeydew;
            Tab1dataGridView1.ColumnHeadersBorderStyle =
                DataGridViewHeaderBorderStyle.Raised;
            Tab1dataGridView1.ColumnHeadersVisible = true;

            //This would be the view of the grid.              
            Tab1dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab1dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            // On tab 1 only column 2 (total pings) and column 5 (trip time) can be sorted by
            // clicking the header. Clicking any other header leaves the row order unchanged.
            Tab1dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab1dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab1dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab1dataGridView1.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab1dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab1dataGridView1.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab1dataGridView1.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;

            // These tooltips set the column order this code expects on every grid: IP, host name,
            // total pings, lost pings, percent lost, trip time, TTL, buffer size and
            // fragmentation. The same texts are repeated on all three grids.
            Tab1dataGridView1.Columns[0].ToolTipText =
                "IP number from Input [or derived from DNS lookup of Host Name]";
            Tab1dataGridView1.Columns[1].ToolTipText =
                "Host Name from Input [or from reversed DNS lookup]";
            Tab1dataGridView1.Columns[2].ToolTipText =
                "Total Pings, accumulative per row [also seq. # for a given row]";
            Tab1dataGridView1.Columns[3].ToolTipText =
                "Total Pings 'lost', accumulative per row ";
            Tab1dataGridView1.Columns[4].ToolTipText =
                "% lost, in full percentage";
            Tab1dataGridView1.Columns[5].ToolTipText =
                "'Trip-Time' for a ping";
            Tab1dataGridView1.Columns[6].ToolTipText =
                "TTL from Input";
            Tab1dataGridView1.Columns[7].ToolTipText =
                "Buffer size, from Input";
            Tab1dataGridView1.Columns[8].ToolTipText =
                "Is fragmentation allowed, [yes/no]";

            Tab1dataGridView1.Columns[0].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[1].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[2].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[3].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[4].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[5].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[6].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[7].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab1dataGridView1.Columns[8].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            // A cell enters edit mode as soon as it gets focus, and clicks select single cells
            // rather than whole rows.
            Tab1dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            Tab1dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // ***** Tab 2 *****
            //
            // 1. Column headers.
            Tab2dataGridView1.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode =
                DataGridViewTriState.True;
            // Set the header colors and font.
            DataGridViewCellStyle dataGridViewCellStyle2 = Tab2dataGridView1.ColumnHeadersDefaultCellStyle;
            dataGridViewCellStyle2.BackColor = Color.Black;
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.Font =
                new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
            Tab2dataGridView1.ColumnHeadersBorderStyle =
                DataGridViewHeaderBorderStyle.Raised;

            // 2. Cells.
            Tab2dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            Tab2dataGridView1.GridColor = SystemColors.ActiveBorder;
            //
            // 3. Rest.
            Tab2dataGridView1.RowHeadersVisible = false;
            Tab2dataGridView1.BackgroundColor = Color.Honeydew;
            Tab2dataGridView1.ColumnHeadersBorderStyle =
                DataGridViewHeaderBorderStyle.Raised;
            Tab2dataGridView1.ColumnHeadersVisible = true;

            //This would be the view of the grid.              
            Tab2dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            // Tab 2 adds sorting on columns 0 and 1, so its rows can also be ordered by IP or host
            // name, on top of columns 2 and 5.
            Tab2dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab2dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab2dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab2dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab2dataGridView1.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab2dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab2dataGridView1.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab2dataGridView1.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;

            Tab2dataGridView1.Columns[0].ToolTipText =
                "IP number from Input [or derived from DNS lookup of Host Name]";
            Tab2dataGridView1.Columns[1].ToolTipText =
                "Host Name from Input [or from reversed DNS lookup]";
            Tab2dataGridView1.Columns[2].ToolTipText =
                "Total Pings, accumulative per row [also seq. # for a given row]";
            Tab2dataGridView1.Columns[3].ToolTipText =
                "Total Pings 'lost', accumulative per row ";
            Tab2dataGridView1.Columns[4].ToolTipText =
                "% lost, in full percentage";
            Tab2dataGridView1.Columns[5].ToolTipText =
                "'Trip-Time' for a ping";
            Tab2dataGridView1.Columns[6].ToolTipText =
                "TTL from Input";
            Tab2dataGridView1.Columns[7].ToolTipText =
                "Buffer size, from Input";
            Tab2dataGridView1.Columns[8].ToolTipText =
                "Is fragmentation allowed, [yes/no]";

            Tab2dataGridView1.Columns[0].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[1].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[2].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[3].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[4].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[5].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[6].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[7].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab2dataGridView1.Columns[8].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            // Same edit and selection behavior as tab 1.
            Tab2dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            Tab2dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // ***** Tab 2 Table 2 = dataGridView3 *****
            //
            Tab2dataGridView3.BackgroundColor = Color.Honeydew;
            // Tab2dataGridView3 gets only a background color and two new header texts. Columns 2
            // and 3 are relabeled as totals, so this grid needs at least four columns.
            Tab2dataGridView3.Columns[2].HeaderText = "Total Sent";
            Tab2dataGridView3.Columns[3].HeaderText = "Total Error";

            // ***** Tab 3 = IP Address picker *****
            //
            // 1. Column headers.
            Tab3dataGridView1.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            // The tab 3 grid receives the same header, cell and tooltip setup as the other two
            // main grids.
            Tab3dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode =
                DataGridViewTriState.True;
            // Set the header colors and font.
            DataGridViewCellStyle dataGridViewCellStyle3 = Tab3dataGridView1.ColumnHeadersDefaultCellStyle;
            dataGridViewCellStyle3.BackColor = Color.Black;
            dataGridViewCellStyle3.ForeColor = Color.White;
            dataGridViewCellStyle3.Font =
                new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
            Tab3dataGridView1.ColumnHeadersBorderStyle =
                DataGridViewHeaderBorderStyle.Raised;

            // 2. Cells.
            Tab3dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            Tab3dataGridView1.GridColor = SystemColors.ActiveBorder;
            //
            // 3. Rest.
            Tab3dataGridView1.RowHeadersVisible = false;
            Tab3dataGridView1.BackgroundColor = Color.Honeydew;
            Tab3dataGridView1.ColumnHeadersBorderStyle =
                DataGridViewHeaderBorderStyle.Raised;
            Tab3dataGridView1.ColumnHeadersVisible = true;

            //This would be the view of the grid.              
            Tab3dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            // Sorting matches tab 2: columns 0, 1, 2 and 5 can be sorted, and the rest cannot.
            Tab3dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab3dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab3dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab3dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab3dataGridView1.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;
            Tab3dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab3dataGridView1.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            Tab3dataGridView1.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Same tooltip texts and column order as tabs 1 and 2.
            Tab3dataGridView1.Columns[0].ToolTipText =
                "IP number from Input [or derived from DNS lookup of Host Name]";
            Tab3dataGridView1.Columns[1].ToolTipText =
                "Host Name from Input [or from reversed DNS lookup]";
            Tab3dataGridView1.Columns[2].ToolTipText =
                "Total Pings, accumulative per row [also seq. # for a given row]";
            Tab3dataGridView1.Columns[3].ToolTipText =
                "Total Pings 'lost', accumulative per row ";
            Tab3dataGridView1.Columns[4].ToolTipText =
                "% lost, in full percentage";
            Tab3dataGridView1.Columns[5].ToolTipText =
                "'Trip-Time' for a ping";
            Tab3dataGridView1.Columns[6].ToolTipText =
                "TTL from Input";
            Tab3dataGridView1.Columns[7].ToolTipText =
                "Buffer size, from Input";
            Tab3dataGridView1.Columns[8].ToolTipText =
                "Is fragmentation allowed, [yes/no]";

            Tab3dataGridView1.Columns[0].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[1].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[2].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[3].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[4].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[5].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[6].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[7].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            Tab3dataGridView1.Columns[8].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            // Unlike tabs 1 and 2, EditMode is not assigned here, so Tab3dataGridView1 keeps
            // whatever edit mode it already had.
            Tab3dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        public QExplorerBar ExplorerBar
        {
            // Returns the same SidebarMenu_Top instance that SetSpecialGroup recolors, so callers
            // can change the live control.
            get { return SidebarMenu_Top; }
        }

        public QTabControl TabControl
        {
            // Hands out qtcTask1 itself, not a copy.
            get { return qtcTask1; }
        }

        /// <summary>
        /// Asks for confirmation before the pad closes, but only when the close-message setting
        /// is on. Asked here, while a No can still keep the pad open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Create the yes/no message box.
            String messageBoxText = "Do you want to close Ping-xPert?";
            // The caption is also used by the error box in Dispose.
            String caption = "Ping-xPert Center Closing";
            MessageBoxButtons Messbutton = MessageBoxButtons.YesNo;
            MessageBoxIcon Messicon = MessageBoxIcon.Question;
            //
            // EXIT TEXT.
            // This is an exact, case-sensitive match with "y". Any other value, including "Y",
            // skips the prompt, and the close is treated as confirmed.
            if (ER_Data.closeMessage == "y")
            {
                // Anything other than Yes cancels the close, and with YesNo buttons that means No.
                // The prompt appears for every close reason, because e.CloseReason is not checked.
                e.Cancel = MessageBox.Show(messageBoxText, caption, Messbutton, Messicon) != DialogResult.Yes;
            }
            // The base call comes after e.Cancel is decided, so FormClosing event handlers see the
            // user's choice and can still change it.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Releases the form; the base form is released even when releasing the components fails.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag is cleared first, before anything here can throw, so it is false even if
            // releasing the components fails.
            try
            {
                // Ping-xPert Center Forms
                ER_Data.GlobalPoints.haveFRMTask1 = false;
                // When disposing is false, the call comes from the finalizer, so only the flag and
                // base.Dispose run.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                        ER_Data.GlobalPoints.haveFRMTask1 = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // No box from the finalizer's thread.
                if (disposing)
                    MessageBox.Show(ex.Message, "Ping-xPert Center Closing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block makes sure the base form is released on every path. Any
                // exception from components.Dispose is shown, or silently dropped during
                // finalization, and never escapes Dispose.
                base.Dispose(disposing);
                ER_Data.GlobalPoints.haveFRMTask1 = false;
            }
        }
    }
}
