/*
 * Builds a screen layout: a narrow left strip and a tree-view panel docked left, a splitter, a
 * title bar across the top, and a footer holding buttons tagged "5", "6", "8", "9" and "12" plus
 * message and input boxes, with BasePanel filling the rest. The constructor only runs this layout
 * setup.
 */
namespace CalvaNix
{
    public class sapTVForm : CalvaNix.sapBase
    {
        public int fWgLine;

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components=null;

        public System.Windows.Forms.Panel LeftPanel;
        /// <summary>
        /// No Dock is set, so the Splitter keeps its default Left dock and resizes the control
        /// docked just before it, TreeViewPanel.
        /// </summary>
        public System.Windows.Forms.Splitter MainSplitter;
        public System.Windows.Forms.Panel TitlePanelBase;
        public System.Windows.Forms.Panel TitlePanel;
        public System.Windows.Forms.TextBox lTitle;
        public System.Windows.Forms.Panel TeilPanelBase;
        public System.Windows.Forms.Panel TeilButtonPanel;
        public System.Windows.Forms.Button ButtonLeft;
        public System.Windows.Forms.Button bF5;
        public System.Windows.Forms.Button bF6;
        public System.Windows.Forms.Button bF8;
        public System.Windows.Forms.Button bF9;
        public System.Windows.Forms.Button bF12;
        public System.Windows.Forms.Panel TeilMsgPanel;
        public System.Windows.Forms.Panel F999Panel;
        public System.Windows.Forms.TextBox l999;
        public System.Windows.Forms.Panel l990Panel;
        public System.Windows.Forms.TextBox l990;
        public System.Windows.Forms.Panel F990Panel;
        /// <summary>
        /// The only editable text box in the footer; l999 (red text) and l990 are read-only.
        /// </summary>
        public System.Windows.Forms.TextBox F990;
        public System.Windows.Forms.Panel BasePanel;
        public System.Windows.Forms.TextBox DummyText;

        /// <summary>
        /// Only the array slots are allocated; every element stays null until assigned, and indices
        /// 0–99 are valid in each dimension.
        /// </summary>
        public System.Windows.Forms.Panel[,] textPanel =
             new System.Windows.Forms.Panel[100, 100];         // テキストのパネル
        public System.Windows.Forms.TextBox[,] textBox =
               new System.Windows.Forms.TextBox[100, 100];     // テキスト
        public System.Windows.Forms.RadioButton[,] radioButton =
               new System.Windows.Forms.RadioButton[100, 100]; // ラジオボタン
        public System.Windows.Forms.CheckBox[,] checkBox =
               new System.Windows.Forms.CheckBox[100, 100];    // チェックボックス
        public System.Windows.Forms.Button[] tButton =
               new System.Windows.Forms.Button[100];           // ボタン

        public System.Windows.Forms.Panel TreeViewPanel;
        /// <summary>
        /// Hidden and not docked, so it takes no space in the docked layout.
        /// </summary>
        public System.Windows.Forms.Panel DummyTextPanel;

        public sapTVForm()
        {
            // Controls are added in reverse order because WinForms docks the last-added control
            // first, so LeftPanel takes the far left and BasePanel fills what remains.
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped unless
            // something else sets it.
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
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.TreeViewPanel = new System.Windows.Forms.Panel();
            this.MainSplitter = new System.Windows.Forms.Splitter();
            this.TitlePanelBase = new System.Windows.Forms.Panel();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.lTitle = new System.Windows.Forms.TextBox();
            this.TeilPanelBase = new System.Windows.Forms.Panel();
            this.TeilButtonPanel = new System.Windows.Forms.Panel();
            this.ButtonLeft = new System.Windows.Forms.Button();
            this.bF5 = new System.Windows.Forms.Button();
            this.bF6 = new System.Windows.Forms.Button();
            this.bF8 = new System.Windows.Forms.Button();
            this.bF9 = new System.Windows.Forms.Button();
            this.bF12 = new System.Windows.Forms.Button();
            this.TeilMsgPanel = new System.Windows.Forms.Panel();
            this.F999Panel = new System.Windows.Forms.Panel();
            this.l999 = new System.Windows.Forms.TextBox();
            this.l990Panel = new System.Windows.Forms.Panel();
            this.l990 = new System.Windows.Forms.TextBox();
            this.F990Panel = new System.Windows.Forms.Panel();
            this.F990 = new System.Windows.Forms.TextBox();
            this.BasePanel = new System.Windows.Forms.Panel();
            this.DummyTextPanel = new System.Windows.Forms.Panel();
            this.DummyText = new System.Windows.Forms.TextBox();
            this.TitlePanelBase.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.TeilPanelBase.SuspendLayout();
            this.TeilButtonPanel.SuspendLayout();
            this.TeilMsgPanel.SuspendLayout();
            this.F999Panel.SuspendLayout();
            this.l990Panel.SuspendLayout();
            this.F990Panel.SuspendLayout();
            this.DummyTextPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftPanel
            // 
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(24, 324);
            this.LeftPanel.TabIndex = 4;
            // 
            // TreeViewPanel
            // 
            this.TreeViewPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.TreeViewPanel.Location = new System.Drawing.Point(24, 0);
            this.TreeViewPanel.Name = "TreeViewPanel";
            this.TreeViewPanel.Size = new System.Drawing.Size(122, 324);
            this.TreeViewPanel.TabIndex = 5;
            // 
            // MainSplitter
            // 
            this.MainSplitter.Location = new System.Drawing.Point(146, 0);
            this.MainSplitter.Name = "MainSplitter";
            this.MainSplitter.Size = new System.Drawing.Size(23, 324);
            this.MainSplitter.TabIndex = 6;
            this.MainSplitter.TabStop = false;
            // 
            // TitlePanelBase
            // 
            this.TitlePanelBase.Controls.Add(this.TitlePanel);
            this.TitlePanelBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitlePanelBase.Location = new System.Drawing.Point(169, 0);
            this.TitlePanelBase.Name = "TitlePanelBase";
            this.TitlePanelBase.Size = new System.Drawing.Size(406, 20);
            this.TitlePanelBase.TabIndex = 7;
            // 
            // TitlePanel
            // 
            this.TitlePanel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.TitlePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TitlePanel.Controls.Add(this.lTitle);
            this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitlePanel.Location = new System.Drawing.Point(0, 0);
            this.TitlePanel.Name = "TitlePanel";
            this.TitlePanel.Size = new System.Drawing.Size(406, 20);
            this.TitlePanel.TabIndex = 2;
            // 
            // lTitle
            // 
            this.lTitle.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lTitle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lTitle.Location = new System.Drawing.Point(0, 1);
            this.lTitle.Name = "lTitle";
            this.lTitle.ReadOnly = true;
            this.lTitle.Size = new System.Drawing.Size(402, 15);
            this.lTitle.TabIndex = 1;
            this.lTitle.Text = "タイトル";
            this.lTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TeilPanelBase
            // 
            this.TeilPanelBase.Controls.Add(this.TeilButtonPanel);
            this.TeilPanelBase.Controls.Add(this.TeilMsgPanel);
            this.TeilPanelBase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TeilPanelBase.Location = new System.Drawing.Point(169, 275);
            this.TeilPanelBase.Name = "TeilPanelBase";
            this.TeilPanelBase.Size = new System.Drawing.Size(406, 49);
            this.TeilPanelBase.TabIndex = 8;
            // 
            // TeilButtonPanel
            // 
            this.TeilButtonPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TeilButtonPanel.Controls.Add(this.ButtonLeft);
            this.TeilButtonPanel.Controls.Add(this.bF5);
            this.TeilButtonPanel.Controls.Add(this.bF6);
            this.TeilButtonPanel.Controls.Add(this.bF8);
            this.TeilButtonPanel.Controls.Add(this.bF9);
            this.TeilButtonPanel.Controls.Add(this.bF12);
            this.TeilButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TeilButtonPanel.Location = new System.Drawing.Point(0, 22);
            this.TeilButtonPanel.Name = "TeilButtonPanel";
            this.TeilButtonPanel.Size = new System.Drawing.Size(406, 27);
            this.TeilButtonPanel.TabIndex = 1;
            // 
            // ButtonLeft
            // 
            this.ButtonLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonLeft.Enabled = false;
            this.ButtonLeft.Location = new System.Drawing.Point(0, 0);
            this.ButtonLeft.Name = "ButtonLeft";
            this.ButtonLeft.Size = new System.Drawing.Size(0, 23);
            this.ButtonLeft.TabIndex = 5;
            this.ButtonLeft.UseVisualStyleBackColor = true;
            // 
            // bF5
            // 
            this.bF5.BackColor = System.Drawing.SystemColors.Control;
            this.bF5.Dock = System.Windows.Forms.DockStyle.Right;
            this.bF5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bF5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bF5.Location = new System.Drawing.Point(-28, 0);
            this.bF5.Name = "bF5";
            this.bF5.Size = new System.Drawing.Size(86, 23);
            this.bF5.TabIndex = 4;
            this.bF5.Tag = "5";
            this.bF5.UseVisualStyleBackColor = true;
            // 
            // bF6
            // 
            this.bF6.BackColor = System.Drawing.SystemColors.Control;
            this.bF6.Dock = System.Windows.Forms.DockStyle.Right;
            this.bF6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bF6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bF6.Location = new System.Drawing.Point(58, 0);
            this.bF6.Name = "bF6";
            this.bF6.Size = new System.Drawing.Size(86, 23);
            this.bF6.TabIndex = 3;
            this.bF6.Tag = "6";
            this.bF6.UseVisualStyleBackColor = true;
            // 
            // bF8
            // 
            this.bF8.BackColor = System.Drawing.SystemColors.Control;
            this.bF8.Dock = System.Windows.Forms.DockStyle.Right;
            this.bF8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bF8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bF8.Location = new System.Drawing.Point(144, 0);
            this.bF8.Name = "bF8";
            this.bF8.Size = new System.Drawing.Size(86, 23);
            this.bF8.TabIndex = 2;
            this.bF8.Tag = "8";
            this.bF8.UseVisualStyleBackColor = true;
            // 
            // bF9
            // 
            this.bF9.BackColor = System.Drawing.SystemColors.Control;
            this.bF9.Dock = System.Windows.Forms.DockStyle.Right;
            this.bF9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bF9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bF9.Location = new System.Drawing.Point(230, 0);
            this.bF9.Name = "bF9";
            this.bF9.Size = new System.Drawing.Size(86, 23);
            this.bF9.TabIndex = 1;
            this.bF9.Tag = "9";
            this.bF9.UseVisualStyleBackColor = true;
            // 
            // bF12
            // 
            this.bF12.BackColor = System.Drawing.SystemColors.Control;
            this.bF12.Dock = System.Windows.Forms.DockStyle.Right;
            this.bF12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bF12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bF12.Location = new System.Drawing.Point(316, 0);
            this.bF12.Name = "bF12";
            this.bF12.Size = new System.Drawing.Size(86, 23);
            this.bF12.TabIndex = 0;
            this.bF12.Tag = "12";
            this.bF12.UseVisualStyleBackColor = true;
            // 
            // TeilMsgPanel
            // 
            this.TeilMsgPanel.Controls.Add(this.F999Panel);
            this.TeilMsgPanel.Controls.Add(this.l990Panel);
            this.TeilMsgPanel.Controls.Add(this.F990Panel);
            this.TeilMsgPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TeilMsgPanel.Location = new System.Drawing.Point(0, 0);
            this.TeilMsgPanel.Name = "TeilMsgPanel";
            this.TeilMsgPanel.Size = new System.Drawing.Size(406, 22);
            this.TeilMsgPanel.TabIndex = 0;
            // 
            // F999Panel
            // 
            this.F999Panel.BackColor = System.Drawing.SystemColors.Window;
            this.F999Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.F999Panel.Controls.Add(this.l999);
            this.F999Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.F999Panel.Location = new System.Drawing.Point(0, 0);
            this.F999Panel.Name = "F999Panel";
            this.F999Panel.Size = new System.Drawing.Size(168, 22);
            this.F999Panel.TabIndex = 2;
            // 
            // l999
            // 
            this.l999.BackColor = System.Drawing.SystemColors.Window;
            this.l999.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.l999.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.l999.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l999.ForeColor = System.Drawing.Color.Red;
            this.l999.Location = new System.Drawing.Point(0, 3);
            this.l999.Name = "l999";
            this.l999.ReadOnly = true;
            this.l999.Size = new System.Drawing.Size(164, 15);
            this.l999.TabIndex = 1;
            // 
            // l990Panel
            // 
            this.l990Panel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.l990Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l990Panel.Controls.Add(this.l990);
            this.l990Panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.l990Panel.Location = new System.Drawing.Point(168, 0);
            this.l990Panel.Name = "l990Panel";
            this.l990Panel.Size = new System.Drawing.Size(180, 22);
            this.l990Panel.TabIndex = 1;
            // 
            // l990
            // 
            this.l990.BackColor = System.Drawing.SystemColors.ControlLight;
            this.l990.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.l990.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.l990.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l990.ForeColor = System.Drawing.Color.MidnightBlue;
            this.l990.Location = new System.Drawing.Point(0, 3);
            this.l990.Name = "l990";
            this.l990.ReadOnly = true;
            this.l990.Size = new System.Drawing.Size(176, 15);
            this.l990.TabIndex = 0;
            this.l990.TabStop = false;
            this.l990.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F990Panel
            // 
            this.F990Panel.BackColor = System.Drawing.SystemColors.Window;
            this.F990Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.F990Panel.Controls.Add(this.F990);
            this.F990Panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.F990Panel.Location = new System.Drawing.Point(348, 0);
            this.F990Panel.Name = "F990Panel";
            this.F990Panel.Size = new System.Drawing.Size(58, 22);
            this.F990Panel.TabIndex = 0;
            // 
            // F990
            // 
            this.F990.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.F990.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F990.Location = new System.Drawing.Point(2, 3);
            this.F990.Name = "F990";
            this.F990.Size = new System.Drawing.Size(50, 16);
            this.F990.TabIndex = 0;
            // 
            // BasePanel
            // 
            this.BasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BasePanel.Location = new System.Drawing.Point(169, 20);
            this.BasePanel.Name = "BasePanel";
            this.BasePanel.Size = new System.Drawing.Size(406, 255);
            this.BasePanel.TabIndex = 9;
            // 
            // DummyTextPanel
            // 
            this.DummyTextPanel.Controls.Add(this.DummyText);
            this.DummyTextPanel.Location = new System.Drawing.Point(287, 34);
            this.DummyTextPanel.Name = "DummyTextPanel";
            this.DummyTextPanel.Size = new System.Drawing.Size(200, 53);
            this.DummyTextPanel.TabIndex = 0;
            this.DummyTextPanel.Visible = false;
            // 
            // DummyText
            // 
            this.DummyText.Location = new System.Drawing.Point(31, 12);
            this.DummyText.Name = "DummyText";
            this.DummyText.Size = new System.Drawing.Size(100, 19);
            this.DummyText.TabIndex = 3;
            // 
            // sapTVForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 324);
            this.Controls.Add(this.DummyTextPanel);
            this.Controls.Add(this.BasePanel);
            this.Controls.Add(this.TeilPanelBase);
            this.Controls.Add(this.TitlePanelBase);
            this.Controls.Add(this.MainSplitter);
            this.Controls.Add(this.TreeViewPanel);
            this.Controls.Add(this.LeftPanel);
            this.KeyPreview = true;
            this.Name = "sapTVForm";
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
            this.ResumeLayout(false);

        }

        #endregion

    }
}
