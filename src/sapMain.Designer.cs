namespace CalvaNix
{
    partial class sapMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu20 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContextMenu21 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu22 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu23 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu24 = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton01 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton02 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton03 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton04 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton05 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton06 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton07 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton08 = new System.Windows.Forms.ToolStripButton();
            this.BodyPadPanel = new System.Windows.Forms.Panel();
            this.BodyBasePanel = new System.Windows.Forms.Panel();
            this.BodyPanel = new System.Windows.Forms.Panel();
            this.BodyPanelLast = new System.Windows.Forms.Panel();
            this.Panel0 = new System.Windows.Forms.Panel();
            this.RowPanel0 = new System.Windows.Forms.Panel();
            this.ButtonPanel0 = new System.Windows.Forms.Panel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.RowPanel1 = new System.Windows.Forms.Panel();
            this.ButtonPanel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.RowPanel2 = new System.Windows.Forms.Panel();
            this.ButtonPanel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.RowPanel3 = new System.Windows.Forms.Panel();
            this.ButtonPanel3 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.RowPanel4 = new System.Windows.Forms.Panel();
            this.ButtonPanel4 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.RowPanel5 = new System.Windows.Forms.Panel();
            this.ButtonPanel5 = new System.Windows.Forms.Panel();
            this.button5 = new System.Windows.Forms.Button();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.Panel6 = new System.Windows.Forms.Panel();
            this.RowPanel6 = new System.Windows.Forms.Panel();
            this.ButtonPanel6 = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.splitter6 = new System.Windows.Forms.Splitter();
            this.Panel7 = new System.Windows.Forms.Panel();
            this.RowPanel7 = new System.Windows.Forms.Panel();
            this.ButtonPanel7 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.splitter7 = new System.Windows.Forms.Splitter();
            this.ScrollBarPanel = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.VBarUnderPanel = new System.Windows.Forms.Panel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TitlePanelBase.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.TeilPanelBase.SuspendLayout();
            this.TeilButtonPanel.SuspendLayout();
            this.TeilMsgPanel.SuspendLayout();
            this.F999Panel.SuspendLayout();
            this.l990Panel.SuspendLayout();
            this.F990Panel.SuspendLayout();
            this.DummyTextPanel.SuspendLayout();
            this.BasePanel.SuspendLayout();
            this.TreeViewPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.ContextMenu20.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.BodyBasePanel.SuspendLayout();
            this.BodyPanel.SuspendLayout();
            this.Panel0.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.Panel4.SuspendLayout();
            this.Panel5.SuspendLayout();
            this.Panel6.SuspendLayout();
            this.Panel7.SuspendLayout();
            this.ScrollBarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftPanel
            // 
            this.LeftPanel.Size = new System.Drawing.Size(4, 530);
            // 
            // TreeViewPanel
            // 
            this.TreeViewPanel.Controls.Add(this.treeView1);
            this.TreeViewPanel.Location = new System.Drawing.Point(4, 49);
            this.TreeViewPanel.Size = new System.Drawing.Size(160, 530);
            // 
            // MainSplitter
            // 
            this.MainSplitter.Location = new System.Drawing.Point(164, 49);
            this.MainSplitter.Size = new System.Drawing.Size(4, 530);
            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.BodyBasePanel);
            this.BasePanel.Controls.Add(this.ScrollBarPanel);
            this.BasePanel.Controls.Add(this.BodyPadPanel);
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.ContextMenu20;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.LabelEdit = true;
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.Size = new System.Drawing.Size(160, 530);
            this.treeView1.TabIndex = 0;
            // 
            // imageList1
            // 
            // 0:通常 1:選択中 2:切取 3:複写（0 と 1 は空白）
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(global::CalvaNix.Properties.Resources.CUT);
            this.imageList1.Images.Add(global::CalvaNix.Properties.Resources.COPY);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.MenuItem10, this.MenuItem20, this.MenuItem30});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 10;
            // 
            // MenuItem10
            // 
            this.MenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem11,
            this.toolStripSeparator1,
            this.MenuItem12,
            this.MenuItem13,
            this.toolStripSeparator2,
            this.MenuItem14,
            this.MenuItem15,
            this.MenuItem16,
            this.toolStripSeparator3,
            this.MenuItem17,
            this.MenuItem18,
            this.toolStripSeparator4,
            this.MenuItem19,
            this.toolStripSeparator5,
            this.MenuItemEnd});
            this.MenuItem10.Name = "MenuItem10";
            this.MenuItem10.Text = "ファイル(&F)";
            // 
            // MenuItem11
            // 
            this.MenuItem11.Image = global::CalvaNix.Properties.Resources.ADD;
            this.MenuItem11.Name = "MenuItem11";
            this.MenuItem11.Text = "新しい住所録(&N)";
            this.MenuItem11.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem12
            // 
            this.MenuItem12.Image = global::CalvaNix.Properties.Resources.SAVEAS;
            this.MenuItem12.Name = "MenuItem12";
            this.MenuItem12.Text = "ＣＳＶ形式で保存(&S)...";
            this.MenuItem12.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem13
            // 
            this.MenuItem13.Name = "MenuItem13";
            this.MenuItem13.Text = "ＣＳＶ形式で読込(&O)...";
            this.MenuItem13.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem14
            // 
            this.MenuItem14.Name = "MenuItem14";
            this.MenuItem14.Text = "プリンター設定(&U)...";
            this.MenuItem14.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem15
            // 
            this.MenuItem15.Image = global::CalvaNix.Properties.Resources.PREVIEW;
            this.MenuItem15.Name = "MenuItem15";
            this.MenuItem15.Text = "印刷プレビュー(&V)...";
            this.MenuItem15.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem16
            // 
            this.MenuItem16.Image = global::CalvaNix.Properties.Resources.PRINT;
            this.MenuItem16.Name = "MenuItem16";
            this.MenuItem16.Text = "印刷(&P)...";
            this.MenuItem16.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem17
            // 
            this.MenuItem17.Name = "MenuItem17";
            this.MenuItem17.Text = "バックアップ(&B)...";
            this.MenuItem17.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem18
            // 
            this.MenuItem18.Name = "MenuItem18";
            this.MenuItem18.Text = "復元(&R)...";
            this.MenuItem18.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem19
            // 
            this.MenuItem19.Name = "MenuItem19";
            this.MenuItem19.Text = "郵便番号データ読込(&Y)...";
            this.MenuItem19.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItemEnd
            // 
            this.MenuItemEnd.Name = "MenuItemEnd";
            this.MenuItemEnd.Text = "終了(&X)";
            this.MenuItemEnd.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem20
            // 
            this.MenuItem20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem21,
            this.MenuItem22,
            this.MenuItem23,
            this.MenuItem24,
            this.MenuItem25,
            this.toolStripSeparator6,
            this.MenuItem26});
            this.MenuItem20.Name = "MenuItem20";
            this.MenuItem20.Text = "編集(&E)";
            // 
            // MenuItem21
            // 
            this.MenuItem21.Image = global::CalvaNix.Properties.Resources.CUT;
            this.MenuItem21.Name = "MenuItem21";
            this.MenuItem21.Text = "切取(&T)";
            this.MenuItem21.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem22
            // 
            this.MenuItem22.Image = global::CalvaNix.Properties.Resources.COPY;
            this.MenuItem22.Name = "MenuItem22";
            this.MenuItem22.Text = "複写(&C)";
            this.MenuItem22.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem23
            // 
            this.MenuItem23.Image = global::CalvaNix.Properties.Resources.PASTE;
            this.MenuItem23.Name = "MenuItem23";
            this.MenuItem23.Text = "貼付(&P)";
            this.MenuItem23.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem24
            // 
            this.MenuItem24.Image = global::CalvaNix.Properties.Resources.DELETE;
            this.MenuItem24.Name = "MenuItem24";
            this.MenuItem24.Text = "削除(&D)";
            this.MenuItem24.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem25
            // 
            this.MenuItem25.Image = global::CalvaNix.Properties.Resources.INSERT;
            this.MenuItem25.Name = "MenuItem25";
            this.MenuItem25.Text = "挿入(&I)";
            this.MenuItem25.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem26
            // 
            this.MenuItem26.Name = "MenuItem26";
            this.MenuItem26.Text = "差出人登録(&S)...";
            this.MenuItem26.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem30
            // 
            this.MenuItem30.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem41,
            this.MenuItem42});
            this.MenuItem30.Name = "MenuItem30";
            this.MenuItem30.Text = "ヘルプ(&H)";
            // 
            // MenuItem41
            // 
            this.MenuItem41.Name = "MenuItem41";
            this.MenuItem41.Text = "ヘルプ(&H)...";
            this.MenuItem41.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // MenuItem42
            // 
            this.MenuItem42.Name = "MenuItem42";
            this.MenuItem42.Text = "バージョン情報(&A)...";
            this.MenuItem42.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // ContextMenu20
            // 
            this.ContextMenu20.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ContextMenu21, this.ContextMenu22, this.ContextMenu23, this.ContextMenu24, this.ContextMenu25});
            this.ContextMenu20.Name = "ContextMenu20";
            // 
            // ContextMenu21
            // 
            this.ContextMenu21.Image = global::CalvaNix.Properties.Resources.CUT;
            this.ContextMenu21.Name = "ContextMenu21";
            this.ContextMenu21.Text = "切取(&T)";
            this.ContextMenu21.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // ContextMenu22
            // 
            this.ContextMenu22.Image = global::CalvaNix.Properties.Resources.COPY;
            this.ContextMenu22.Name = "ContextMenu22";
            this.ContextMenu22.Text = "複写(&C)";
            this.ContextMenu22.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // ContextMenu23
            // 
            this.ContextMenu23.Image = global::CalvaNix.Properties.Resources.PASTE;
            this.ContextMenu23.Name = "ContextMenu23";
            this.ContextMenu23.Text = "貼付(&P)";
            this.ContextMenu23.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // ContextMenu24
            // 
            this.ContextMenu24.Image = global::CalvaNix.Properties.Resources.DELETE;
            this.ContextMenu24.Name = "ContextMenu24";
            this.ContextMenu24.Text = "削除(&D)";
            this.ContextMenu24.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // ContextMenu25
            // 
            this.ContextMenu25.Image = global::CalvaNix.Properties.Resources.INSERT;
            this.ContextMenu25.Name = "ContextMenu25";
            this.ContextMenu25.Text = "挿入(&I)";
            this.ContextMenu25.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton01,
            this.toolStripButton02,
            this.toolStripButton03,
            this.toolStripSeparator7,
            this.toolStripButton04,
            this.toolStripButton05,
            this.toolStripButton06,
            this.toolStripSeparator8,
            this.toolStripButton07,
            this.toolStripButton08});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 11;
            // 
            // toolStripButton01
            // 
            this.toolStripButton01.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton01.Image = global::CalvaNix.Properties.Resources.ADD;
            this.toolStripButton01.Name = "toolStripButton01";
            this.toolStripButton01.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton01.ToolTipText = "新しい住所録";
            this.toolStripButton01.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripButton02
            // 
            this.toolStripButton02.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton02.Image = global::CalvaNix.Properties.Resources.PRINT;
            this.toolStripButton02.Name = "toolStripButton02";
            this.toolStripButton02.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton02.ToolTipText = "印刷";
            this.toolStripButton02.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripButton03
            // 
            this.toolStripButton03.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton03.Image = global::CalvaNix.Properties.Resources.PREVIEW;
            this.toolStripButton03.Name = "toolStripButton03";
            this.toolStripButton03.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton03.ToolTipText = "印刷プレビュー";
            this.toolStripButton03.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripButton04
            // 
            this.toolStripButton04.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton04.Image = global::CalvaNix.Properties.Resources.CUT;
            this.toolStripButton04.Name = "toolStripButton04";
            this.toolStripButton04.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton04.ToolTipText = "切取";
            this.toolStripButton04.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripButton05
            // 
            this.toolStripButton05.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton05.Image = global::CalvaNix.Properties.Resources.COPY;
            this.toolStripButton05.Name = "toolStripButton05";
            this.toolStripButton05.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton05.ToolTipText = "複写";
            this.toolStripButton05.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripButton06
            // 
            this.toolStripButton06.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton06.Image = global::CalvaNix.Properties.Resources.PASTE;
            this.toolStripButton06.Name = "toolStripButton06";
            this.toolStripButton06.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton06.ToolTipText = "貼付";
            this.toolStripButton06.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripButton07
            // 
            this.toolStripButton07.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton07.Image = global::CalvaNix.Properties.Resources.DELETE;
            this.toolStripButton07.Name = "toolStripButton07";
            this.toolStripButton07.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton07.ToolTipText = "削除";
            this.toolStripButton07.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // toolStripButton08
            // 
            this.toolStripButton08.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton08.Image = global::CalvaNix.Properties.Resources.INSERT;
            this.toolStripButton08.Name = "toolStripButton08";
            this.toolStripButton08.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton08.ToolTipText = "挿入";
            this.toolStripButton08.Click += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // BodyPadPanel
            // 
            this.BodyPadPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BodyPadPanel.Name = "BodyPadPanel";
            this.BodyPadPanel.Size = new System.Drawing.Size(812, 20);
            // 
            // BodyBasePanel
            // 
            this.BodyBasePanel.AutoScroll = true;
            this.BodyBasePanel.Controls.Add(this.BodyPanel);
            this.BodyBasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyBasePanel.Name = "BodyBasePanel";
            this.BodyBasePanel.Size = new System.Drawing.Size(812, 440);
            // 
            // BodyPanel
            // 
            this.BodyPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BodyPanel.Controls.Add(this.BodyPanelLast);
            this.BodyPanel.Controls.Add(this.splitter7);
            this.BodyPanel.Controls.Add(this.Panel7);
            this.BodyPanel.Controls.Add(this.splitter6);
            this.BodyPanel.Controls.Add(this.Panel6);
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
            this.BodyPanel.Controls.Add(this.Panel0);
            this.BodyPanel.Name = "BodyPanel";
            this.BodyPanel.Size = new System.Drawing.Size(812, 420);
            // 
            // BodyPanelLast
            // 
            this.BodyPanelLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BodyPanelLast.Name = "BodyPanelLast";
            // 
            // Panel0
            // 
            this.Panel0.Controls.Add(this.RowPanel0);
            this.Panel0.Controls.Add(this.ButtonPanel0);
            this.Panel0.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel0.Name = "Panel0";
            this.Panel0.Size = new System.Drawing.Size(24, 416);
            // 
            // RowPanel0
            // 
            this.RowPanel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel0.Name = "RowPanel0";
            // 
            // ButtonPanel0
            // 
            this.ButtonPanel0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel0.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel0.Name = "ButtonPanel0";
            this.ButtonPanel0.Size = new System.Drawing.Size(24, 24);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.RowPanel1);
            this.Panel1.Controls.Add(this.ButtonPanel1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(110, 416);
            // 
            // RowPanel1
            // 
            this.RowPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel1.Name = "RowPanel1";
            // 
            // ButtonPanel1
            // 
            this.ButtonPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel1.Controls.Add(this.button1);
            this.ButtonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel1.Name = "ButtonPanel1";
            this.ButtonPanel1.Size = new System.Drawing.Size(110, 24);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.Text = "氏名１";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // splitter1
            // 
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 416);
            this.splitter1.TabStop = false;
            this.splitter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.RowPanel2);
            this.Panel2.Controls.Add(this.ButtonPanel2);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(90, 416);
            // 
            // RowPanel2
            // 
            this.RowPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel2.Name = "RowPanel2";
            // 
            // ButtonPanel2
            // 
            this.ButtonPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel2.Controls.Add(this.button2);
            this.ButtonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel2.Name = "ButtonPanel2";
            this.ButtonPanel2.Size = new System.Drawing.Size(90, 24);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Name = "button2";
            this.button2.TabStop = false;
            this.button2.Text = "氏名２";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // splitter2
            // 
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(2, 416);
            this.splitter2.TabStop = false;
            this.splitter2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.RowPanel3);
            this.Panel3.Controls.Add(this.ButtonPanel3);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(44, 416);
            // 
            // RowPanel3
            // 
            this.RowPanel3.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel3.Name = "RowPanel3";
            // 
            // ButtonPanel3
            // 
            this.ButtonPanel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel3.Controls.Add(this.button3);
            this.ButtonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel3.Name = "ButtonPanel3";
            this.ButtonPanel3.Size = new System.Drawing.Size(44, 24);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3.Name = "button3";
            this.button3.TabStop = false;
            this.button3.Text = "敬称";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // splitter3
            // 
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(2, 416);
            this.splitter3.TabStop = false;
            this.splitter3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel4
            // 
            this.Panel4.Controls.Add(this.RowPanel4);
            this.Panel4.Controls.Add(this.ButtonPanel4);
            this.Panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(72, 416);
            // 
            // RowPanel4
            // 
            this.RowPanel4.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel4.Name = "RowPanel4";
            // 
            // ButtonPanel4
            // 
            this.ButtonPanel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel4.Controls.Add(this.button4);
            this.ButtonPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel4.Name = "ButtonPanel4";
            this.ButtonPanel4.Size = new System.Drawing.Size(72, 24);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4.Name = "button4";
            this.button4.TabStop = false;
            this.button4.Text = "郵便番号";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // splitter4
            // 
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(2, 416);
            this.splitter4.TabStop = false;
            this.splitter4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter4.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel5
            // 
            this.Panel5.Controls.Add(this.RowPanel5);
            this.Panel5.Controls.Add(this.ButtonPanel5);
            this.Panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(200, 416);
            // 
            // RowPanel5
            // 
            this.RowPanel5.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel5.Name = "RowPanel5";
            // 
            // ButtonPanel5
            // 
            this.ButtonPanel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel5.Controls.Add(this.button5);
            this.ButtonPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel5.Name = "ButtonPanel5";
            this.ButtonPanel5.Size = new System.Drawing.Size(200, 24);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button5.Name = "button5";
            this.button5.TabStop = false;
            this.button5.Text = "住所１";
            this.button5.UseVisualStyleBackColor = false;
            // 
            // splitter5
            // 
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(2, 416);
            this.splitter5.TabStop = false;
            this.splitter5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter5.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel6
            // 
            this.Panel6.Controls.Add(this.RowPanel6);
            this.Panel6.Controls.Add(this.ButtonPanel6);
            this.Panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel6.Name = "Panel6";
            this.Panel6.Size = new System.Drawing.Size(160, 416);
            // 
            // RowPanel6
            // 
            this.RowPanel6.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel6.Name = "RowPanel6";
            // 
            // ButtonPanel6
            // 
            this.ButtonPanel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel6.Controls.Add(this.button6);
            this.ButtonPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel6.Name = "ButtonPanel6";
            this.ButtonPanel6.Size = new System.Drawing.Size(160, 24);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button6.Name = "button6";
            this.button6.TabStop = false;
            this.button6.Text = "住所２";
            this.button6.UseVisualStyleBackColor = false;
            // 
            // splitter6
            // 
            this.splitter6.Name = "splitter6";
            this.splitter6.Size = new System.Drawing.Size(2, 416);
            this.splitter6.TabStop = false;
            this.splitter6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter6.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // Panel7
            // 
            this.Panel7.Controls.Add(this.RowPanel7);
            this.Panel7.Controls.Add(this.ButtonPanel7);
            this.Panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel7.Name = "Panel7";
            this.Panel7.Size = new System.Drawing.Size(96, 416);
            // 
            // RowPanel7
            // 
            this.RowPanel7.BackColor = System.Drawing.SystemColors.Window;
            this.RowPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowPanel7.Name = "RowPanel7";
            // 
            // ButtonPanel7
            // 
            this.ButtonPanel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ButtonPanel7.Controls.Add(this.button7);
            this.ButtonPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ButtonPanel7.Name = "ButtonPanel7";
            this.ButtonPanel7.Size = new System.Drawing.Size(96, 24);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.button7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button7.Name = "button7";
            this.button7.TabStop = false;
            this.button7.Text = "電話番号";
            this.button7.UseVisualStyleBackColor = false;
            // 
            // splitter7
            // 
            this.splitter7.Name = "splitter7";
            this.splitter7.Size = new System.Drawing.Size(2, 416);
            this.splitter7.TabStop = false;
            this.splitter7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter7.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // ScrollBarPanel
            // 
            this.ScrollBarPanel.Controls.Add(this.vScrollBar1);
            this.ScrollBarPanel.Controls.Add(this.VBarUnderPanel);
            this.ScrollBarPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ScrollBarPanel.Name = "ScrollBarPanel";
            this.ScrollBarPanel.Size = new System.Drawing.Size(20, 440);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar1.Name = "vScrollBar1";
            // 
            // VBarUnderPanel
            // 
            this.VBarUnderPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VBarUnderPanel.Name = "VBarUnderPanel";
            this.VBarUnderPanel.Size = new System.Drawing.Size(20, 18);
            // 
            // sapMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1000, 600);
            // メニューとツールバーは最後に追加して最初にドッキングさせ、フォームの全幅に置く
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "sapMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.ClientSizeChanged += new System.EventHandler(this.sapMain_Resize);
            this.Activated += new System.EventHandler(this.sapMain_Resize);
            this.Load += new System.EventHandler(this.sapMain_Load);
            this.ScrollBarPanel.ResumeLayout(false);
            this.Panel7.ResumeLayout(false);
            this.Panel6.ResumeLayout(false);
            this.Panel5.ResumeLayout(false);
            this.Panel4.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.Panel0.ResumeLayout(false);
            this.BodyPanel.ResumeLayout(false);
            this.BodyBasePanel.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ContextMenu20.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.TreeViewPanel.ResumeLayout(false);
            this.BasePanel.ResumeLayout(false);
            this.DummyTextPanel.ResumeLayout(false);
            this.DummyTextPanel.PerformLayout();
            this.F990Panel.ResumeLayout(false);
            this.F990Panel.PerformLayout();
            this.l990Panel.ResumeLayout(false);
            this.l990Panel.PerformLayout();
            this.F999Panel.ResumeLayout(false);
            this.F999Panel.PerformLayout();
            this.TeilMsgPanel.ResumeLayout(false);
            this.TeilButtonPanel.ResumeLayout(false);
            this.TeilPanelBase.ResumeLayout(false);
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.TitlePanelBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.TreeView treeView1;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem MenuItem10;
        public System.Windows.Forms.ToolStripMenuItem MenuItem11;
        public System.Windows.Forms.ToolStripMenuItem MenuItem12;
        public System.Windows.Forms.ToolStripMenuItem MenuItem13;
        public System.Windows.Forms.ToolStripMenuItem MenuItem14;
        public System.Windows.Forms.ToolStripMenuItem MenuItem15;
        public System.Windows.Forms.ToolStripMenuItem MenuItem16;
        public System.Windows.Forms.ToolStripMenuItem MenuItem17;
        public System.Windows.Forms.ToolStripMenuItem MenuItem18;
        public System.Windows.Forms.ToolStripMenuItem MenuItem19;
        public System.Windows.Forms.ToolStripMenuItem MenuItemEnd;
        public System.Windows.Forms.ToolStripMenuItem MenuItem20;
        public System.Windows.Forms.ToolStripMenuItem MenuItem21;
        public System.Windows.Forms.ToolStripMenuItem MenuItem22;
        public System.Windows.Forms.ToolStripMenuItem MenuItem23;
        public System.Windows.Forms.ToolStripMenuItem MenuItem24;
        public System.Windows.Forms.ToolStripMenuItem MenuItem25;
        public System.Windows.Forms.ToolStripMenuItem MenuItem26;
        public System.Windows.Forms.ToolStripMenuItem MenuItem30;
        public System.Windows.Forms.ToolStripMenuItem MenuItem41;
        public System.Windows.Forms.ToolStripMenuItem MenuItem42;
        public System.Windows.Forms.ContextMenuStrip ContextMenu20;
        public System.Windows.Forms.ToolStripMenuItem ContextMenu21;
        public System.Windows.Forms.ToolStripMenuItem ContextMenu22;
        public System.Windows.Forms.ToolStripMenuItem ContextMenu23;
        public System.Windows.Forms.ToolStripMenuItem ContextMenu24;
        public System.Windows.Forms.ToolStripMenuItem ContextMenu25;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton toolStripButton01;
        public System.Windows.Forms.ToolStripButton toolStripButton02;
        public System.Windows.Forms.ToolStripButton toolStripButton03;
        public System.Windows.Forms.ToolStripButton toolStripButton04;
        public System.Windows.Forms.ToolStripButton toolStripButton05;
        public System.Windows.Forms.ToolStripButton toolStripButton06;
        public System.Windows.Forms.ToolStripButton toolStripButton07;
        public System.Windows.Forms.ToolStripButton toolStripButton08;
        public System.Windows.Forms.Panel BodyPadPanel;
        public System.Windows.Forms.Panel BodyBasePanel;
        public System.Windows.Forms.Panel BodyPanel;
        public System.Windows.Forms.Panel BodyPanelLast;
        public System.Windows.Forms.Panel Panel0;
        public System.Windows.Forms.Panel RowPanel0;
        public System.Windows.Forms.Panel ButtonPanel0;
        public System.Windows.Forms.Panel Panel1;
        public System.Windows.Forms.Panel RowPanel1;
        public System.Windows.Forms.Panel ButtonPanel1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Panel Panel2;
        public System.Windows.Forms.Panel RowPanel2;
        public System.Windows.Forms.Panel ButtonPanel2;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Splitter splitter2;
        public System.Windows.Forms.Panel Panel3;
        public System.Windows.Forms.Panel RowPanel3;
        public System.Windows.Forms.Panel ButtonPanel3;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Splitter splitter3;
        public System.Windows.Forms.Panel Panel4;
        public System.Windows.Forms.Panel RowPanel4;
        public System.Windows.Forms.Panel ButtonPanel4;
        public System.Windows.Forms.Button button4;
        public System.Windows.Forms.Splitter splitter4;
        public System.Windows.Forms.Panel Panel5;
        public System.Windows.Forms.Panel RowPanel5;
        public System.Windows.Forms.Panel ButtonPanel5;
        public System.Windows.Forms.Button button5;
        public System.Windows.Forms.Splitter splitter5;
        public System.Windows.Forms.Panel Panel6;
        public System.Windows.Forms.Panel RowPanel6;
        public System.Windows.Forms.Panel ButtonPanel6;
        public System.Windows.Forms.Button button6;
        public System.Windows.Forms.Splitter splitter6;
        public System.Windows.Forms.Panel Panel7;
        public System.Windows.Forms.Panel RowPanel7;
        public System.Windows.Forms.Panel ButtonPanel7;
        public System.Windows.Forms.Button button7;
        public System.Windows.Forms.Splitter splitter7;
        public System.Windows.Forms.Panel ScrollBarPanel;
        public System.Windows.Forms.VScrollBar vScrollBar1;
        public System.Windows.Forms.Panel VBarUnderPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
