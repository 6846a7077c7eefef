// Stand-in for the Qios DevSuite UI library (Qios.DevSuite.Components), which no package
// registry serves. It is built on plain Windows Forms and holds only the types and members that
// FrmMain.cs and FrmTask1*.cs use. Appearance and colour settings are stored, not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Qios.DevSuite.Components.Design
{
    /// <summary>Holds the design-time namespace that FrmMain.cs imports.</summary>
    internal static class DesignNamespace { }
}

namespace Qios.DevSuite.Components
{
    public enum QFontScope { Inherited, ThisItem }
    public enum QMenuActivationType { Mouse, Keyboard }

    public struct QPadding
    {
        public int Left, Top, Right, Bottom;
        public QPadding(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    public class QPersistenceEventArgs : EventArgs { }

    public class QGlobalFont
    {
        public static readonly QGlobalFont Instance = new QGlobalFont();
        public bool InheritFromWindows { get; set; } = true;
        public Font Font { get; set; }
    }

    /// <summary>One named colour of a scheme, kept per theme name.</summary>
    public class QColor
    {
        private readonly Dictionary<string, Color> m_oColors = new Dictionary<string, Color>();
        private readonly QColorScheme m_oScheme;
        internal QColor(QColorScheme scheme) { m_oScheme = scheme; }
        public void SetColor(string theme, Color color) { SetColor(theme, color, true); }
        public void SetColor(string theme, Color color, bool raiseChanged)
        {
            m_oColors[theme] = color;
            if (raiseChanged) m_oScheme.OnColorsChanged();
        }
    }

    public class QColorScheme
    {
        public static readonly QColorScheme Global = new QColorScheme();
        private readonly Dictionary<string, QColor> m_oNamed = new Dictionary<string, QColor>();
        public string CurrentTheme { get; set; } = "Default";
        public bool InheritCurrentThemeFromWindows { get; set; } = true;
        public event EventHandler ColorsChanged;
        internal void OnColorsChanged() { ColorsChanged?.Invoke(this, EventArgs.Empty); }
        private QColor Named(string name)
        {
            QColor c;
            if (!m_oNamed.TryGetValue(name, out c)) m_oNamed[name] = c = new QColor(this);
            return c;
        }
        public QColor StatusBarBackground1 => Named(nameof(StatusBarBackground1));
        public QColor TextColor => Named(nameof(TextColor));
        public QColor MainMenuBackground1 => Named(nameof(MainMenuBackground1));
        public QColor MainMenuBackground2 => Named(nameof(MainMenuBackground2));
        public QColor ExplorerBarExpandedGroupItemBackground1 => Named(nameof(ExplorerBarExpandedGroupItemBackground1));
        public QColor ExplorerBarExpandedGroupItemBackground2 => Named(nameof(ExplorerBarExpandedGroupItemBackground2));
        public QColor ExplorerBarGroupItemBackground1 => Named(nameof(ExplorerBarGroupItemBackground1));
        public QColor ExplorerBarGroupItemBackground2 => Named(nameof(ExplorerBarGroupItemBackground2));
        public QColor ExplorerBarHotGroupItemBackground1 => Named(nameof(ExplorerBarHotGroupItemBackground1));
        public QColor ExplorerBarHotGroupItemBackground2 => Named(nameof(ExplorerBarHotGroupItemBackground2));
        public QColor ExplorerBarPressedGroupItemBackground1 => Named(nameof(ExplorerBarPressedGroupItemBackground1));
        public QColor ExplorerBarPressedGroupItemBackground2 => Named(nameof(ExplorerBarPressedGroupItemBackground2));
        public QColor ExplorerBarHasMoreChildItemsColor => Named(nameof(ExplorerBarHasMoreChildItemsColor));
        public QColor ExplorerBarTextHot => Named(nameof(ExplorerBarTextHot));
        public QColor ExplorerBarTextPressed => Named(nameof(ExplorerBarTextPressed));
        public QColor ExplorerBarText => Named(nameof(ExplorerBarText));
        public QColor ExplorerBarTextExpanded => Named(nameof(ExplorerBarTextExpanded));
    }

    public class QGlobalColorSchemeManager : Component
    {
        public QGlobalColorSchemeManager(IContainer container) { container.Add(this); }
    }

    public class QAppearance
    {
        public bool ShowBorders { get; set; } = true;
        public bool ShowBorderBottom { get; set; } = true;
        public bool ShowBorderLeft { get; set; } = true;
        public bool ShowBorderTop { get; set; } = true;
        public int GradientAngle { get; set; }
        public int GradientBlendPosition { get; set; }
    }

    public static class QControlPaint
    {
        public static void DrawIcon(Icon icon, int x, int y, Graphics graphics) { graphics.DrawIcon(icon, x, y); }
    }

    // ---------------------------------------------------------------- hosts and bars

    public class QToolBarHost : Panel, ISupportInitialize
    {
        public Guid PersistGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class QDockBar : Panel
    {
        public Guid PersistGuid { get; set; }
    }

    public class QCompositeWindow : Control { }

    // ---------------------------------------------------------------- status bar

    public delegate void QStatusBarPanelEventHandler(object sender, QStatusBarPanelEventArgs e);

    public class QStatusBarPanelEventArgs : EventArgs
    {
        public QStatusBarPanelEventArgs(QStatusBarPanel panel) { Panel = panel; }
        public QStatusBarPanel Panel { get; }
    }

    public class QStatusBarPanel : StatusBarPanel
    {
        public QPadding Padding { get; set; }
        public QAppearance CustomAppearance { get; } = new QAppearance();
        public new StringAlignment Alignment
        {
            get { return base.Alignment == HorizontalAlignment.Center ? StringAlignment.Center : base.Alignment == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near; }
            set { base.Alignment = value == StringAlignment.Center ? HorizontalAlignment.Center : value == StringAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left; }
        }
    }

    /// <summary>A panel that hosts a control inside its own bounds.</summary>
    public class QStatusBarPanelControlContainer : QStatusBarPanel
    {
        internal readonly Panel Host = new Panel { BackColor = Color.Transparent };
        private Control m_oControl;
        public Control Control
        {
            get { return m_oControl; }
            set
            {
                if (m_oControl != null) Host.Controls.Remove(m_oControl);
                m_oControl = value;
                if (value != null) Host.Controls.Add(value);
                Parent?.PerformLayout();
            }
        }
    }

    public class QStatusBar : StatusBar
    {
        public QStatusBar() { Dock = DockStyle.Bottom; ShowPanels = true; }
        public QAppearance Appearance { get; } = new QAppearance();
        public QAppearance PanelAppearance { get; } = new QAppearance();
        public QColorScheme ColorScheme { get; } = new QColorScheme();
        public QFontScope FontScope { get; set; }
        public Font LocalFont { get { return Font; } set { Font = value; } }
        public int PanelMarginBottom { get; set; }
        public int PanelMarginTop { get; set; }
        public int TextVerticalMargin { get; set; }
        public new event QStatusBarPanelEventHandler PanelClick;

        protected override void OnPanelClick(StatusBarPanelClickEventArgs e)
        {
            base.OnPanelClick(e);
            QStatusBarPanel panel = e.StatusBarPanel as QStatusBarPanel;
            if (panel != null) PanelClick?.Invoke(this, new QStatusBarPanelEventArgs(panel));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Each hosted control sits at the right end of its panel, so the panel's text stays
            // visible: panels are laid out left to right.
            int x = 0;
            foreach (StatusBarPanel panel in Panels)
            {
                QStatusBarPanelControlContainer container = panel as QStatusBarPanelControlContainer;
                if (container != null && container.Control != null)
                {
                    if (container.Host.Parent != this) Controls.Add(container.Host);
                    int width = Math.Min(container.Control.Width, panel.Width);
                    container.Host.Bounds = new Rectangle(x + panel.Width - width - 2, 2, width, Math.Max(0, Height - 4));
                }
                x += panel.Width;
            }
        }
    }

    // ---------------------------------------------------------------- menus

    public delegate void QMenuEventHandler(object sender, QMenuEventArgs e);
    public delegate void QMenuCancelEventHandler(object sender, QMenuCancelEventArgs e);

    public class QMenuEventArgs : EventArgs
    {
        public QMenuEventArgs(QMenuItem menuItem, bool expanded, QMenuActivationType activationType)
        {
            MenuItem = menuItem; Expanded = expanded; ActivationType = activationType;
        }
        public QMenuItem MenuItem { get; }
        public bool Expanded { get; }
        public QMenuActivationType ActivationType { get; }
    }

    public class QMenuCancelEventArgs : QMenuEventArgs
    {
        public QMenuCancelEventArgs(QMenuItem menuItem, bool expanded, QMenuActivationType activationType)
            : base(menuItem, expanded, activationType) { }
        public bool Cancel { get; set; }
    }

    public class QMenuItemCollection : IEnumerable
    {
        private readonly List<QMenuItem> m_oItems = new List<QMenuItem>();
        private readonly QMenuItem m_oOwner;
        internal event EventHandler Changed;
        internal QMenuItemCollection(QMenuItem owner) { m_oOwner = owner; }
        public int Count => m_oItems.Count;
        public void Add(QMenuItem item) { item.Parent = m_oOwner; m_oItems.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(QMenuItem[] items) { foreach (QMenuItem item in items) Add(item); }
        public IEnumerator GetEnumerator() { return m_oItems.GetEnumerator(); }
    }

    public class QMenuItem : Component
    {
        public QMenuItem() { MenuItems = new QMenuItemCollection(this); }
        public QMenuItem(IContainer container) : this() { container.Add(this); }
        public string Title { get; set; }
        public string ItemName { get; set; }
        public Icon Icon { get; set; }
        public string ToolTip { get; set; }
        public Shortcut Shortcut { get; set; }
        public bool IsSeparator { get; set; }
        public bool Visible { get; set; } = true;
        public bool VisibleWhenPersonalized { get; set; } = true;
        public QMenuItemCollection MenuItems { get; }
        public QMenuItem Parent { get; internal set; }
        /// <summary>The ItemName path from the top item down, joined by '/'.</summary>
        public string FullName => Parent == null || Parent.IsRoot ? ItemName : Parent.FullName + "/" + ItemName;
        /// <summary>True for the hidden item that holds a bar's top-level items.</summary>
        internal bool IsRoot { get; set; }
    }

    public class QMainMenuConfiguration
    {
        public bool CanClose { get; set; } = true;
        public bool IconsVisible { get; set; } = true;
    }

    /// <summary>A menu bar whose QMenuItem tree is turned into a MenuStrip on EndInit.</summary>
    public class QMainMenu : MenuStrip, ISupportInitialize
    {
        /// <summary>
        /// Changes to MenuItems after EndInit reach the MenuStrip only if EndInit runs again. This
        /// stub copies the tree once, whereas Qios keeps the live menu in step with its items.
        /// </summary>
        private readonly QMenuItem m_oRoot = new QMenuItem { IsRoot = true };
        public QMainMenu() { ShowItemToolTips = true; }
        public QMenuItemCollection MenuItems => m_oRoot.MenuItems;
        public QColorScheme ColorScheme { get; } = new QColorScheme();
        public QMainMenuConfiguration Configuration { get; } = new QMainMenuConfiguration();
        public QFontScope FontScope { get; set; }
        public Font LocalFont { get { return Font; } set { Font = value; } }
        public Form Form { get; set; }
        public Guid PersistGuid { get; set; }
        public int RowIndex { get; set; }
        public int ToolBarIndex { get; set; }
        public event QMenuEventHandler MenuItemSelected;
        public event QMenuCancelEventHandler MenuItemActivating;
        public event QMenuEventHandler MenuItemActivated;
        public event QMenuCancelEventHandler MenuShowing;
        public event QMenuEventHandler MenuShowed;

        public void BeginInit() { }
        public void EndInit()
        {
            Items.Clear();
            foreach (QMenuItem item in MenuItems) Items.Add(CreateItem(item));
        }

        private static QMenuActivationType Via(ToolStripItem t)
        {
            return t.Owner != null && t.Bounds.Contains(t.Owner.PointToClient(Control.MousePosition)) ? QMenuActivationType.Mouse : QMenuActivationType.Keyboard;
        }

        private ToolStripItem CreateItem(QMenuItem m)
        {
            if (m.IsSeparator) return new ToolStripSeparator { Available = m.Visible };
            // IconsVisible is read when each item is built, so changing it after EndInit has no
            // effect until the next EndInit.
            ToolStripMenuItem t = new ToolStripMenuItem(m.Title, Configuration.IconsVisible ? m.Icon?.ToBitmap() : null);
            t.ToolTipText = m.ToolTip;
            t.ShortcutKeys = (Keys)m.Shortcut;
            t.Available = m.Visible;
            t.MouseEnter += (s, e) => MenuItemSelected?.Invoke(this, new QMenuEventArgs(m, false, QMenuActivationType.Mouse));
            if (m.MenuItems.Count > 0)
            {
                foreach (QMenuItem child in m.MenuItems) t.DropDownItems.Add(CreateItem(child));
                t.DropDownOpening += (s, e) =>
                {
                    QMenuCancelEventArgs a = new QMenuCancelEventArgs(m, true, Via(t));
                    MenuShowing?.Invoke(this, a);
                    if (a.Cancel) BeginInvoke(new MethodInvoker(t.HideDropDown));
                };
                t.DropDownOpened += (s, e) => MenuShowed?.Invoke(this, new QMenuEventArgs(m, true, Via(t)));
            }
            else
            {
                t.Click += (s, e) =>
                {
                    QMenuCancelEventArgs a = new QMenuCancelEventArgs(m, false, Via(t));
                    MenuItemActivating?.Invoke(this, a);
                    if (!a.Cancel) MenuItemActivated?.Invoke(this, new QMenuEventArgs(m, false, a.ActivationType));
                };
            }
            return t;
        }
    }

    // ---------------------------------------------------------------- explorer bar

    public class QExplorerBarConfiguration
    {
        public Image HasChildItemsMask { get; set; }
        public Image HasChildItemsMaskReverse { get; set; }
    }

    /// <summary>A side bar: group items as headers, their children (or childless items) as links.</summary>
    public class QExplorerBar : Panel
    {
        /// <summary>
        /// Only two levels are shown, and groups always appear expanded with no way to collapse
        /// them. In Qios, group items expand and collapse.
        /// </summary>
        private readonly QMenuItem m_oRoot = new QMenuItem { IsRoot = true };
        public QExplorerBar()
        {
            AutoScroll = true;
            // Items added to a group's own MenuItems do not raise this event, so they appear only
            // when the top level changes or the handle is created.
            m_oRoot.MenuItems.Changed += (s, e) => { if (IsHandleCreated) LayoutItems(); };
            ColorScheme.ColorsChanged += (s, e) => ColorsChanged?.Invoke(this, EventArgs.Empty);
        }
        public QMenuItemCollection MenuItems => m_oRoot.MenuItems;
        public QExplorerBarConfiguration Configuration { get; } = new QExplorerBarConfiguration();
        public QColorScheme ColorScheme { get; } = new QColorScheme();
        public event QMenuEventHandler MenuItemActivated;
        public event EventHandler ColorsChanged;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            LayoutItems();
        }

        private void LayoutItems()
        {
            Controls.Clear();
            int y = 8;
            foreach (QMenuItem item in MenuItems)
            {
                if (item.MenuItems.Count == 0) { y = AddLink(item, 8, y); continue; }
                Label header = new Label { Text = item.Title, Font = new Font(Font, FontStyle.Bold), Location = new Point(4, y), AutoSize = true };
                Controls.Add(header);
                y += 24;
                foreach (QMenuItem child in item.MenuItems) y = AddLink(child, 16, y);
                y += 8;
            }
        }

        private int AddLink(QMenuItem item, int x, int y)
        {
            // A hidden item takes no vertical space, so the next link moves up by 22 pixels.
            if (!item.Visible) return y;
            LinkLabel link = new LinkLabel { Text = item.Title, Location = new Point(x, y), AutoSize = true };
            link.LinkClicked += (s, e) => MenuItemActivated?.Invoke(this, new QMenuEventArgs(item, false, QMenuActivationType.Mouse));
            Controls.Add(link);
            return y + 22;
        }
    }

    // ---------------------------------------------------------------- tab control

    public delegate void QTabPageChangeEventHandler(object sender, QTabPageChangeEventArgs e);

    public class QTabPageChangeEventArgs : EventArgs
    {
        public QTabPageChangeEventArgs(QTabPage fromPage, QTabPage toPage) { FromPage = fromPage; ToPage = toPage; }
        public QTabPage FromPage { get; }
        public QTabPage ToPage { get; }
    }

    public class QTabPage : Panel
    {
        public Icon Icon { get; set; }
    }

    /// <summary>A row of tab buttons over the pages; the active page fills the rest.</summary>
    public class QTabControl : Control
    {
        private readonly FlowLayoutPanel m_oStrip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28 };
        private QTabPage m_oActive;
        private QTabPage m_oHot;
        public QTabControl() { Controls.Add(m_oStrip); }
        public event QTabPageChangeEventHandler ActivePageChanged;
        public event QTabPageChangeEventHandler HotPageChanged;

        public QTabPage ActiveTabPage
        {
            get { return m_oActive; }
            set
            {
                if (value == m_oActive) return;
                QTabPage from = m_oActive;
                m_oActive = value;
                foreach (Control c in Controls) if (c is QTabPage) c.Visible = c == value;
                if (from != null) ActivePageChanged?.Invoke(this, new QTabPageChangeEventArgs(from, value));
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            QTabPage page = e.Control as QTabPage;
            if (page == null) return;
            page.Dock = DockStyle.Fill;
            page.BringToFront();
            page.Visible = m_oActive == null;
            if (m_oActive == null) m_oActive = page;
            Button button = new Button { Text = page.Text, AutoSize = true, FlatStyle = FlatStyle.Flat };
            page.TextChanged += (s, a) => button.Text = page.Text;
            button.Click += (s, a) => ActiveTabPage = page;
            button.MouseEnter += (s, a) => SetHot(page);
            button.MouseLeave += (s, a) => SetHot(m_oActive);
            m_oStrip.Controls.Add(button);
        }

        private void SetHot(QTabPage page)
        {
            if (page == m_oHot) return;
            QTabPage from = m_oHot;
            m_oHot = page;
            HotPageChanged?.Invoke(this, new QTabPageChangeEventArgs(from, page));
        }
    }

    // ---------------------------------------------------------------- markup label

    public delegate void QMarkupTextElementEventHandler(object sender, QMarkupTextElementEventArgs e);

    public class QMarkupTextElementEventArgs : EventArgs
    {
        public QMarkupTextElementEventArgs(string href) { HRef = href; }
        public string HRef { get; }
    }

    /// <summary>A label whose markup text holds one &lt;a href="…"&gt;link&lt;/a&gt; element.</summary>
    public class QMarkupLabel : LinkLabel
    {
        private string m_sMarkup;
        private string m_sHRef;
        public event QMarkupTextElementEventHandler ElementLinkClick;

        public string MarkupText
        {
            get { return m_sMarkup; }
            set
            {
                m_sMarkup = value;
                Match m = Regex.Match(value ?? "", "<a\\s+href=\"([^\"]*)\"\\s*>(.*?)</a>", RegexOptions.IgnoreCase);
                // Without a link, m_sHRef keeps the value from the previous MarkupText.
                if (!m.Success) { Text = value; LinkArea = new LinkArea(0, 0); return; }
                m_sHRef = m.Groups[1].Value;
                Text = value.Substring(0, m.Index) + m.Groups[2].Value + value.Substring(m.Index + m.Length);
                LinkArea = new LinkArea(m.Index, m.Groups[2].Value.Length);
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            ElementLinkClick?.Invoke(this, new QMarkupTextElementEventArgs(m_sHRef));
        }
    }
}
