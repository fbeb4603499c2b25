// Stand-in for DevExpress 10.1 (DevExpress.XtraBars: BarManager, bars and bar items) written
// for this project. BarManager lays its bars onto its form as WinForms strips: the main menu as
// a MenuStrip, the status bar as a StatusStrip, the other bars as ToolStrips docked as their
// DockStyle says; item shortcuts are caught before the focused control sees the key.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// Tells an ItemClick handler which item was clicked.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    [Flags]
    public enum BarCanDockStyle
    {
        Floating = 1,
        Left = 2,
        Top = 4,
        Right = 8,
        Bottom = 16,
        All = Floating | Left | Top | Right | Bottom
    }

    public enum BarItemPaintStyle
    {
        Standard,
        CaptionGlyph
    }

    /// <summary>
    /// Which settings of a LinkPersistInfo override the item's own.
    /// </summary>
    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        Width = 1,
        PaintStyle = 2
    }

    /// <summary>
    /// The key (with modifiers) that raises an item's ItemClick.
    /// </summary>
    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    /// <summary>
    /// One item placed on a bar or in a sub menu, with the settings of that place.
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Caption = "";
            Visible = true;
            PaintStyle = BarItemPaintStyle.Standard;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption,
            bool beginGroup, bool visible, bool recentlyUsed, int width)
            : this(userDefines, item, caption, beginGroup, visible, recentlyUsed, width, null,
                BarItemPaintStyle.Standard)
        {
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption,
            bool beginGroup, bool visible, bool recentlyUsed, int width, string keyTip,
            BarItemPaintStyle paintStyle)
            : this(item, beginGroup)
        {
            UserDefines = userDefines;
            Caption = caption ?? "";
            Visible = visible;
            Width = width;
            PaintStyle = paintStyle;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; private set; }

        public BarLinkUserDefines UserDefines { get; private set; }

        public string Caption { get; private set; }

        public bool Visible { get; private set; }

        public int Width { get; private set; }

        public BarItemPaintStyle PaintStyle { get; private set; }
    }

    /// <summary>
    /// Bar settings the designer sets (kept only).
    /// </summary>
    public class BarOptions
    {
        public bool UseWholeRow { get; set; }

        public bool MultiLine { get; set; }

        public bool AllowQuickCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool AllowRename { get; set; }
    }

    /// <summary>
    /// A space BarManager would dock bars into. Here the strips dock on the form itself, so
    /// this is an empty control.
    /// </summary>
    public class BarDockControl : Control
    {
    }

    /// <summary>
    /// Where a link is shown, which decides the WinForms item made for it.
    /// </summary>
    internal enum StripKind
    {
        Menu,
        Tool,
        Status
    }

    /// <summary>
    /// A row of item links: shown as a MenuStrip, StatusStrip or ToolStrip.
    /// </summary>
    public class Bar
    {
        private bool visible = true;
        private string text = "";
        private ToolStrip strip;

        public Bar()
        {
            BarName = "";
            LinksPersistInfo = new ItemList<LinkPersistInfo>();
            OptionsBar = new BarOptions();
            DockStyle = BarDockStyle.Top;
            CanDockStyle = BarCanDockStyle.All;
        }

        public string BarName { get; set; }

        /// <summary>
        /// The bar's displayed name.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value ?? "";
                if (strip != null)
                {
                    strip.Text = text;
                }
            }
        }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public Point FloatLocation { get; set; }

        public Size FloatSize { get; set; }

        public ItemList<LinkPersistInfo> LinksPersistInfo { get; private set; }

        public BarOptions OptionsBar { get; private set; }

        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
                if (strip != null)
                {
                    strip.Visible = value;
                }
            }
        }

        /// <summary>
        /// Makes the strip for this bar, docked at <paramref name="dock"/>.
        /// </summary>
        internal ToolStrip CreateStrip(StripKind kind, DockStyle dock)
        {
            if (kind == StripKind.Menu)
            {
                strip = new MenuStrip();
            }
            else if (kind == StripKind.Status)
            {
                strip = new StatusStrip();
            }
            else
            {
                strip = new ToolStrip();
            }
            strip.Name = BarName;
            strip.Text = text;
            strip.Dock = dock;
            BarItem.AddLinks(strip.Items, LinksPersistInfo, kind);
            strip.Visible = visible;
            return strip;
        }
    }

    /// <summary>
    /// Base of all bar items. Every link made for the item shows its current Caption, Glyph
    /// and Visibility.
    /// </summary>
    public abstract class BarItem
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption = "";
        private Image glyph;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        protected BarItem()
        {
            Appearance = new AppearanceObject();
            Name = "";
        }

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value ?? "";
                UpdateLinks();
            }
        }

        public Image Glyph
        {
            get
            {
                return glyph;
            }
            set
            {
                glyph = value;
                UpdateLinks();
            }
        }

        public BarItemVisibility Visibility
        {
            get
            {
                return visibility;
            }
            set
            {
                visibility = value;
                UpdateLinks();
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public BarShortcut ItemShortcut { get; set; }

        public BorderStyles Border { get; set; }

        public AppearanceObject Appearance { get; private set; }

        internal IList<ToolStripItem> Links
        {
            get { return links; }
        }

        /// <summary>
        /// Adds the WinForms items for <paramref name="infos"/> to <paramref name="target"/>,
        /// with a separator before each link that begins a group.
        /// </summary>
        internal static void AddLinks(ToolStripItemCollection target,
            IEnumerable<LinkPersistInfo> infos, StripKind kind)
        {
            foreach (LinkPersistInfo info in infos)
            {
                if (info.Item == null)
                {
                    continue;
                }
                if (info.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                ToolStripItem link = info.Item.CreateLink(kind, info);
                link.Name = info.Item.Name;
                info.Item.links.Add(link);
                info.Item.UpdateLink(link);
                if (!info.Visible)
                {
                    link.Available = false;
                }
                target.Add(link);
            }
        }

        /// <summary>
        /// Flips what a click flips, then raises ItemClick.
        /// </summary>
        internal virtual void PerformClick()
        {
            ItemClickEventHandler handler = ItemClick;
            if (handler != null)
            {
                handler(this, new ItemClickEventArgs(this));
            }
        }

        /// <summary>
        /// Makes the WinForms item that shows this item at a place of the given kind.
        /// </summary>
        internal abstract ToolStripItem CreateLink(StripKind kind, LinkPersistInfo info);

        /// <summary>
        /// Shows the item's current state on one of its links.
        /// </summary>
        internal virtual void UpdateLink(ToolStripItem link)
        {
            link.Text = caption;
            link.Image = glyph;
            link.Available = visibility != BarItemVisibility.Never;
        }

        /// <summary>
        /// A menu entry or tool button whose click raises ItemClick.
        /// </summary>
        internal ToolStripItem CreateButtonLink(StripKind kind)
        {
            ToolStripItem link;
            if (kind == StripKind.Menu)
            {
                link = new ToolStripMenuItem();
            }
            else
            {
                link = new ToolStripButton();
            }
            link.Click += delegate { PerformClick(); };
            return link;
        }

        protected void UpdateLinks()
        {
            foreach (ToolStripItem link in links)
            {
                UpdateLink(link);
            }
        }
    }

    /// <summary>
    /// A button (a menu entry in a menu).
    /// </summary>
    public class BarButtonItem : BarItem
    {
        internal override ToolStripItem CreateLink(StripKind kind, LinkPersistInfo info)
        {
            return CreateButtonLink(kind);
        }
    }

    /// <summary>
    /// A button that shows a check; a click flips Checked before ItemClick.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                UpdateLinks();
            }
        }

        internal override ToolStripItem CreateLink(StripKind kind, LinkPersistInfo info)
        {
            return CreateButtonLink(kind);
        }

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }

        internal override void UpdateLink(ToolStripItem link)
        {
            base.UpdateLink(link);
            ToolStripMenuItem menuItem = link as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = isChecked;
            }
            ToolStripButton button = link as ToolStripButton;
            if (button != null)
            {
                button.Checked = isChecked;
            }
        }
    }

    /// <summary>
    /// A text shown on a bar.
    /// </summary>
    public class BarStaticItem : BarItem
    {
        private StringAlignment textAlignment = StringAlignment.Center;

        public StringAlignment TextAlignment
        {
            get
            {
                return textAlignment;
            }
            set
            {
                textAlignment = value;
                UpdateLinks();
            }
        }

        internal override ToolStripItem CreateLink(StripKind kind, LinkPersistInfo info)
        {
            if (kind == StripKind.Status)
            {
                return new ToolStripStatusLabel();
            }
            return new ToolStripLabel();
        }

        internal override void UpdateLink(ToolStripItem link)
        {
            base.UpdateLink(link);
            if (textAlignment == StringAlignment.Near)
            {
                link.TextAlign = ContentAlignment.MiddleLeft;
            }
            else if (textAlignment == StringAlignment.Far)
            {
                link.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                link.TextAlign = ContentAlignment.MiddleCenter;
            }
        }
    }

    /// <summary>
    /// A menu entry (or drop-down button) whose links drop down under it.
    /// </summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new ItemList<LinkPersistInfo>();
        }

        public ItemList<LinkPersistInfo> LinksPersistInfo { get; private set; }

        internal override ToolStripItem CreateLink(StripKind kind, LinkPersistInfo info)
        {
            ToolStripDropDownItem link;
            if (kind == StripKind.Menu)
            {
                link = new ToolStripMenuItem();
            }
            else
            {
                link = new ToolStripDropDownButton();
            }
            AddLinks(link.DropDownItems, LinksPersistInfo, StripKind.Menu);
            return link;
        }
    }

    /// <summary>
    /// An editor on a bar: an editable combo box for a RepositoryItemComboBox (listing its
    /// Items as they are when it drops down), otherwise a text box. EditValue is what was
    /// chosen or typed, null until then.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private const int DefaultWidth = 100;
        private object editValue;
        private int width;
        private bool settingText;

        public RepositoryItem Edit { get; set; }

        public object EditValue
        {
            get
            {
                return editValue;
            }
            set
            {
                editValue = value;
                ShowValue(null);
            }
        }

        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
                foreach (ToolStripItem link in Links)
                {
                    link.Width = value > 0 ? value : DefaultWidth;
                }
            }
        }

        internal override ToolStripItem CreateLink(StripKind kind, LinkPersistInfo info)
        {
            ToolStripControlHost link;
            RepositoryItemComboBox comboItem = Edit as RepositoryItemComboBox;
            if (comboItem != null)
            {
                ToolStripComboBox combo = new ToolStripComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDown;
                FillList(combo, comboItem);
                combo.ComboBox.DropDown += delegate { FillList(combo, comboItem); };
                comboItem.Items.Changed += delegate { FillList(combo, comboItem); };
                combo.SelectedIndexChanged += delegate
                {
                    if (!settingText && combo.SelectedIndex >= 0)
                    {
                        TakeValue(combo, combo.SelectedItem);
                    }
                };
                link = combo;
            }
            else
            {
                link = new FixedWidthTextBox();
            }
            link.TextChanged += delegate
            {
                if (!settingText)
                {
                    TakeValue(link, link.Text);
                }
            };
            link.AutoSize = false;
            if ((info.UserDefines & BarLinkUserDefines.Width) != 0 && info.Width > 0)
            {
                link.Width = info.Width;
            }
            else
            {
                link.Width = width > 0 ? width : DefaultWidth;
            }
            link.Text = editValue == null ? "" : editValue.ToString();
            return link;
        }

        internal override void UpdateLink(ToolStripItem link)
        {
            link.ToolTipText = Caption;
            link.Available = Visibility != BarItemVisibility.Never;
        }

        /// <summary>
        /// Keeps a value the user chose or typed and shows it on the item's other links.
        /// </summary>
        private void TakeValue(ToolStripItem source, object value)
        {
            editValue = value;
            ShowValue(source);
        }

        private void ShowValue(ToolStripItem except)
        {
            string shown = editValue == null ? "" : editValue.ToString();
            settingText = true;
            try
            {
                foreach (ToolStripItem link in Links)
                {
                    if (link != except && link.Text != shown)
                    {
                        link.Text = shown;
                        ShowStart(link);
                    }
                }
            }
            finally
            {
                settingText = false;
            }
        }

        /// <summary>
        /// Scrolls a narrow combo box back to the start of its text (Mono leaves it scrolled to
        /// the end after the text is set).
        /// </summary>
        private static void ShowStart(ToolStripItem link)
        {
            ToolStripComboBox combo = link as ToolStripComboBox;
            if (combo != null && !combo.Focused)
            {
                combo.SelectionStart = 0;
                combo.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Lists the repository item's current Items in the combo box, keeping its text, with
        /// the list wide enough for the longest entry.
        /// </summary>
        private void FillList(ToolStripComboBox combo, RepositoryItemComboBox comboItem)
        {
            settingText = true;
            try
            {
                string text = combo.Text;
                int listWidth = combo.Width;
                combo.Items.Clear();
                foreach (object entry in comboItem.Items)
                {
                    combo.Items.Add(entry);
                    int entryWidth = TextRenderer.MeasureText(Convert.ToString(entry), combo.Font).Width;
                    listWidth = Math.Max(listWidth, entryWidth + SystemInformation.VerticalScrollBarWidth);
                }
                combo.DropDownWidth = listWidth;
                if (combo.Text != text)
                {
                    combo.Text = text;
                }
                ShowStart(combo);
            }
            finally
            {
                settingText = false;
            }
        }

        /// <summary>
        /// A bar text box as wide as its Width. (Mono's tool strip sizes a text box to its
        /// text, whatever its Width, unless the box asks for its Width.)
        /// </summary>
        private sealed class FixedWidthTextBox : ToolStripTextBox
        {
            public override Size GetPreferredSize(Size constrainingSize)
            {
                return new Size(Width, base.GetPreferredSize(constrainingSize).Height);
            }
        }
    }

    /// <summary>
    /// Lays its bars onto Form when initialization ends, and raises an item's ItemClick when
    /// its ItemShortcut is pressed anywhere on that form.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private ShortcutFilter filter;
        private bool built;

        public BarManager()
        {
            Bars = new ItemList<Bar>();
            DockControls = new ItemList<BarDockControl>();
            Items = new ItemList<BarItem>();
            RepositoryItems = new ItemList<RepositoryItem>();
        }

        public BarManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public ItemList<Bar> Bars { get; private set; }

        public ItemList<BarDockControl> DockControls { get; private set; }

        public ItemList<BarItem> Items { get; private set; }

        public ItemList<RepositoryItem> RepositoryItems { get; private set; }

        public Control Form { get; set; }

        public Bar MainMenu { get; set; }

        public Bar StatusBar { get; set; }

        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (!built && Form != null)
            {
                Build();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && filter != null)
            {
                Application.RemoveMessageFilter(filter);
                filter = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks a strip per bar on the form. WinForms docks the last added control first, so
        /// the strips are added innermost first: left and right bars, then the bottom bars
        /// (status bar outermost), then the top bars (main menu outermost). The controls added
        /// before, such as a Dock=Fill editor, fill what is left.
        /// </summary>
        private void Build()
        {
            built = true;
            List<Bar> top = new List<Bar>();
            List<Bar> bottom = new List<Bar>();
            List<Bar> left = new List<Bar>();
            List<Bar> right = new List<Bar>();
            foreach (Bar bar in Bars)
            {
                if (bar == MainMenu)
                {
                    continue;
                }
                if (bar == StatusBar)
                {
                    continue;
                }
                if (bar.DockStyle == BarDockStyle.Bottom)
                {
                    bottom.Add(bar);
                }
                else if (bar.DockStyle == BarDockStyle.Left)
                {
                    left.Add(bar);
                }
                else if (bar.DockStyle == BarDockStyle.Right)
                {
                    right.Add(bar);
                }
                else
                {
                    top.Add(bar);
                }
            }
            Comparison<Bar> byRow = delegate(Bar a, Bar b)
            {
                int rows = a.DockRow.CompareTo(b.DockRow);
                return rows != 0 ? rows : a.DockCol.CompareTo(b.DockCol);
            };
            top.Sort(byRow);
            bottom.Sort(byRow);
            left.Sort(byRow);
            right.Sort(byRow);

            List<ToolStrip> outermostFirst = new List<ToolStrip>();
            MenuStrip menu = null;
            if (MainMenu != null)
            {
                menu = (MenuStrip)MainMenu.CreateStrip(StripKind.Menu, DockStyle.Top);
                outermostFirst.Add(menu);
            }
            foreach (Bar bar in top)
            {
                outermostFirst.Add(bar.CreateStrip(StripKind.Tool, DockStyle.Top));
            }
            if (StatusBar != null)
            {
                outermostFirst.Add(StatusBar.CreateStrip(StripKind.Status, DockStyle.Bottom));
            }
            foreach (Bar bar in bottom)
            {
                outermostFirst.Add(bar.CreateStrip(StripKind.Tool, DockStyle.Bottom));
            }
            foreach (Bar bar in left)
            {
                outermostFirst.Add(bar.CreateStrip(StripKind.Tool, DockStyle.Left));
            }
            foreach (Bar bar in right)
            {
                outermostFirst.Add(bar.CreateStrip(StripKind.Tool, DockStyle.Right));
            }

            Form.SuspendLayout();
            for (int i = outermostFirst.Count - 1; i >= 0; i--)
            {
                Form.Controls.Add(outermostFirst[i]);
            }
            Form owner = Form as Form;
            if (owner != null && menu != null)
            {
                owner.MainMenuStrip = menu;
            }
            Form.ResumeLayout(true);

            filter = new ShortcutFilter(this);
            Application.AddMessageFilter(filter);
        }

        /// <summary>
        /// The item whose shortcut is <paramref name="keys"/>, or null.
        /// </summary>
        private BarItem FindShortcut(Keys keys)
        {
            foreach (BarItem item in Items)
            {
                if (item.ItemShortcut != null && item.ItemShortcut.Key == keys
                    && item.Visibility != BarItemVisibility.Never)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes a key press meant for a control on the manager's form before that control
        /// (and its own Ctrl+Z and the like) sees it, when it is an item's shortcut.
        /// </summary>
        private sealed class ShortcutFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x0100;
            private const int WM_SYSKEYDOWN = 0x0104;
            private readonly BarManager manager;

            public ShortcutFilter(BarManager manager)
            {
                this.manager = manager;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                {
                    return false;
                }
                Control form = manager.Form;
                if (form == null || form.IsDisposed)
                {
                    return false;
                }
                Control target = Control.FromChildHandle(m.HWnd);
                if (target == null || target.TopLevelControl != form)
                {
                    return false;
                }
                Keys keys = ((Keys)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
                BarItem item = manager.FindShortcut(keys);
                if (item == null)
                {
                    return false;
                }
                // The click runs after this message is done, outside the filter loop, so a
                // handler may open dialogs.
                form.BeginInvoke(new MethodInvoker(item.PerformClick));
                return true;
            }
        }
    }
}
