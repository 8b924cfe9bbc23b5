using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Obsalin
{
    public partial class TokopediaComOutbox : UserControl
    {
        public TokopediaComOutbox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            Grid1 = new Sunny.UI.UIDataGridView();
            cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cToId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cToName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cIsUrgent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            cPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cMessageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cIsSendPerMessage = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            cFirstMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            uiPanel1 = new Sunny.UI.UIPanel();
            LblPaging = new Sunny.UI.UILabel();
            LblSearch = new Sunny.UI.UILabel();
            CmdCari = new Sunny.UI.UISymbolButton();
            TxtCari = new Sunny.UI.UITextBox();
            Paging1 = new Sunny.UI.UIPagination();
            LblActions = new Sunny.UI.UILabel();
            LblNextProcess = new Sunny.UI.UILabel();
            LblOutbox = new Sunny.UI.UILabel();
            LblWorker = new Sunny.UI.UILabel();
            LedNextProcess = new Sunny.UI.UILedDisplay();
            JmlOutbox = new Sunny.UI.UILedDisplay();
            CmdOnOff = new Sunny.UI.UISwitch();
            MnActions = new Sunny.UI.UIContextMenuStrip();
            CmdDeleteAllMsg = new System.Windows.Forms.ToolStripMenuItem();
            CmdAction = new Sunny.UI.UISymbolButton();
            ((System.ComponentModel.ISupportInitialize)Grid1).BeginInit();
            uiPanel1.SuspendLayout();
            MnActions.SuspendLayout();
            SuspendLayout();
            // 
            // Grid1
            // 
            Grid1.AllowUserToAddRows = false;
            Grid1.AllowUserToDeleteRows = false;
            Grid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            dataGridViewCellStyle1.Font = new System.Drawing.Font(global::Module1.SERT("ﳩﳟﳝﳕﳟﲚﳯﳳ", 2072247482), 10f);
            Grid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            Grid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            Grid1.BackgroundColor = System.Drawing.Color.FromArgb(238, 251, 250);
            Grid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle2.Font = new System.Drawing.Font(global::Module1.SERT("", 1695051405), 12f);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            Grid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            Grid1.ColumnHeadersHeight = 32;
            Grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            Grid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { cId, cToId, cToName, cIsUrgent, cPriority, cMessageCount, cIsSendPerMessage, cFirstMessage });
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(global::Module1.SERT("", 1331867914), 12f);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(204, 242, 238);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            Grid1.DefaultCellStyle = dataGridViewCellStyle3;
            Grid1.EnableHeadersVisualStyles = false;
            Grid1.Font = new System.Drawing.Font(global::Module1.SERT("", 1043592224), 12f);
            Grid1.GridColor = System.Drawing.Color.FromArgb(34, 199, 183);
            Grid1.Location = new System.Drawing.Point(0, 0);
            Grid1.MultiSelect = false;
            Grid1.Name = global::Module1.SERT("", 762856554);
            Grid1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            dataGridViewCellStyle4.Font = new System.Drawing.Font(global::Module1.SERT("そにどちに〮せぇ", 27471886), 10f);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            Grid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            Grid1.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(global::Module1.SERT("ថឦឤឬឦ៣ពដ", 1366431683), 10f);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(204, 242, 238);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            Grid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            Grid1.RowTemplate.Height = 29;
            Grid1.ScrollBarBackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            Grid1.ScrollBarColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Grid1.ScrollBarRectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Grid1.SelectedIndex = -1;
            Grid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            Grid1.Size = new System.Drawing.Size(786, 421);
            Grid1.StripeOddColor = System.Drawing.Color.FromArgb(238, 251, 250);
            Grid1.Style = Sunny.UI.UIStyle.Colorful;
            Grid1.TabIndex = 99;
            Grid1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cId
            // 
            cId.DataPropertyName = global::Module1.SERT("㽴㽙", 1122254653);
            cId.HeaderText = global::Module1.SERT("쳗쳺", 4443294);
            cId.Name = global::Module1.SERT("稳稙稴", 1342274128);
            cId.ReadOnly = true;
            cId.Visible = false;
            // 
            // cToId
            // 
            cToId.DataPropertyName = global::Module1.SERT("", 1282750220);
            dataGridViewCellStyle6.Font = new System.Drawing.Font(global::Module1.SERT("", 2059000222), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cToId.DefaultCellStyle = dataGridViewCellStyle6;
            cToId.HeaderText = global::Module1.SERT("\uF8E3\uF8D8", 15071415);
            cToId.Name = global::Module1.SERT("", 509927598);
            cToId.ReadOnly = true;
            cToId.Width = 130;
            // 
            // cToName
            // 
            cToName.DataPropertyName = global::Module1.SERT("", 1583852924);
            dataGridViewCellStyle7.Font = new System.Drawing.Font(global::Module1.SERT("", 303855666), 11.25f);
            cToName.DefaultCellStyle = dataGridViewCellStyle7;
            cToName.HeaderText = global::Module1.SERT("뤚뤵뤹뤱", 1996142932);
            cToName.Name = global::Module1.SERT("", 775305347);
            cToName.ReadOnly = true;
            cToName.Width = 250;
            // 
            // cIsUrgent
            // 
            cIsUrgent.DataPropertyName = global::Module1.SERT("\u2EF9⻃⻥⻂⻗⻕⻞⻄", 2000629424);
            cIsUrgent.HeaderText = global::Module1.SERT("❰❗❂❀❋❑", 1465722661);
            cIsUrgent.Name = global::Module1.SERT("", 1664313813);
            cIsUrgent.ReadOnly = true;
            cIsUrgent.Width = 60;
            // 
            // cPriority
            // 
            cPriority.DataPropertyName = global::Module1.SERT("", 1630174631);
            cPriority.HeaderText = global::Module1.SERT("", 382368772);
            cPriority.Name = global::Module1.SERT("", 682062904);
            cPriority.ReadOnly = true;
            cPriority.Visible = false;
            cPriority.Width = 160;
            // 
            // cMessageCount
            // 
            cMessageCount.DataPropertyName = global::Module1.SERT("", 720876856);
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cMessageCount.DefaultCellStyle = dataGridViewCellStyle8;
            cMessageCount.HeaderText = global::Module1.SERT("", 1841128004);
            cMessageCount.Name = global::Module1.SERT("", 940201194);
            cMessageCount.ReadOnly = true;
            cMessageCount.Width = 80;
            // 
            // cIsSendPerMessage
            // 
            cIsSendPerMessage.DataPropertyName = global::Module1.SERT("", 1089716925);
            cIsSendPerMessage.HeaderText = global::Module1.SERT("ꨪꨴꨪ", 965192219);
            cIsSendPerMessage.Name = global::Module1.SERT("", 1450826909);
            cIsSendPerMessage.ReadOnly = true;
            cIsSendPerMessage.Width = 40;
            // 
            // cFirstMessage
            // 
            cFirstMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            cFirstMessage.DataPropertyName = global::Module1.SERT("", 2012259077);
            dataGridViewCellStyle9.Font = new System.Drawing.Font(global::Module1.SERT("", 51413431), 11.25f);
            cFirstMessage.DefaultCellStyle = dataGridViewCellStyle9;
            cFirstMessage.HeaderText = global::Module1.SERT("", 918918874);
            cFirstMessage.Name = global::Module1.SERT("ᡌᡩᡆᡝᡜᡛᡢᡊᡜᡜᡎᡈᡊ", 886773807);
            cFirstMessage.ReadOnly = true;
            // 
            // uiPanel1
            // 
            uiPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            uiPanel1.Controls.Add(CmdAction);
            uiPanel1.Controls.Add(LblPaging);
            uiPanel1.Controls.Add(LblSearch);
            uiPanel1.Controls.Add(CmdCari);
            uiPanel1.Controls.Add(TxtCari);
            uiPanel1.Controls.Add(Paging1);
            uiPanel1.Controls.Add(LblActions);
            uiPanel1.Controls.Add(LblNextProcess);
            uiPanel1.Controls.Add(LblOutbox);
            uiPanel1.Controls.Add(LblWorker);
            uiPanel1.Controls.Add(LedNextProcess);
            uiPanel1.Controls.Add(JmlOutbox);
            uiPanel1.Controls.Add(CmdOnOff);
            uiPanel1.FillColor = System.Drawing.Color.FromArgb(238, 251, 250);
            uiPanel1.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            uiPanel1.Font = new System.Drawing.Font(global::Module1.SERT("", 941232856), 12f);
            uiPanel1.Location = new System.Drawing.Point(-2, 422);
            uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel1.Name = global::Module1.SERT("", 613240701);
            uiPanel1.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            uiPanel1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            uiPanel1.Size = new System.Drawing.Size(789, 73);
            uiPanel1.Style = Sunny.UI.UIStyle.Colorful;
            uiPanel1.TabIndex = 101;
            uiPanel1.Text = null;
            uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblPaging
            // 
            LblPaging.AutoSize = true;
            LblPaging.BackColor = System.Drawing.Color.Transparent;
            LblPaging.Font = new System.Drawing.Font(global::Module1.SERT("", 849404721), 11f);
            LblPaging.Location = new System.Drawing.Point(597, 7);
            LblPaging.Name = global::Module1.SERT("", 1608497176);
            LblPaging.Size = new System.Drawing.Size(54, 20);
            LblPaging.Style = Sunny.UI.UIStyle.Colorful;
            LblPaging.TabIndex = 119;
            LblPaging.Text = global::Module1.SERT("", 1135866084);
            LblPaging.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblPaging.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblSearch
            // 
            LblSearch.AutoSize = true;
            LblSearch.BackColor = System.Drawing.Color.Transparent;
            LblSearch.Font = new System.Drawing.Font(global::Module1.SERT("ขิึ\u0E3Eิ\u0E71คธ", 2016284241), 11f);
            LblSearch.Location = new System.Drawing.Point(136, 7);
            LblSearch.Name = global::Module1.SERT("", 394680613);
            LblSearch.Size = new System.Drawing.Size(53, 20);
            LblSearch.Style = Sunny.UI.UIStyle.Colorful;
            LblSearch.TabIndex = 118;
            LblSearch.Text = global::Module1.SERT("✒✤✠✳✢✩", 1167402817);
            LblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblSearch.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // CmdCari
            // 
            CmdCari.BackColor = System.Drawing.Color.Transparent;
            CmdCari.CircleRectWidth = 2;
            CmdCari.Cursor = System.Windows.Forms.Cursors.Hand;
            CmdCari.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            CmdCari.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            CmdCari.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            CmdCari.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdCari.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdCari.Font = new System.Drawing.Font(global::Module1.SERT("", 306563631), 12f);
            CmdCari.IsCircle = true;
            CmdCari.Location = new System.Drawing.Point(241, 27);
            CmdCari.MinimumSize = new System.Drawing.Size(1, 1);
            CmdCari.Name = global::Module1.SERT("⫲⫝̸⫕⫲⫐⫃⫘", 66333361);
            CmdCari.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            CmdCari.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            CmdCari.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdCari.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdCari.Size = new System.Drawing.Size(35, 35);
            CmdCari.Style = Sunny.UI.UIStyle.Colorful;
            CmdCari.Symbol = 61442;
            CmdCari.TabIndex = 117;
            CmdCari.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            CmdCari.Click += new System.EventHandler(CmdCari_Click);
            // 
            // TxtCari
            // 
            TxtCari.ButtonFillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            TxtCari.ButtonFillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            TxtCari.ButtonFillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            TxtCari.ButtonRectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            TxtCari.ButtonRectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            TxtCari.ButtonRectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            TxtCari.Cursor = System.Windows.Forms.Cursors.IBeam;
            TxtCari.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            TxtCari.Font = new System.Drawing.Font(global::Module1.SERT("ఁషవఽష\u0C72ఇఛ", 553323602), 11f);
            TxtCari.Location = new System.Drawing.Point(139, 30);
            TxtCari.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            TxtCari.MinimumSize = new System.Drawing.Size(1, 1);
            TxtCari.Name = global::Module1.SERT("", 1443197097);
            TxtCari.Padding = new System.Windows.Forms.Padding(5);
            TxtCari.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            TxtCari.ScrollBarColor = System.Drawing.Color.FromArgb(0, 190, 172);
            TxtCari.ShowText = false;
            TxtCari.Size = new System.Drawing.Size(98, 29);
            TxtCari.Style = Sunny.UI.UIStyle.Colorful;
            TxtCari.TabIndex = 116;
            TxtCari.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            TxtCari.Watermark = "";
            TxtCari.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            TxtCari.KeyDown += new System.Windows.Forms.KeyEventHandler(TxtCari_KeyDown);
            // 
            // Paging1
            // 
            Paging1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Paging1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            Paging1.CausesValidation = false;
            Paging1.FillColor = System.Drawing.Color.FromArgb(238, 251, 250);
            Paging1.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            Paging1.Font = new System.Drawing.Font(global::Module1.SERT("⌁⌷⌵⌽⌷⍲⌇⌛", 428680018), 11f);
            Paging1.Location = new System.Drawing.Point(594, 29);
            Paging1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Paging1.MinimumSize = new System.Drawing.Size(1, 1);
            Paging1.Name = global::Module1.SERT("", 1616794148);
            Paging1.PagerCount = 11;
            Paging1.PageSize = 50;
            Paging1.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Paging1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            Paging1.ShowJumpButton = false;
            Paging1.ShowText = false;
            Paging1.Size = new System.Drawing.Size(191, 35);
            Paging1.Style = Sunny.UI.UIStyle.Colorful;
            Paging1.TabIndex = 115;
            Paging1.Text = global::Module1.SERT("㏊㏻㏽㏳㏴㏽", 549925786);
            Paging1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            Paging1.TotalCount = 0;
            Paging1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            Paging1.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(Paging1_PageChanged);
            // 
            // LblActions
            // 
            LblActions.AutoSize = true;
            LblActions.BackColor = System.Drawing.Color.Transparent;
            LblActions.Font = new System.Drawing.Font(global::Module1.SERT("", 1016253070), 11f);
            LblActions.Location = new System.Drawing.Point(6, 7);
            LblActions.Name = global::Module1.SERT("", 563964689);
            LblActions.Size = new System.Drawing.Size(58, 20);
            LblActions.Style = Sunny.UI.UIStyle.Colorful;
            LblActions.TabIndex = 113;
            LblActions.Text = global::Module1.SERT("", 808818517);
            LblActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblActions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblNextProcess
            // 
            LblNextProcess.AutoSize = true;
            LblNextProcess.BackColor = System.Drawing.Color.Transparent;
            LblNextProcess.Font = new System.Drawing.Font(global::Module1.SERT("", 139333252), 11f);
            LblNextProcess.Location = new System.Drawing.Point(483, 7);
            LblNextProcess.Name = global::Module1.SERT("", 323962607);
            LblNextProcess.Size = new System.Drawing.Size(93, 20);
            LblNextProcess.Style = Sunny.UI.UIStyle.Colorful;
            LblNextProcess.TabIndex = 112;
            LblNextProcess.Text = global::Module1.SERT("", 1024728210);
            LblNextProcess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblNextProcess.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblOutbox
            // 
            LblOutbox.AutoSize = true;
            LblOutbox.BackColor = System.Drawing.Color.Transparent;
            LblOutbox.Font = new System.Drawing.Font(global::Module1.SERT("ﱦﱐﱒﱚﱐﰕﱠﱼ", 1123548213), 11f);
            LblOutbox.Location = new System.Drawing.Point(372, 7);
            LblOutbox.Name = global::Module1.SERT("", 525319670);
            LblOutbox.Size = new System.Drawing.Size(58, 20);
            LblOutbox.Style = Sunny.UI.UIStyle.Colorful;
            LblOutbox.TabIndex = 111;
            LblOutbox.Text = global::Module1.SERT("ꨃ\uAA39\uAA38ꨮꨣꨴ", 920496716);
            LblOutbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblOutbox.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblWorker
            // 
            LblWorker.AutoSize = true;
            LblWorker.BackColor = System.Drawing.Color.Transparent;
            LblWorker.Font = new System.Drawing.Font(global::Module1.SERT("", 1480239216), 11f);
            LblWorker.Location = new System.Drawing.Point(286, 7);
            LblWorker.Name = global::Module1.SERT("", 275758382);
            LblWorker.Size = new System.Drawing.Size(56, 20);
            LblWorker.Style = Sunny.UI.UIStyle.Colorful;
            LblWorker.TabIndex = 110;
            LblWorker.Text = global::Module1.SERT("", 243145832);
            LblWorker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblWorker.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LedNextProcess
            // 
            LedNextProcess.BackColor = System.Drawing.Color.Black;
            LedNextProcess.CharCount = 5;
            LedNextProcess.Font = new System.Drawing.Font(global::Module1.SERT("", 476952698), 12f);
            LedNextProcess.ForeColor = System.Drawing.Color.Lime;
            LedNextProcess.Location = new System.Drawing.Point(486, 28);
            LedNextProcess.Name = global::Module1.SERT("", 1633377305);
            LedNextProcess.Size = new System.Drawing.Size(100, 34);
            LedNextProcess.TabIndex = 109;
            LedNextProcess.Text = global::Module1.SERT("ℽℽℷℽℽ", 409542925);
            // 
            // JmlOutbox
            // 
            JmlOutbox.BackColor = System.Drawing.Color.Black;
            JmlOutbox.CharCount = 5;
            JmlOutbox.Font = new System.Drawing.Font(global::Module1.SERT("ဇဴုဧဪ", 645992518), 12f);
            JmlOutbox.ForeColor = System.Drawing.Color.Lime;
            JmlOutbox.Location = new System.Drawing.Point(375, 28);
            JmlOutbox.Name = global::Module1.SERT("", 118147283);
            JmlOutbox.Size = new System.Drawing.Size(100, 34);
            JmlOutbox.TabIndex = 108;
            JmlOutbox.Text = global::Module1.SERT("咄", 518411444);
            // 
            // CmdOnOff
            // 
            CmdOnOff.ActiveColor = System.Drawing.Color.FromArgb(0, 190, 172);
            CmdOnOff.ActiveText = global::Module1.SERT("瀗瀶", 987787352);
            CmdOnOff.Font = new System.Drawing.Font(global::Module1.SERT("", 1177243262), 11f);
            CmdOnOff.InActiveText = global::Module1.SERT("좀좩좩", 1326172367);
            CmdOnOff.Location = new System.Drawing.Point(289, 30);
            CmdOnOff.MinimumSize = new System.Drawing.Size(1, 1);
            CmdOnOff.Name = global::Module1.SERT("", 2037829227);
            CmdOnOff.Size = new System.Drawing.Size(75, 29);
            CmdOnOff.Style = Sunny.UI.UIStyle.Colorful;
            CmdOnOff.SwitchShape = Sunny.UI.UISwitch.UISwitchShape.Square;
            CmdOnOff.TabIndex = 107;
            CmdOnOff.Text = global::Module1.SERT("", 1637712466);
            CmdOnOff.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            CmdOnOff.ValueChanged += new Sunny.UI.UISwitch.OnValueChanged(CmdOnOff_ValueChanged);
            // 
            // MnActions
            // 
            MnActions.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            MnActions.Font = new System.Drawing.Font(global::Module1.SERT("", 1280804235), 12f);
            MnActions.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            MnActions.IsScaled = true;
            MnActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { CmdDeleteAllMsg });
            MnActions.Name = global::Module1.SERT("", 1599010055);
            MnActions.Size = new System.Drawing.Size(220, 26);
            MnActions.Style = Sunny.UI.UIStyle.Colorful;
            MnActions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // CmdDeleteAllMsg
            // 
            CmdDeleteAllMsg.Name = global::Module1.SERT("", 1799453095);
            CmdDeleteAllMsg.Size = new System.Drawing.Size(219, 22);
            CmdDeleteAllMsg.Text = global::Module1.SERT("\u0EE3ໂ໋ໂ໓ໂງ\u0EE6໋໋ງ\u0EEAໂ໔໔ໆເໂ໔", 256052903);
            CmdDeleteAllMsg.Click += new System.EventHandler(CmdDeleteAllMsg_Click);
            // 
            // CmdAction
            // 
            CmdAction.Cursor = System.Windows.Forms.Cursors.Hand;
            CmdAction.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            CmdAction.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            CmdAction.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            CmdAction.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdAction.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdAction.Font = new System.Drawing.Font(global::Module1.SERT("", 2079143353), 11f);
            CmdAction.Location = new System.Drawing.Point(10, 28);
            CmdAction.MinimumSize = new System.Drawing.Size(1, 1);
            CmdAction.Name = global::Module1.SERT("⪫⪅⪌⪩⪋⪜⪁⪇⪆", 1959013096);
            CmdAction.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            CmdAction.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            CmdAction.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdAction.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            CmdAction.Size = new System.Drawing.Size(123, 31);
            CmdAction.Style = Sunny.UI.UIStyle.Colorful;
            CmdAction.Symbol = 61451;
            CmdAction.SymbolSize = 20;
            CmdAction.TabIndex = 120;
            CmdAction.Text = global::Module1.SERT("", 1596695172);
            CmdAction.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            CmdAction.Click += new System.EventHandler(CmdAction_Click);
            // 
            // TokopediaComOutbox
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            Controls.Add(Grid1);
            Controls.Add(uiPanel1);
            Name = global::Module1.SERT("", 1293086581);
            Size = new System.Drawing.Size(786, 494);
            ((System.ComponentModel.ISupportInitialize)Grid1).EndInit();
            uiPanel1.ResumeLayout(false);
            uiPanel1.PerformLayout();
            MnActions.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
