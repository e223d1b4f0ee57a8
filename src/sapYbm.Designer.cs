namespace CalvaNix {
    partial class sapYbm : sapForm {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
         
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.HeadBasePanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.text1Panel = new System.Windows.Forms.Panel();
            this.Text1 = new System.Windows.Forms.TextBox();
            this.BodyPadPanel = new System.Windows.Forms.Panel();
            this.BodyBasePanel = new System.Windows.Forms.Panel();
            this.BodyPanel = new System.Windows.Forms.Panel();
            this.BodyPanelLast = new System.Windows.Forms.Panel();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.RowPanel5 = new System.Windows.Forms.Panel();
            this.ButtonPanel5 = new System.Windows.Forms.Panel();
            this.button5 = new System.Windows.Forms.Button();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.RowPanel4 = new System.Windows.Forms.Panel();
            this.ButtonPanel4 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.RowPanel3 = new System.Windows.Forms.Panel();
            this.ButtonPanel3 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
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
            this.HeadBasePanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.text1Panel.SuspendLayout();
            this.BodyBasePanel.SuspendLayout();
            this.BodyPanel.SuspendLayout();
            this.Panel5.SuspendLayout();
            this.ButtonPanel5.SuspendLayout();
            this.Panel4.SuspendLayout();
            this.ButtonPanel4.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.ButtonPanel3.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.ButtonPanel2.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.ButtonPanel1.SuspendLayout();
            this.ScrollBarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitlePanelBase
            // 
            this.TitlePanelBase.Size = new System.Drawing.Size(522, 27);
            // 
            // TitlePanel
            // 
            this.TitlePanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.TitlePanel.Size = new System.Drawing.Size(522, 27);
            // 
            // lTitle
            // 
            this.lTitle.Location = new System.Drawing.Point(0, 8);
            this.lTitle.Size = new System.Drawing.Size(518, 15);
            // 
            // TeilPanelBase
            // 
            this.TeilPanelBase.Location = new System.Drawing.Point(0, 416);
            this.TeilPanelBase.Size = new System.Drawing.Size(522, 55);
            // 
            // TeilButtonPanel
            // 
            this.TeilButtonPanel.Location = new System.Drawing.Point(0, 27);
            this.TeilButtonPanel.Size = new System.Drawing.Size(522, 28);
            // 
            // ButtonLeft
            // 
            this.ButtonLeft.Size = new System.Drawing.Size(88, 24);
            // 
            // bF5
            // 
            this.bF5.Location = new System.Drawing.Point(88, 0);
            this.bF5.Size = new System.Drawing.Size(86, 24);
            // 
            // bF6
            // 
            this.bF6.Location = new System.Drawing.Point(174, 0);
            this.bF6.Size = new System.Drawing.Size(86, 24);
            // 
            // bF8
            // 
            this.bF8.Location = new System.Drawing.Point(260, 0);
            this.bF8.Size = new System.Drawing.Size(86, 24);
            // 
            // bF9
            // 
            this.bF9.Location = new System.Drawing.Point(346, 0);
            this.bF9.Size = new System.Drawing.Size(86, 24);
            // 
            // bF12
            // 
            this.bF12.Location = new System.Drawing.Point(432, 0);
            this.bF12.Size = new System.Drawing.Size(86, 24);
            // 
            // TeilMsgPanel
            // 
            this.TeilMsgPanel.Size = new System.Drawing.Size(522, 27);
            // 
            // F999Panel
            // 
            this.F999Panel.Size = new System.Drawing.Size(314, 27);
            // 
            // l999
            // 
            this.l999.Location = new System.Drawing.Point(0, 8);
            this.l999.Size = new System.Drawing.Size(310, 15);
            // 
            // l990Panel
            // 
            this.l990Panel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.l990Panel.Location = new System.Drawing.Point(314, 0);
            this.l990Panel.Size = new System.Drawing.Size(150, 27);
            // 
            // l990
            // 
            this.l990.Location = new System.Drawing.Point(0, 8);
            this.l990.Size = new System.Drawing.Size(146, 15);
            // 
            // F990Panel
            // 
            this.F990Panel.Location = new System.Drawing.Point(464, 0);
            this.F990Panel.Size = new System.Drawing.Size(58, 27);
            // 
            // BasePanel
            // 
            this.BasePanel.Location = new System.Drawing.Point(0, 0);
            this.BasePanel.Size = new System.Drawing.Size(522, 471);
            // 
            // HeadBasePanel
            // 
            this.HeadBasePanel.Controls.Add(this.groupBox1);
            this.HeadBasePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeadBasePanel.Location = new System.Drawing.Point(0, 27);
            this.HeadBasePanel.Name = "HeadBasePanel";
            this.HeadBasePanel.Size = new System.Drawing.Size(522, 63);
            this.HeadBasePanel.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.text1Panel);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(448, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索文字";
            // 
            // text1Panel
            // 
            this.text1Panel.BackColor = System.Drawing.SystemColors.Window;
            this.text1Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.text1Panel.Controls.Add(this.Text1);
            this.text1Panel.Location = new System.Drawing.Point(8, 16);
            this.text1Panel.Name = "text1Panel";
            this.text1Panel.Size = new System.Drawing.Size(432, 19);
            this.text1Panel.TabIndex = 1;
            // 
            // Text1
            // 
            this.Text1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Text1.Location = new System.Drawing.Point(6, 4);
            this.Text1.Name = "Text1";
            this.Text1.Size = new System.Drawing.Size(100, 12);
            this.Text1.TabIndex = 0;
            // 
            // BodyPadPanel
            // 
            this.BodyPadPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BodyPadPanel.Location = new System.Drawing.Point(0, 389);
            this.BodyPadPanel.Name = "BodyPadPanel";
            this.BodyPadPanel.Size = new System.Drawing.Size(522, 27);
            this.BodyPadPanel.TabIndex = 3;
            // 
            // BodyBasePanel
            // 
            this.BodyBasePanel.AutoScroll = true;
            this.BodyBasePanel.Controls.Add(this.BodyPanel);
            this.BodyBasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyBasePanel.Location = new System.Drawing.Point(0, 90);
            this.BodyBasePanel.Name = "BodyBasePanel";
            this.BodyBasePanel.Size = new System.Drawing.Size(502, 299);
            this.BodyBasePanel.TabIndex = 4;
            // 
            // BodyPanel
            // 
            this.BodyPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BodyPanel.Controls.Add(this.BodyPanelLast);
            this.BodyPanel.Controls.Add(this.splitter5);
            this.BodyPanel.Controls.Add(this.Panel5);
            this.BodyPanel.Controls.Add(this.splitter4);
            this.BodyPanel.Controls.Add(this.Panel4);
            this.BodyPanel.Controls.Add(this.splitter3);
            this.BodyPanel.Controls.Add(this.Panel3);
            this.BodyPanel.Controls.Add(this.splitter2);
            this.BodyPanel.Controls.Add(this.Panel2);
            this.BodyPanel.Controls.Add(this.splitter1);
            this.BodyPanel.Controls.Add(this.Panel1);
            this.BodyPanel.Location = new System.Drawing.Point(8, 40);
            this.BodyPanel.Name = "BodyPanel";
            this.BodyPanel.Size = new System.Drawing.Size(468, 228);
            this.BodyPanel.TabIndex = 0;
            // 
            // BodyPanelLast
            // 
            this.BodyPanelLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyPanelLast.Location = new System.Drawing.Point(459, 0);
            this.BodyPanelLast.Name = "BodyPanelLast";
            this.BodyPanelLast.Size = new System.Drawing.Size(5, 224);
            this.BodyPanelLast.TabIndex = 19;
            // 
            // splitter5
            // 
            this.splitter5.Location = new System.Drawing.Point(457, 0);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(2, 224);
            this.splitter5.TabIndex = 21;
            this.splitter5.TabStop = false;
            this.splitter5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter5.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel5
            // 
            this.Panel5.Controls.Add(this.RowPanel5);
            this.Panel5.Controls.Add(this.ButtonPanel5);
            this.Panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel5.Location = new System.Drawing.Point(341, 0);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(116, 224);
            this.Panel5.TabIndex = 20;
            // 
            // RowPanel5
            // 
            this.RowPanel5.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel5.Location = new System.Drawing.Point(0, 24);
            this.RowPanel5.Name = "RowPanel5";
            this.RowPanel5.Size = new System.Drawing.Size(116, 200);
            this.RowPanel5.TabIndex = 1;
            // 
            // ButtonPanel5
            // 
            this.ButtonPanel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel5.Controls.Add(this.button5);
            this.ButtonPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel5.Location = new System.Drawing.Point(0, 0);
            this.ButtonPanel5.Name = "ButtonPanel5";
            this.ButtonPanel5.Size = new System.Drawing.Size(116, 24);
            this.ButtonPanel5.TabIndex = 0;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button5.Location = new System.Drawing.Point(0, 0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(112, 20);
            this.button5.TabIndex = 1;
            this.button5.TabStop = false;
            this.button5.Text = "町　名";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // splitter4
            // 
            this.splitter4.Location = new System.Drawing.Point(339, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(2, 224);
            this.splitter4.TabIndex = 8;
            this.splitter4.TabStop = false;
            this.splitter4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter4.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel4
            // 
            this.Panel4.Controls.Add(this.RowPanel4);
            this.Panel4.Controls.Add(this.ButtonPanel4);
            this.Panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel4.Location = new System.Drawing.Point(173, 0);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(166, 224);
            this.Panel4.TabIndex = 7;
            // 
            // RowPanel4
            // 
            this.RowPanel4.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel4.Location = new System.Drawing.Point(0, 24);
            this.RowPanel4.Name = "RowPanel4";
            this.RowPanel4.Size = new System.Drawing.Size(166, 200);
            this.RowPanel4.TabIndex = 1;
            // 
            // ButtonPanel4
            // 
            this.ButtonPanel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel4.Controls.Add(this.button4);
            this.ButtonPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel4.Location = new System.Drawing.Point(0, 0);
            this.ButtonPanel4.Name = "ButtonPanel4";
            this.ButtonPanel4.Size = new System.Drawing.Size(166, 24);
            this.ButtonPanel4.TabIndex = 0;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4.Location = new System.Drawing.Point(0, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(162, 20);
            this.button4.TabIndex = 1;
            this.button4.TabStop = false;
            this.button4.Text = "住　所";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(171, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(2, 224);
            this.splitter3.TabIndex = 6;
            this.splitter3.TabStop = false;
            this.splitter3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.RowPanel3);
            this.Panel3.Controls.Add(this.ButtonPanel3);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel3.Location = new System.Drawing.Point(106, 0);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(65, 224);
            this.Panel3.TabIndex = 5;
            // 
            // RowPanel3
            // 
            this.RowPanel3.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel3.Location = new System.Drawing.Point(0, 24);
            this.RowPanel3.Name = "RowPanel3";
            this.RowPanel3.Size = new System.Drawing.Size(65, 200);
            this.RowPanel3.TabIndex = 1;
            // 
            // ButtonPanel3
            // 
            this.ButtonPanel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel3.Controls.Add(this.button3);
            this.ButtonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel3.Location = new System.Drawing.Point(0, 0);
            this.ButtonPanel3.Name = "ButtonPanel3";
            this.ButtonPanel3.Size = new System.Drawing.Size(65, 24);
            this.ButtonPanel3.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3.Location = new System.Drawing.Point(0, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(61, 20);
            this.button3.TabIndex = 1;
            this.button3.TabStop = false;
            this.button3.Text = "県名";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(104, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(2, 224);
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
            this.Panel2.Location = new System.Drawing.Point(48, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(56, 224);
            this.Panel2.TabIndex = 3;
            // 
            // RowPanel2
            // 
            this.RowPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel2.Location = new System.Drawing.Point(0, 24);
            this.RowPanel2.Name = "RowPanel2";
            this.RowPanel2.Size = new System.Drawing.Size(56, 200);
            this.RowPanel2.TabIndex = 1;
            // 
            // ButtonPanel2
            // 
            this.ButtonPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel2.Controls.Add(this.button2);
            this.ButtonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel2.Location = new System.Drawing.Point(0, 0);
            this.ButtonPanel2.Name = "ButtonPanel2";
            this.ButtonPanel2.Size = new System.Drawing.Size(56, 24);
            this.ButtonPanel2.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(52, 20);
            this.button2.TabIndex = 1;
            this.button2.TabStop = false;
            this.button2.Text = "〒";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(46, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 224);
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
            this.Panel1.Size = new System.Drawing.Size(46, 224);
            this.Panel1.TabIndex = 1;
            // 
            // RowPanel1
            // 
            this.RowPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel1.Location = new System.Drawing.Point(0, 24);
            this.RowPanel1.Name = "RowPanel1";
            this.RowPanel1.Size = new System.Drawing.Size(46, 200);
            this.RowPanel1.TabIndex = 1;
            // 
            // ButtonPanel1
            // 
            this.ButtonPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel1.Controls.Add(this.button1);
            this.ButtonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ButtonPanel1.Name = "ButtonPanel1";
            this.ButtonPanel1.Size = new System.Drawing.Size(46, 24);
            this.ButtonPanel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 20);
            this.button1.TabIndex = 1;
            this.button1.TabStop = false;
            this.button1.Text = "№";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ScrollBarPanel
            // 
            this.ScrollBarPanel.Controls.Add(this.vScrollBar1);
            this.ScrollBarPanel.Controls.Add(this.VBarUnderPanel);
            this.ScrollBarPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ScrollBarPanel.Location = new System.Drawing.Point(502, 90);
            this.ScrollBarPanel.Name = "ScrollBarPanel";
            this.ScrollBarPanel.Size = new System.Drawing.Size(20, 299);
            this.ScrollBarPanel.TabIndex = 5;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar1.Location = new System.Drawing.Point(0, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(20, 281);
            this.vScrollBar1.TabIndex = 0;
            // 
            // VBarUnderPanel
            // 
            this.VBarUnderPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VBarUnderPanel.Location = new System.Drawing.Point(0, 281);
            this.VBarUnderPanel.Name = "VBarUnderPanel";
            this.VBarUnderPanel.Size = new System.Drawing.Size(20, 18);
            this.VBarUnderPanel.TabIndex = 1;
            // 
            // sapYbm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(522, 471);
            this.Controls.Add(this.BodyBasePanel);
            this.Controls.Add(this.ScrollBarPanel);
            this.Controls.Add(this.BodyPadPanel);
            this.Controls.Add(this.HeadBasePanel);
            this.Name = "sapYbm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSizeChanged += new System.EventHandler(this.sapYbm_Resize);
            this.Activated += new System.EventHandler(this.sapYbm_Resize);
            this.Load += new System.EventHandler(this.sapYbm_Load);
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
            this.HeadBasePanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.text1Panel.ResumeLayout(false);
            this.text1Panel.PerformLayout();
            this.BodyBasePanel.ResumeLayout(false);
            this.BodyPanel.ResumeLayout(false);
            this.Panel5.ResumeLayout(false);
            this.ButtonPanel5.ResumeLayout(false);
            this.Panel4.ResumeLayout(false);
            this.ButtonPanel4.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.ButtonPanel3.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.ButtonPanel2.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ButtonPanel1.ResumeLayout(false);
            this.ScrollBarPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private sacStrLst fYBM;

        #endregion

        public System.Windows.Forms.Panel HeadBasePanel;
        public System.Windows.Forms.Panel BodyPadPanel;
        public System.Windows.Forms.Panel BodyBasePanel;
        public System.Windows.Forms.Panel BodyPanel;
        public System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Panel Panel1;
        public System.Windows.Forms.Panel RowPanel1;
        public System.Windows.Forms.Panel ButtonPanel1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Panel Panel4;
        public System.Windows.Forms.Panel RowPanel4;
        public System.Windows.Forms.Panel ButtonPanel4;
        public System.Windows.Forms.Button button4;
        public System.Windows.Forms.Splitter splitter3;
        public System.Windows.Forms.Panel Panel3;
        public System.Windows.Forms.Panel RowPanel3;
        public System.Windows.Forms.Panel ButtonPanel3;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Splitter splitter2;
        public System.Windows.Forms.Panel Panel2;
        public System.Windows.Forms.Panel RowPanel2;
        public System.Windows.Forms.Panel ButtonPanel2;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Splitter splitter4;
        public System.Windows.Forms.Panel BodyPanelLast;
        public System.Windows.Forms.Panel ScrollBarPanel;
        public System.Windows.Forms.VScrollBar vScrollBar1;
        public System.Windows.Forms.Panel VBarUnderPanel;
        public System.Windows.Forms.Splitter splitter5;
        public System.Windows.Forms.Panel Panel5;
        public System.Windows.Forms.Panel RowPanel5;
        public System.Windows.Forms.Panel ButtonPanel5;
        public System.Windows.Forms.Button button5;
        private System.Windows.Forms.Panel text1Panel;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox Text1;
    }
}
