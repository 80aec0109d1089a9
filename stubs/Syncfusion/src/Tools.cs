// Stand-in for Syncfusion's WinForms tools (buttons, gradient panel, tab control, currency box,
// docking manager), written from Eden's callers. Built on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>A push button with a border style and appearance setting.</summary>
    public class ButtonAdv : Button
    {
        public ButtonAppearance Appearance { get; set; }
        public ButtonAdvBorderStyle BorderStyleAdv { get; set; }
        public bool UseVisualStyle { get; set; }
        public Color ComboEditBackColor { get; set; }
        public bool IsMouseDown { get; set; }
        protected override void OnMouseDown(MouseEventArgs e) { IsMouseDown = true; base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { IsMouseDown = false; base.OnMouseUp(e); }

        /// <summary>The text drawn whole in the middle: Mono's Button leaves out a text taller than its box less its border (9.75 pt in 23 px).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>A borderless top-level window (used to host controls off screen).</summary>
    public class TopLevelWindow : Form
    {
        public TopLevelWindow() { FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; }
        public void ShowWindowTopMost() { TopMost = true; Show(); }
    }

    /// <summary>A list box whose Count items are drawn by DrawItem.</summary>
    public class VListBox : ListBox
    {
        public VListBox() { DrawMode = DrawMode.OwnerDrawFixed; }
        public int Count
        {
            get => Items.Count;
            set { BeginUpdate(); Items.Clear(); for (int i = 0; i < value; i++) Items.Add(i); EndUpdate(); }
        }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum DockingStyle { Left, Right, Top, Bottom, Fill, Tabbed }
    public enum DragProviderStyle { Default, VS2005, Whidbey }
    public enum CaptionButtonType { Close, Pin, Maximize, Restore, Menu }

    /// <summary>A panel filled with a BrushInfo and framed by a border.</summary>
    public class GradientPanel : Panel, ISupportInitialize
    {
        public void BeginInit() => SuspendLayout();
        public void EndInit() => ResumeLayout();
        public GradientPanel() { DoubleBuffered = true; ResizeRedraw = true; }
        public BrushInfo BackgroundColor { get; set; } = BrushInfo.Empty;
        public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Flat;
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public ButtonBorderStyle BorderSingle { get; set; } = ButtonBorderStyle.None;
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackgroundColor.IsEmpty) base.OnPaintBackground(e); else BackgroundColor.Fill(e.Graphics, ClientRectangle);
            if (BorderStyle == BorderStyle.FixedSingle || BorderSingle != ButtonBorderStyle.None) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, BorderSingle == ButtonBorderStyle.None ? ButtonBorderStyle.Solid : BorderSingle);
            else if (BorderStyle == BorderStyle.Fixed3D) ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle);
        }
    }

    /// <summary>A text box holding a decimal shown with group separators and a fixed number of decimals.</summary>
    public class CurrencyTextBox : TextBox
    {
        decimal? value;
        public CurrencyTextBox() { TextAlign = HorizontalAlignment.Right; }
        public string CurrencySymbol { get; set; } = "";
        public string CurrencyDecimalSeparator { get; set; } = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        public string CurrencyGroupSeparator { get; set; } = CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
        public int CurrencyDecimalDigits { get; set; } = 2;
        public int CurrencyNumberDigits { get; set; } = 15;
        public string NullString { get; set; } = "";
        public bool NegativeInputPendingOnSelectAll { get; set; }

        NumberFormatInfo Nfi => new NumberFormatInfo { NumberDecimalSeparator = CurrencyDecimalSeparator, NumberGroupSeparator = CurrencyGroupSeparator, NumberDecimalDigits = CurrencyDecimalDigits };

        public decimal DecimalValue
        {
            get { Parse(); return value ?? 0m; }
            set { this.value = value; Show(); }
        }

        void Show() => Text = value == null ? NullString : (value.Value.ToString("N", Nfi) + (string.IsNullOrEmpty(CurrencySymbol) ? "" : " " + CurrencySymbol));

        void Parse()
        {
            var t = Text;
            foreach (var part in new[] { CurrencySymbol, CurrencyGroupSeparator, " ", "\u00a0" }) if (!string.IsNullOrEmpty(part)) t = t.Replace(part, "");
            if (t.Length == 0 || t == NullString) { value = null; return; }
            if (decimal.TryParse(t.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var d)) value = d;
        }

        protected override void OnLeave(EventArgs e) { Parse(); Show(); base.OnLeave(e); }
    }

    /// <summary>A currency text box in a user control (for tool strip hosts).</summary>
    public class CurrencyEdit : UserControl
    {
        public CurrencyEdit() { TextBox = new CurrencyTextBox { Dock = DockStyle.Fill }; Controls.Add(TextBox); Height = TextBox.Height; TextBox.TextChanged += (s, e) => OnTextChanged(e); }
        public CurrencyTextBox TextBox { get; }
        public bool ShowCalculator { get; set; }
        public HorizontalAlignment TextAlign { get => TextBox.TextAlign; set => TextBox.TextAlign = value; }
        public override string Text { get => TextBox.Text; set => TextBox.Text = value; }
    }

    public interface ITabControl { TabControl Control { get; } }

    /// <summary>Paints the tab strip's background behind the tabs.</summary>
    public class TabPanelRenderer
    {
        protected readonly ITabControl tabControl;
        protected readonly ArrayList tabRenderers = new ArrayList();
        public TabPanelRenderer(ITabControl tabControl) { this.tabControl = tabControl; }
        internal void Update() { tabRenderers.Clear(); foreach (TabPage p in tabControl.Control.TabPages) tabRenderers.Add(p); }
        /// <summary>The tab strip's rectangle.</summary>
        public Rectangle Bounds { get { var c = tabControl.Control; return c.TabCount == 0 ? Rectangle.Empty : new Rectangle(0, 0, c.Width, c.GetTabRect(0).Bottom + 2); } }
        public virtual void OnPaint(Graphics g, Rectangle clipRect) { }
    }

    public class SingleLineTabPanelRenderer : TabPanelRenderer { public SingleLineTabPanelRenderer(ITabControl tabControl) : base(tabControl) { } }

    public class DrawTabEventArgs : EventArgs
    {
        public DrawTabEventArgs(Graphics g, Rectangle bounds, int index) { Graphics = g; Bounds = bounds; Index = index; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int Index { get; }
    }

    public class SelectedIndexChangingEventArgs : CancelEventArgs
    {
        public SelectedIndexChangingEventArgs(int newIndex) { NewSelectedIndex = newIndex; }
        public int NewSelectedIndex { get; }
    }
    public delegate void SelectedIndexChangingEventHandler(object sender, SelectedIndexChangingEventArgs args);

    /// <summary>
    /// The tab pages as an ArrayList (callers cast it so), in their order, those whose tab is hidden
    /// (TabPageAdv.TabVisible) among them: the control's own page list, the strip, holds the shown ones.
    /// </summary>
    public class TabPageAdvCollectionBase : ArrayList
    {
        protected readonly TabControl.TabPageCollection Pages;
        readonly List<TabPage> all = new List<TabPage>();
        readonly HashSet<TabPage> hidden = new HashSet<TabPage>();
        internal TabPageAdvCollectionBase(TabControl.TabPageCollection pages) { Pages = pages; }
        /// <summary>Every page; one put in or taken out of the strip another way takes or leaves its place here.</summary>
        List<TabPage> All
        {
            get
            {
                all.RemoveAll(p => !hidden.Contains(p) && !Pages.Contains(p));
                for (int i = 0; i < Pages.Count; i++)
                    if (!all.Contains(Pages[i])) all.Insert(i == 0 ? 0 : all.IndexOf(Pages[i - 1]) + 1, Pages[i]);
                return all;
            }
        }
        /// <summary>The place in the strip of the page at index among all.</summary>
        int Shown(int index) => All.Take(index).Count(p => !hidden.Contains(p));
        internal void Hide(TabPage page)
        {
            if (!All.Contains(page) || !hidden.Add(page)) return;
            if (Pages.Contains(page)) TakeOut(Pages.IndexOf(page));
        }
        internal void Show(TabPage page)
        {
            if (!hidden.Contains(page)) return;
            Pages.Insert(Shown(all.IndexOf(page)), page);
            hidden.Remove(page);
        }
        public override int Count => All.Count;
        public override object this[int index] { get => All[index]; set { var old = All[index]; Insert(index, value); Remove(old); } }
        /// <summary>A page's place among all is set once the strip has it, as what its events read puts it at the strip's place.</summary>
        public override int Add(object value)
        {
            var p = (TabPage)value;
            Pages.Add(p);
            all.Remove(p);
            all.Add(p);
            return all.Count - 1;
        }
        public override void Insert(int index, object value)
        {
            var p = (TabPage)value;
            Pages.Insert(Shown(index), p);
            all.Remove(p);
            all.Insert(Math.Min(index, all.Count), p);
        }
        public override void Remove(object value) { var p = (TabPage)value; if (!hidden.Remove(p)) Pages.Remove(p); all.Remove(p); }
        public override void RemoveAt(int index)
        {
            var p = All[index];
            if (!hidden.Remove(p)) TakeOut(Pages.IndexOf(p));
            all.Remove(p);
        }
        /// <summary>
        /// Mono's TabControl takes the selected page out before its selected index lets it go: a control of the page that
        /// was active hands the focus to the tab control, which reads its selected page past the end and throws, and a page
        /// that comes to the index stays hidden. As Windows Forms does, the first page left is selected (the tab control
        /// taking the focus); the last page goes with the tab control focused.
        /// </summary>
        void TakeOut(int index)
        {
            if (Pages[index].Parent is TabControl owner && owner.SelectedIndex == index)
            {
                if (Pages.Count > 1) owner.SelectedIndex = index == 0 ? 1 : 0; else owner.Focus();
            }
            Pages.RemoveAt(index);
        }
        public override void Clear() { Pages.Clear(); all.Clear(); hidden.Clear(); }
        public override bool Contains(object item) => item is TabPage p && All.Contains(p);
        public override int IndexOf(object value) => value is TabPage p ? All.IndexOf(p) : -1;
        public override IEnumerator GetEnumerator() => All.ToArray().GetEnumerator();
    }

    public class TabPageAdvCollection : TabPageAdvCollectionBase
    {
        internal TabPageAdvCollection(TabControl.TabPageCollection pages) : base(pages) { }
        public new TabPageAdv this[int index] => (TabPageAdv)base[index];
    }

    /// <summary>A tab control whose tabs are drawn by OnDrawItem over a renderer's background, with a cancellable SelectedIndexChanging.</summary>
    public class TabControlAdv : TabControl, ITabControl
    {
        TabPanelRenderer renderer;
        public TabControlAdv() { TabPages = new TabPageAdvCollection(base.TabPages); }
        public new TabPageAdvCollection TabPages { get; }
        /// <summary>All the pages, those whose tab is hidden among them; indexes below are in TabPages.</summary>
        public new int TabCount => TabPages.Count;
        /// <summary>A page whose tab is hidden is passed over, on in the direction of the move.</summary>
        public new int SelectedIndex
        {
            get => TabPages.IndexOf(SelectedTab);
            set
            {
                var step = value < SelectedIndex ? -1 : 1;
                for (var i = value; i >= 0 && i < TabCount; i += step)
                    if (TabPages[i].TabVisible) { SelectedTab = TabPages[i]; return; }
            }
        }
        public new Rectangle GetTabRect(int index) => base.GetTabRect(base.TabPages.IndexOf(TabPages[index]));
        TabControl ITabControl.Control => this;
        public event SelectedIndexChangingEventHandler SelectedIndexChanging;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            var a = new SelectedIndexChangingEventArgs(TabPages.IndexOf(e.TabPage));
            SelectedIndexChanging?.Invoke(this, a);
            e.Cancel = a.Cancel;
            base.OnSelecting(e);
        }

        /// <summary>With every tab hidden, no page stands in the strip: the selection stays on a hidden one, unchanged.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e) { if (base.TabCount > 0 || TabCount == 0) base.OnSelectedIndexChanged(e); }

        public void BringSelectedTabToView() { if (SelectedTab != null) SelectedTab.Show(); }

        /// <summary>Draws one tab; returns true when it drew it all.</summary>
        public virtual bool OnDrawItem(DrawTabEventArgs e) => false;
        protected virtual void RendererChanged(TabPanelRenderer rendererNew) { renderer = rendererNew; Invalidate(); }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); RendererChanged(new SingleLineTabPanelRenderer(this)); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (renderer != null) { renderer.Update(); renderer.OnPaint(e.Graphics, e.ClipRectangle); }
            for (int i = 0; i < base.TabCount; i++)
            {
                var r = base.GetTabRect(i);
                if (OnDrawItem(new DrawTabEventArgs(e.Graphics, r, TabPages.IndexOf(base.TabPages[i])))) continue;
                ControlPaint.DrawButton(e.Graphics, r, i == base.SelectedIndex ? ButtonState.Pushed : ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, base.TabPages[i].Text, Font, r, ForeColor);
            }
        }
    }

    /// <summary>A tab page whose tab can be taken out of its strip and put back (TabVisible), the page staying in TabPages.</summary>
    public class TabPageAdv : TabPage
    {
        TabPageAdvCollectionBase owner;
        public bool TabVisible
        {
            get => owner == null;
            set
            {
                if (value == TabVisible) return;
                if (!value) { owner = (Parent as TabControlAdv)?.TabPages; owner?.Hide(this); }
                else { owner.Show(this); owner = null; }
            }
        }
    }

    /// <summary>The tab strip on a host's side that stands for its auto-hidden panels.</summary>
    public class AHTabControl : TabControl
    {
        internal DockHost Host;
        internal AHTabControl() { Height = 25; SizeMode = TabSizeMode.Fixed; ItemSize = new Size(140, 22); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Host?.Manager.ShowAutoHidden(Host); }
        // Hides a slid-out panel when the form is clicked elsewhere.
        void parent_MouseDown(object sender, MouseEventArgs e) { if (Host != null && !Host.Bounds.Contains(e.Location)) Host.Manager.HideAutoHiddenControl(true); }
        internal void SubscribeParent(Form f) { if (f != null) f.MouseDown += parent_MouseDown; }
    }

    public class DockStateChangeEventArgs : EventArgs
    {
        public DockStateChangeEventArgs(Control[] controls) { Controls = controls; }
        public Control[] Controls { get; }
    }
    public delegate void DockStateChangeEventHandler(object sender, DockStateChangeEventArgs arg);

    public class AutoHideAnimationEventArgs : EventArgs
    {
        public AutoHideAnimationEventArgs(Control control) { Control = control; }
        public Control Control { get; }
    }
    public delegate void AutoHideAnimationEventHandler(object sender, AutoHideAnimationEventArgs arg);

    public class DockingClientPanel : Panel { public DockingClientPanel() { Dock = DockStyle.Fill; } }

    /// <summary>Paints and hit-tests a dock host's caption.</summary>
    public class CaptionPainter
    {
        public enum CaptionHitTest { None, Caption, PinButton, CloseButton }
        protected DockHostController dhcOwner;
        public CaptionPainter(DockHostController owner) { dhcOwner = owner; }
        public Rectangle CaptionRect => new Rectangle(0, 0, dhcOwner.HostControl.Width, DockHost.CaptionHeight);
        public Rectangle GetButtonImageBounds(CaptionButtonType type) => new Rectangle(CaptionRect.Right - 18, 3, 14, 14);
        public virtual void PaintCaption(Graphics gph, Pen pen)
        {
            using (var b = new SolidBrush(SystemColors.ActiveCaption)) gph.FillRectangle(b, CaptionRect);
            TextRenderer.DrawText(gph, dhcOwner.Manager.GetDockLabel(dhcOwner.Host.Docked), SystemFonts.CaptionFont, CaptionRect, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter);
        }
        public virtual CaptionHitTest HitTest(MouseAction action, Point pt) => GetButtonImageBounds(CaptionButtonType.Pin).Contains(pt) ? CaptionHitTest.PinButton : CaptionRect.Contains(pt) ? CaptionHitTest.Caption : CaptionHitTest.None;
    }

    /// <summary>Ties a dock host to its manager.</summary>
    public class DockHostController : IDisposable
    {
        protected DockingManager dockingMgr;
        public DockHostController(DockingManager dmgr, DockHost host) { dockingMgr = dmgr; Host = host; }
        internal DockHost Host { get; }
        internal DockingManager Manager => dockingMgr;
        public DockingManager DockingManager => dockingMgr;
        public Control HostControl => Host;
        public DockHostController ParentController => this;
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    /// <summary>The manager's part on the host form: the auto-hide tab strips of its four sides.</summary>
    public class MainFormController : IDisposable
    {
        protected AHTabControl ahTabCtrlL = new AHTabControl { Dock = DockStyle.Left }, ahTabCtrlR = new AHTabControl { Dock = DockStyle.Right },
            ahTabCtrlT = new AHTabControl { Dock = DockStyle.Top }, ahTabCtrlB = new AHTabControl { Dock = DockStyle.Bottom };
        public MainFormController(DockingManager mgr, ContainerControl host) { Manager = mgr; Host = host; }
        internal DockingManager Manager { get; }
        internal ContainerControl Host { get; }
        internal AHTabControl Strip(DockingStyle s) => s == DockingStyle.Left ? ahTabCtrlL : s == DockingStyle.Right ? ahTabCtrlR : s == DockingStyle.Top ? ahTabCtrlT : ahTabCtrlB;
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { if (disposing) { ahTabCtrlL.Dispose(); ahTabCtrlR.Dispose(); ahTabCtrlT.Dispose(); ahTabCtrlB.Dispose(); } }
    }

    /// <summary>Holds a docked control under a caption.</summary>
    public class DockHost : Control
    {
        internal const int CaptionHeight = 20;
        protected DockHostController dcInternal;
        readonly CaptionPainter painter;
        public DockHost(DockingManager manager, Control ctrl)
        {
            Manager = manager; Docked = ctrl;
            dcInternal = CreateDockHostController(manager);
            painter = CreateCaptionPainter();
            Padding = new Padding(0, CaptionHeight, 0, 0);
            ctrl.Dock = DockStyle.Fill;
            Controls.Add(ctrl);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }
        internal DockingManager Manager { get; }
        internal Control Docked { get; }
        internal DockingStyle Style;
        internal bool AutoHide;
        protected virtual DockHostController CreateDockHostController(DockingManager dmgr) => new DockHostController(dmgr, this);
        protected virtual CaptionPainter CreateCaptionPainter() => new CaptionPainter(dcInternal);
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); using (var p = new Pen(SystemColors.ControlDark)) painter.PaintCaption(e.Graphics, p); }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (painter.HitTest(MouseAction.LeftButtonDown, e.Location) == CaptionPainter.CaptionHitTest.PinButton) Manager.SetAutoHideMode(Docked, !AutoHide);
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); painter.HitTest(MouseAction.LeftButtonUp, e.Location); Invalidate(); }
        protected override void Dispose(bool disposing) { if (disposing) dcInternal?.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Docks controls on the sides of a host control, with captions and auto-hide tabs.</summary>
    public class DockingManager : Component, ISupportInitialize
    {
        readonly Dictionary<Control, DockHost> hosts = new Dictionary<Control, DockHost>();
        readonly Dictionary<Control, string> labels = new Dictionary<Control, string>();
        MainFormController mfc;
        ContainerControl hostControl;
        public DockingManager() { }
        public DockingManager(IContainer container) { container?.Add(this); }

        public static int AnimationStep { get; set; } = 10;
        public ContainerControl HostControl { get => hostControl; set { hostControl = value; mfc = CreateMainFormController(value); } }
        public Control ActiveControl { get; private set; }
        public Font AutoHideTabFont { get; set; }
        public int AutoHideTabHeight { get; set; } = 25;
        public bool CloseEnabled { get; set; } = true;
        public DragProviderStyle DragProviderStyle { get; set; }
        public bool EnableContextMenu { get; set; } = true;
        public bool MenuButtonEnabled { get; set; } = true;
        public VisualStyle VisualStyle { get; set; }
        public MemoryStream DockLayoutStream { get; set; }

        public event AutoHideAnimationEventHandler AutoHideAnimationStart;
        public event DockStateChangeEventHandler DockStateChanging;
        public event DockStateChangeEventHandler DockStateChanged;

        protected virtual DockHost CreateDockHost(Control ctrl) => new DockHost(this, ctrl);
        protected virtual MainFormController CreateMainFormController(ContainerControl hostcontrol) => new MainFormController(this, hostcontrol);
        protected void RecSubscribeHostControlEvents(Control c, bool subscribe) { }

        /// <summary>Docks ctrl on a side of host, size pixels wide (or high).</summary>
        public void DockControl(Control ctrl, Control host, DockingStyle style, int size)
        {
            var h = CreateDockHost(ctrl);
            h.Style = style;
            hosts[ctrl] = h;
            h.Dock = style == DockingStyle.Left ? DockStyle.Left : style == DockingStyle.Right ? DockStyle.Right : style == DockingStyle.Top ? DockStyle.Top : style == DockingStyle.Bottom ? DockStyle.Bottom : DockStyle.Fill;
            if (style == DockingStyle.Left || style == DockingStyle.Right) h.Width = size; else h.Height = size;
            host.Controls.Add(h);
            h.BringToFront();
            ActiveControl = ctrl;
        }

        public void SetDockLabel(Control ctrl, string label)
        {
            labels[ctrl] = label;
            if (hosts.TryGetValue(ctrl, out var h)) { h.Invalidate(); var strip = mfc?.Strip(h.Style); if (strip != null) foreach (TabPage p in strip.TabPages) if (p.Tag == h) p.Text = label; }
        }

        internal string GetDockLabel(Control ctrl) => ctrl != null && labels.TryGetValue(ctrl, out var l) ? l : ctrl?.Text ?? "";

        /// <summary>Auto-hide on: the panel folds into a tab on its side; off: it stays docked open.</summary>
        public void SetAutoHideMode(Control ctrl, bool autoHide)
        {
            if (!hosts.TryGetValue(ctrl, out var h) || h.AutoHide == autoHide || mfc == null) return;
            var args = new DockStateChangeEventArgs(new[] { ctrl });
            DockStateChanging?.Invoke(this, args);
            var strip = mfc.Strip(h.Style);
            var host = h.Parent;
            h.AutoHide = autoHide;
            if (autoHide)
            {
                var page = new TabPage(GetDockLabel(ctrl)) { Tag = h };
                strip.Host = h;
                if (AutoHideTabFont != null) strip.Font = AutoHideTabFont;
                strip.Height = strip.Width = AutoHideTabHeight;
                strip.TabPages.Add(page);
                if (strip.Parent == null && host != null) { host.Controls.Add(strip); host.Controls.SetChildIndex(strip, 0); strip.SubscribeParent(host.FindForm()); }
                h.Visible = false;
            }
            else
            {
                foreach (TabPage p in strip.TabPages) if (p.Tag == h) { strip.TabPages.Remove(p); break; }
                if (strip.TabCount == 0) strip.Parent?.Controls.Remove(strip);
                h.Visible = true; h.BringToFront();
            }
            DockStateChanged?.Invoke(this, args);
        }

        internal void ShowAutoHidden(DockHost h)
        {
            if (!h.AutoHide) return;
            AutoHideAnimationStart?.Invoke(this, new AutoHideAnimationEventArgs(h.Docked));
            ActiveControl = h.Docked;
            h.Visible = true; h.BringToFront();
        }

        /// <summary>Folds any slid-out auto-hidden panel back into its tab.</summary>
        public void HideAutoHiddenControl(bool animate)
        {
            foreach (var h in hosts.Values) if (h.AutoHide && h.Visible) h.Visible = false;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing) { if (disposing) mfc?.Dispose(); base.Dispose(disposing); }
    }
}
namespace Syncfusion.Windows.Forms.Tools.Enums { internal class _ns { } }
