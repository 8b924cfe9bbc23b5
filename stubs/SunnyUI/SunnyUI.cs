/*
 * Stand-in for the SunnyUI WinForms library (namespace Sunny.UI), which no registry here serves:
 * plain WinForms subclasses with only the members that the program sets or calls. Colours, styles
 * and zoom settings are kept as given; paging, the switch, the navigation menu, the LEDs and the
 * dialogs do their work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Colorful, Orange }

    public enum UIMenuStyle { Custom }

    public enum UICornerRadiusSides { None }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    public class UIForm : Form
    {
        public bool AllowShowTitle { get; set; }
        public bool ShowTitle { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public int Symbol { get; set; }

        public void ShowWarningDialog(string message, bool showMask) => ShowWarningDialog(Text, message, UIStyle.Orange, showMask);

        public void ShowWarningDialog(string title, string message, UIStyle style, bool showMask) => ShowMessage(title, message, false);

        public bool ShowAskDialog(string title, string message, UIStyle style, bool showMask) => ShowMessage(title, message, true);

        /// <summary>
        /// Builds a plain WinForms box and drops the style and showMask arguments, which SunnyUI
        /// uses to colour its message box and to shade the owner form.
        /// </summary>
        private bool ShowMessage(string title, string message, bool ask)
        {
            using (var dialog = new Form { Text = title, Size = new Size(420, 200), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (ask)
                {
                    var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                    buttons.Controls.Add(cancel);
                    dialog.CancelButton = cancel;
                }
                dialog.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                dialog.Controls.Add(buttons);
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }
    }

    public static class UIMessageTip
    {
        /// <summary>
        /// The owner, point and isCenter arguments are ignored, and the tip always sits at the
        /// centre of the screen, whereas SunnyUI places it by them. A delay of zero or less closes
        /// the tip after one second.
        /// </summary>
        public static void ShowOk(string text, int delay, Control owner, Point? point, bool isCenter)
        {
            var tip = new Form { Text = text, FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, Size = new Size(240, 48), StartPosition = FormStartPosition.CenterScreen };
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            var timer = new Timer { Interval = delay > 0 ? delay : 1000 };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.Show();
            timer.Start();
        }
    }

    public class NavMenuItem
    {
        public string Text { get; set; }
        public int PageIndex { get; set; }
    }

    public class UINavMenu : TreeView
    {
        public delegate void OnMenuItemClick(TreeNode node, NavMenuItem item, int pageIndex);

        public event OnMenuItemClick MenuItemClick;

        private readonly Dictionary<TreeNode, NavMenuItem> items = new Dictionary<TreeNode, NavMenuItem>();

        public bool ExpandSelectFirst { get; set; }
        public Color FillColor { get; set; }
        public Color HoverColor { get; set; }
        public UIMenuStyle MenuStyle { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color ScrollBarHoverColor { get; set; }
        public Color ScrollBarPressColor { get; set; }
        public Color ScrollFillColor { get; set; }
        public Color SecondBackColor { get; set; }
        public Color SelectedColor { get; set; }
        public Color SelectedColor2 { get; set; }
        public Color SelectedForeColor { get; set; }
        public Color SelectedHighColor { get; set; }
        public bool ShowTips { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        // The nodes are drawn by the base class.
        public new TreeViewDrawMode DrawMode { get; set; }

        public TreeNode CreateNode(string text, int imageIndex, int pageIndex) => AddNode(Nodes, text, imageIndex, pageIndex);

        public TreeNode CreateChildNode(TreeNode parent, string text, int imageIndex, int pageIndex) => AddNode(parent.Nodes, text, imageIndex, pageIndex);

        private TreeNode AddNode(TreeNodeCollection nodes, string text, int imageIndex, int pageIndex)
        {
            var node = nodes.Add(text);
            node.ImageIndex = node.SelectedImageIndex = imageIndex;
            items[node] = new NavMenuItem { Text = text, PageIndex = pageIndex };
            return node;
        }

        /// <summary>
        /// The tip is appended to the node's text in brackets, and ShowTips is not checked, unlike
        /// SunnyUI, which draws the tip as a badge on the node.
        /// </summary>
        public void SetNodeTipsText(TreeNode node, string text)
        {
            node.ToolTipText = text;
            node.Text = items[node].Text + (string.IsNullOrEmpty(text) ? "" : " [" + text + "]");
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (items.TryGetValue(e.Node, out var item))
                MenuItemClick?.Invoke(e.Node, item, item.PageIndex);
        }
    }

    public class UISplitContainer : SplitContainer
    {
        public enum UICollapsePanel { None, Panel1, Panel2 }

        public Color ArrowColor { get; set; }
        public UICollapsePanel CollapsePanel { get; set; }
        public UIStyle Style { get; set; }
        public string TagString { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITabControl : TabControl
    {
        private bool tabVisible = true;

        public Color FillColor { get; set; }
        public object Frame { get; set; }
        public string MainPage { get; set; }
        public UIStyle Style { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabSelectedHighColor { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        // The tab headers are drawn by the base class.
        public new TabDrawMode DrawMode { get; set; }

        public bool TabVisible
        {
            get => tabVisible;
            set
            {
                tabVisible = value;
                SizeMode = TabSizeMode.Fixed;
                ItemSize = value ? new Size(150, 40) : new Size(0, 1);
            }
        }

        // Only the selected page shows, also after the selection was cleared.
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            foreach (TabPage page in TabPages)
                ((Control)page).Visible = page == SelectedTab;
        }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UILedBulb : Control
    {
        private readonly Timer blinkTimer = new Timer();
        private bool on, lit = true;

        public UILedBulb()
        {
            blinkTimer.Tick += (s, e) => { lit = !lit; Invalidate(); };
        }

        public int BlinkInterval { get => blinkTimer.Interval; set => blinkTimer.Interval = value; }
        public bool Blink { get => blinkTimer.Enabled; set { blinkTimer.Enabled = value; lit = true; Invalidate(); } }
        public bool On { get => on; set { on = value; Invalidate(); } }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(on && lit ? Color.LimeGreen : Color.DarkGray))
                e.Graphics.FillEllipse(brush, 1, 1, Height - 3, Height - 3);
        }
    }

    public class UILedDisplay : Control
    {
        public int CharCount { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Draws the text right-aligned in the control's font and ignores CharCount, whereas
        /// SunnyUI draws each character as LED dots.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }

    public class UIDataGridView : DataGridView
    {
        public Color RectColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public Color ScrollBarRectColor { get; set; }
        public int SelectedIndex { get; set; }
        public Color StripeOddColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIPanel : Panel
    {
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISymbolButton : Button
    {
        public int CircleRectWidth { get; set; }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public bool IsCircle { get; set; }
        public Color RectColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public UIStyle Style { get; set; }
        public int Symbol { get; set; }
        public int SymbolSize { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public Color ButtonFillColor { get; set; }
        public Color ButtonFillHoverColor { get; set; }
        public Color ButtonFillPressColor { get; set; }
        public Color ButtonRectColor { get; set; }
        public Color ButtonRectHoverColor { get; set; }
        public Color ButtonRectPressColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>
    /// Builds only previous and next buttons and a page label, so PagerCount and ShowJumpButton
    /// change nothing, though SunnyUI shows that many numbered page buttons and a jump box.
    /// </summary>
    public class UIPagination : Panel
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);

        public event OnPageChangeEventHandler PageChanged;

        private readonly Label pageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private IList dataSource;
        private int activePage = 1;

        public UIPagination()
        {
            var previous = new Button { Text = "<", Dock = DockStyle.Left, Width = 30 };
            var next = new Button { Text = ">", Dock = DockStyle.Right, Width = 30 };
            previous.Click += (s, e) => ActivePage--;
            next.Click += (s, e) => ActivePage++;
            Controls.AddRange(new Control[] { pageLabel, previous, next });
        }

        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public int PagerCount { get; set; }
        public int PageSize { get; set; } = 20;
        public Color RectColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public bool ShowJumpButton { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public int TotalCount { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value as IList;
                TotalCount = dataSource?.Count ?? 0;
            }
        }

        public int ActivePage
        {
            get => activePage;
            set
            {
                var pageCount = Math.Max(1, (TotalCount + PageSize - 1) / PageSize);
                activePage = Math.Max(1, Math.Min(value, pageCount));
                pageLabel.Text = $"{activePage}/{pageCount}";
                var page = PageDataSource;
                PageChanged?.Invoke(this, page, activePage, (page as IList)?.Count ?? 0);
            }
        }

        // The rows of the active page, in a list of the data source's own type.
        public object PageDataSource
        {
            get
            {
                if (dataSource == null)
                    return null;
                var page = (IList)Activator.CreateInstance(dataSource.GetType());
                for (int i = (activePage - 1) * PageSize; i < Math.Min(activePage * PageSize, dataSource.Count); i++)
                    page.Add(dataSource[i]);
                return page;
            }
        }
    }

    public class UISwitch : Control
    {
        public enum UISwitchShape { Round, Square }

        public delegate void OnValueChanged(object sender, bool value);

        public event OnValueChanged ValueChanged;

        private bool active;

        public bool Active
        {
            get => active;
            set
            {
                if (active == value)
                    return;
                active = value;
                Invalidate();
                ValueChanged?.Invoke(this, value);
            }
        }

        public Color ActiveColor { get; set; }
        public string ActiveText { get; set; }
        public string InActiveText { get; set; }
        public UIStyle Style { get; set; }
        public UISwitchShape SwitchShape { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Active = !Active;
        }

        /// <summary>
        /// A flat fill with the current text takes the place of SunnyUI's drawn track and knob, and
        /// SwitchShape is ignored.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(active ? ActiveColor : Color.Gray);
            TextRenderer.DrawText(e.Graphics, active ? ActiveText : InActiveText, Font, ClientRectangle, Color.White);
        }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public bool IsScaled { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }
}
