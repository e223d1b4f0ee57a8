/*
 * A fixed-size dialog that shows a grid of up to 50 rows in two columns, with column widths set by
 * splitters and a separate vertical scroll bar. Construction builds every row control and
 * registers its text box in textBox. On Load the form hands itself to a sac100 instance held in
 * Entry and runs that instance's first step. After that, each resize, activation or splitter move
 * recomputes the body width, how many whole rows fit (fWgLine) and the bottom padding, then sends
 * message 47 to Entry with the saved fPoint.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaNix
{
    public class sap100 : sapForm
    {

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel HeadBasePanel;
        public System.Windows.Forms.Panel BodyPadPanel;
        public System.Windows.Forms.Panel BodyBasePanel;
        public System.Windows.Forms.Panel BodyPanel;
        public System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Panel Panel1;
        public System.Windows.Forms.Panel RowPanel1;
        public System.Windows.Forms.Panel ButtonPanel1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Splitter splitter2;
        public System.Windows.Forms.Panel Panel2;
        public System.Windows.Forms.Panel RowPanel2;
        public System.Windows.Forms.Panel ButtonPanel2;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Panel BodyPanelLast;
        public System.Windows.Forms.Panel ScrollBarPanel;
        public System.Windows.Forms.VScrollBar vScrollBar1;
        public System.Windows.Forms.Panel VBarUnderPanel;

        private int _maxGyou = 50;
        /// <summary>
        /// Pixel height of one row, read from the first row's Detail1Panel; GetLine counts rows in
        /// steps of this value.
        /// </summary>
        private int _gyouHeight;
        public sac100 SAC100 = new sac100();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        private void InitializeComponent()
        {
            this.HeadBasePanel = new System.Windows.Forms.Panel();
            this.BodyPadPanel = new System.Windows.Forms.Panel();
            this.BodyBasePanel = new System.Windows.Forms.Panel();
            this.BodyPanel = new System.Windows.Forms.Panel();
            this.BodyPanelLast = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.RowPanel2 = new System.Windows.Forms.Panel();
            this.ButtonPanel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.RowPanel1 = new System.Windows.Forms.Panel();
            this.ButtonPanel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.ScrollBarPanel = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.VBarUnderPanel = new System.Windows.Forms.Panel();
            this.TitlePanelBase.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.TeilPanelBase.SuspendLayout();
            this.TeilButtonPanel.SuspendLayout();
            this.TeilMsgPanel.SuspendLayout();
            this.F999Panel.SuspendLayout();
            this.l990Panel.SuspendLayout();
            this.F990Panel.SuspendLayout();
            this.DummyTextPanel.SuspendLayout();
            this.BodyBasePanel.SuspendLayout();
            this.BodyPanel.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.ButtonPanel2.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.ButtonPanel1.SuspendLayout();
            this.ScrollBarPanel.SuspendLayout();
            this.SuspendLayout();
            // TitlePanelBase
            // 
            this.TitlePanelBase.Size = new System.Drawing.Size(433, 27);
            // 
            // TitlePanel
            // 
            this.TitlePanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.TitlePanel.Size = new System.Drawing.Size(433, 27);
            // 
            // lTitle
            // 
            this.lTitle.Location = new System.Drawing.Point(0, 8);
            this.lTitle.Size = new System.Drawing.Size(429, 15);
            // 
            // TeilPanelBase
            // 
            this.TeilPanelBase.Location = new System.Drawing.Point(0, 238);
            this.TeilPanelBase.Size = new System.Drawing.Size(433, 50);
            // 
            // TeilButtonPanel
            // 
            this.TeilButtonPanel.Location = new System.Drawing.Point(0, 24);
            this.TeilButtonPanel.Size = new System.Drawing.Size(433, 26);
            // 
            // ButtonLeft
            // 
            this.ButtonLeft.Size = new System.Drawing.Size(0, 22);
            // 
            // bF5
            // 
            this.bF5.Location = new System.Drawing.Point(-1, 0);
            this.bF5.Size = new System.Drawing.Size(86, 22);
            // 
            // bF6
            // 
            this.bF6.Location = new System.Drawing.Point(85, 0);
            this.bF6.Size = new System.Drawing.Size(86, 22);
            // 
            // bF8
            // 
            this.bF8.Location = new System.Drawing.Point(171, 0);
            this.bF8.Size = new System.Drawing.Size(86, 22);
            // 
            // bF9
            // 
            this.bF9.Location = new System.Drawing.Point(257, 0);
            this.bF9.Size = new System.Drawing.Size(86, 22);
            // 
            // bF12
            // 
            this.bF12.Location = new System.Drawing.Point(343, 0);
            this.bF12.Size = new System.Drawing.Size(86, 22);
            // 
            // TeilMsgPanel
            // 
            this.TeilMsgPanel.Size = new System.Drawing.Size(433, 24);
            // 
            // F999Panel
            // 
            this.F999Panel.Size = new System.Drawing.Size(225, 24);
            // 
            // l999
            // 
            this.l999.Location = new System.Drawing.Point(0, 5);
            this.l999.Size = new System.Drawing.Size(221, 15);
            // 
            // l990Panel
            // 
            this.l990Panel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.l990Panel.Location = new System.Drawing.Point(225, 0);
            this.l990Panel.Size = new System.Drawing.Size(150, 24);
            // 
            // l990
            // 
            this.l990.Location = new System.Drawing.Point(0, 5);
            this.l990.Size = new System.Drawing.Size(146, 15);
            // 
            // F990Panel
            // 
            this.F990Panel.Location = new System.Drawing.Point(375, 0);
            this.F990Panel.Size = new System.Drawing.Size(58, 24);
            // 
            // BasePanel
            // 
            this.BasePanel.Location = new System.Drawing.Point(0, 0);
            this.BasePanel.Size = new System.Drawing.Size(433, 288);
            // 
            // HeadBasePanel
            // 
            this.HeadBasePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeadBasePanel.Location = new System.Drawing.Point(0, 27);
            this.HeadBasePanel.Name = "HeadBasePanel";
            this.HeadBasePanel.Size = new System.Drawing.Size(433, 11);
            this.HeadBasePanel.TabIndex = 2;
            // 
            // BodyPadPanel
            // 
            this.BodyPadPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BodyPadPanel.Location = new System.Drawing.Point(0, 211);
            this.BodyPadPanel.Name = "BodyPadPanel";
            this.BodyPadPanel.Size = new System.Drawing.Size(433, 27);
            this.BodyPadPanel.TabIndex = 3;
            // 
            // BodyBasePanel
            // 
            this.BodyBasePanel.AutoScroll = true;
            this.BodyBasePanel.Controls.Add(this.BodyPanel);
            this.BodyBasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyBasePanel.Location = new System.Drawing.Point(0, 38);
            this.BodyBasePanel.Name = "BodyBasePanel";
            this.BodyBasePanel.Size = new System.Drawing.Size(413, 173);
            this.BodyBasePanel.TabIndex = 4;
            // 
            // BodyPanel
            // 
            this.BodyPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BodyPanel.Controls.Add(this.BodyPanelLast);
            this.BodyPanel.Controls.Add(this.splitter2);
            this.BodyPanel.Controls.Add(this.Panel2);
            this.BodyPanel.Controls.Add(this.splitter1);
            this.BodyPanel.Controls.Add(this.Panel1);
            this.BodyPanel.Location = new System.Drawing.Point(22, 6);
            this.BodyPanel.Name = "BodyPanel";
            this.BodyPanel.Size = new System.Drawing.Size(151, 138);
            this.BodyPanel.TabIndex = 0;
            // 
            // BodyPanelLast
            // 
            this.BodyPanelLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyPanelLast.Location = new System.Drawing.Point(114, 0);
            this.BodyPanelLast.Name = "BodyPanelLast";
            this.BodyPanelLast.Size = new System.Drawing.Size(33, 134);
            this.BodyPanelLast.TabIndex = 19;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(112, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(2, 134);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            this.splitter2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.RowPanel2);
            this.Panel2.Controls.Add(this.ButtonPanel2);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel2.Location = new System.Drawing.Point(31, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(81, 134);
            this.Panel2.TabIndex = 3;
            // 
            // RowPanel2
            // 
            this.RowPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel2.Location = new System.Drawing.Point(0, 24);
            this.RowPanel2.Name = "RowPanel2";
            this.RowPanel2.Size = new System.Drawing.Size(81, 110);
            this.RowPanel2.TabIndex = 1;
            // 
            // ButtonPanel2
            // 
            this.ButtonPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel2.Controls.Add(this.button2);
            this.ButtonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel2.Location = new System.Drawing.Point(0, 0);
            this.ButtonPanel2.Name = "ButtonPanel2";
            this.ButtonPanel2.Size = new System.Drawing.Size(81, 24);
            this.ButtonPanel2.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(77, 20);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Text = "項目名";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(29, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 134);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            this.splitter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.RowPanel1);
            this.Panel1.Controls.Add(this.ButtonPanel1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(29, 134);
            this.Panel1.TabIndex = 1;
            // 
            // RowPanel1
            // 
            this.RowPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel1.Location = new System.Drawing.Point(0, 24);
            this.RowPanel1.Name = "RowPanel1";
            this.RowPanel1.Size = new System.Drawing.Size(29, 110);
            this.RowPanel1.TabIndex = 1;
            // 
            // ButtonPanel1
            // 
            this.ButtonPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel1.Controls.Add(this.button1);
            this.ButtonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ButtonPanel1.Name = "ButtonPanel1";
            this.ButtonPanel1.Size = new System.Drawing.Size(29, 24);
            this.ButtonPanel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(25, 20);
            this.button1.TabIndex = 1;
            this.button1.TabStop = false;
            this.button1.Text = "№";
            // 
            // ScrollBarPanel
            // 
            this.ScrollBarPanel.Controls.Add(this.vScrollBar1);
            this.ScrollBarPanel.Controls.Add(this.VBarUnderPanel);
            this.ScrollBarPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ScrollBarPanel.Location = new System.Drawing.Point(413, 38);
            this.ScrollBarPanel.Name = "ScrollBarPanel";
            this.ScrollBarPanel.Size = new System.Drawing.Size(20, 173);
            this.ScrollBarPanel.TabIndex = 5;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar1.Location = new System.Drawing.Point(0, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(20, 155);
            this.vScrollBar1.TabIndex = 0;
            // 
            // VBarUnderPanel
            // 
            this.VBarUnderPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VBarUnderPanel.Location = new System.Drawing.Point(0, 155);
            this.VBarUnderPanel.Name = "VBarUnderPanel";
            this.VBarUnderPanel.Size = new System.Drawing.Size(20, 18);
            this.VBarUnderPanel.TabIndex = 1;
            // 
            // sap100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(433, 288);
            this.Controls.Add(this.BodyBasePanel);
            this.Controls.Add(this.ScrollBarPanel);
            this.Controls.Add(this.BodyPadPanel);
            this.Controls.Add(this.HeadBasePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sap100";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSizeChanged += new System.EventHandler(this.sap100_Resize);
            this.Activated += new System.EventHandler(this.sap100_Resize);
            this.Load += new System.EventHandler(this.sap100_Load);
            this.Controls.SetChildIndex(this.BasePanel, 0);
            this.Controls.SetChildIndex(this.DummyTextPanel, 0);
            this.Controls.SetChildIndex(this.TitlePanelBase, 0);
            this.Controls.SetChildIndex(this.TeilPanelBase, 0);
            this.Controls.SetChildIndex(this.HeadBasePanel, 0);
            this.Controls.SetChildIndex(this.BodyPadPanel, 0);
            this.Controls.SetChildIndex(this.ScrollBarPanel, 0);
            this.Controls.SetChildIndex(this.BodyBasePanel, 0);
            this.TitlePanelBase.ResumeLayout(false);
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.TeilPanelBase.ResumeLayout(false);
            this.TeilButtonPanel.ResumeLayout(false);
            this.TeilMsgPanel.ResumeLayout(false);
            this.F999Panel.ResumeLayout(false);
            this.F999Panel.PerformLayout();
            this.l990Panel.ResumeLayout(false);
            this.l990Panel.PerformLayout();
            this.F990Panel.ResumeLayout(false);
            this.F990Panel.PerformLayout();
            this.DummyTextPanel.ResumeLayout(false);
            this.DummyTextPanel.PerformLayout();
            this.BodyBasePanel.ResumeLayout(false);
            this.BodyPanel.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.ButtonPanel2.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ButtonPanel1.ResumeLayout(false);
            this.ScrollBarPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public sap100()
        {
            InitializeComponent();
            // Needs RowPanel1 and RowPanel2 to exist, so it runs after InitializeComponent.
            InitializeControl();
        }

        private void sap100_Load(object sender, System.EventArgs e)
        {
            // Entry must be set here, because WindowSizeChanged does nothing while Entry is null.
            // fPoint carries the step result into each later fsExecute call.
            Entry = SAC100;
            Entry.FORM = this;
            Entry.fsInitControl();
            Entry.fPoint = Entry.fsExecute(0, sender);
            WindowSizeChanged();
        }

        private void InitializeControl()
        {
            sauStd01 wo1, wo2;
            // Top-docked controls added later sit above earlier ones, so counting down leaves row
            // 1 at the top.
            for (int i = _maxGyou; i >= 1; i--)
            {
                wo1 = new sauStd01();
                wo2 = new sauStd01();
                RowPanel1.Controls.Add(wo1);
                RowPanel2.Controls.Add(wo2);
                wo1.Dock = DockStyle.Top;
                wo2.Dock = DockStyle.Top;
                wo1.BackColor = System.Drawing.SystemColors.Control;
                wo2.BackColor = System.Drawing.SystemColors.Control;
                textBox[1, i] = wo1.Text1;
                textBox[2, i] = wo2.Text1;
                if (i == 1)
                {
                    _gyouHeight = wo1.Detail1Panel.Height;
                }
            }
        }

        /// <summary>
        /// With RowPanel1 110 px high and 20 px rows, five rows fit (100 px), so fWgLine becomes 5
        /// and the method returns 10. It returns 0 if no row fits, and it stops at _maxGyou rows.
        /// </summary>
        protected int GetLine()
        {
            int restWK = 0;
            int balanceWK = 0;
            fWgLine = 0;
            for (int i = 1; i <= _maxGyou; i++)
            {
                if (restWK + _gyouHeight > RowPanel1.Height)
                {
                    break;
                }
                balanceWK = RowPanel1.Height - (restWK + _gyouHeight);
                restWK = restWK + _gyouHeight;
                fWgLine = fWgLine + 1;
            }
            return balanceWK;
        }

        protected int GetWidth()
        {
            int restWK = 0;
            // Sums both column panels and both splitters. BodyPanelLast is skipped because it only
            // fills the leftover width.
            foreach (Control c in BodyPanel.Controls)
            {
                if (c.Name != BodyPanelLast.Name)
                {
                    restWK = restWK + c.Width;
                }
            }
            return restWK;
        }

        protected void WindowSizeChanged()
        {
            // Auto-scaling raises Resize inside InitializeComponent under Mono, before Load sets Entry.
            if (Entry == null)
                return;
            // Scrolling is switched off while sizes change and the body is moved back to the
            // origin.
            BodyBasePanel.AutoScroll = false;
            BodyPanel.Top = 0;
            BodyPanel.Left = 0;
            int wgWidth = GetWidth();
            if (BodyBasePanel.Width > wgWidth)
            {
                BodyPanel.Width = BodyBasePanel.Width;
            }
            else
            {
                BodyPanel.Width = wgWidth;
            }
            // Leaves 18 px below the body, the same height as VBarUnderPanel.
            BodyPanel.Height = BodyBasePanel.Height - 18;
            int wgHeight = GetLine();
            // With 20 px rows and 10 px left over, a 27 px pad shrinks to 17 px, so the body gains
            // room for one more row. Otherwise the pad grows by the leftover, so the rows fill the
            // body exactly.
            if (BodyPadPanel.Height > _gyouHeight - wgHeight)
            {
                BodyPadPanel.Height = BodyPadPanel.Height - (_gyouHeight - wgHeight);
            }
            else
            {
                BodyPadPanel.Height = BodyPadPanel.Height + wgHeight;
            }
            BodyPanel.Height = BodyBasePanel.Height - 18;
            BodyBasePanel.AutoScroll = true;
            // Lets the new layout apply before GetLine recounts the rows for the final size.
            Application.DoEvents();
            GetLine();
            Entry.Msg = 47;
            Entry.fPoint = Entry.fsExecute(Entry.fPoint, this);
        }

        protected void sap100_Resize(object sender, System.EventArgs e)
        {
            WindowSizeChanged();
        }

        protected void splitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            WindowSizeChanged();
        }

        protected void splitter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Widens the body so a splitter can be dragged past the visible edge. SplitterMoved
            // then calls WindowSizeChanged, which restores the width.
            BodyBasePanel.AutoScroll = false;
            BodyPanel.Width = 5000;
        }
    }
}
