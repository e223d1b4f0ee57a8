/*
 * Screen form built on sapBase, with a title strip docked at the top and a footer docked at the
 * bottom holding a message row and five function buttons. A body panel fills the rest, and a dummy
 * text box panel stays hidden. The two-dimensional detail arrays are only allocated here, so every
 * element starts null. Each function button's Tag holds its key number as a string, such as "12"
 * for bF12.
 */
namespace CalvaNix
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// フォームクラス
	/// </summary>
	public class sapForm : sapBase
	{
		/// <summary>
		/// Number of whole detail rows that fit the body panel (GetLine sets it).
		/// </summary>
		public int fWgLine = 0;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		//	Defined Controls
		public Panel				TitlePanelBase;		//	タイトルパネルベース部
		public Panel				TitlePanel;			//	タイトルパネル部
		public TextBox				lTitle;				//	タイトル部

		public Panel				TeilPanelBase;		//	メッセージボタンパネルベース部
		public Panel				TeilButtonPanel;	//	ボタンパネル部
		public Button				ButtonLeft;			//	ボタン左ジョスティフィケーション文字
		public Button				bF5;			//	f5   ファンクション（受取）
		public Button				bF6;			//	f6   ファンクション（変更）
		public Button				bF8;			//	f8   ファンクション（先頭）
		public Button				bF9;			//	f9   ファンクション（最終）
		public Button				bF12;			//	f12  ファンクション（受付）
		public Panel				TeilMsgPanel;		//	メッセージパネル部
		public Panel				F999Panel;			//	f999	編集応答メッセージ用表示パネル
		public TextBox				l999;				//	編集応答メッセージ用表示
		public Panel				l990Panel;			//	 l990	表示名枠パネル
		public TextBox				l990;				//	 l990	表示名エリア
		public Panel				F990Panel;			//	F990	画面ＩＤ表示パネル
		public TextBox				F990;				//	F990	画面ＩＤ表示部

		public Panel				BasePanel;			//	明細パネルベース部
		/// <summary>
		/// Indexes run 0 to 99 on each axis; an index of 100 or more throws.
		/// </summary>
		public Panel[,]				textPanel = new Panel[100, 100];	//	テキストパネル
		public TextBox[,]			textBox = new TextBox[100, 100];	//	1.            　ＪＳＲ画面コントロール１
		public RadioButton[,]		radioButton = new RadioButton[100, 100]; //	ラジオボタン
		public CheckBox[,]			checkBox = new CheckBox[100, 100];	//	チェックボックス
		public Panel                DummyTextPanel;     //  ダミーテキストパネル
		public TextBox              DummyText;          //  ダミーテキスト

		/// <summary>
		/// フォーム生成
		/// </summary>
		public sapForm()
		{
			// 画面構築
			InitializeComponent();
		}

		/// <summary>
		/// リソースの破棄
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// sapBase has its own private components field, so calling base.Dispose releases that
			// container too.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Docked controls added last are laid out first, so the title and footer claim their edges
		/// before BasePanel fills what remains. In the same way, bF12, added last among the
		/// right-docked buttons, ends up rightmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			//	タイトルパネルベース部
			//
			this.TitlePanelBase = new System.Windows.Forms.Panel();
			this.TitlePanel = new System.Windows.Forms.Panel();
			this.lTitle = new System.Windows.Forms.TextBox();
			this.TitlePanelBase.SuspendLayout();
			this.TitlePanel.SuspendLayout();
			this.TitlePanelBase.Controls.Add(this.TitlePanel);
			this.TitlePanelBase.Dock = System.Windows.Forms.DockStyle.Top;
			this.TitlePanelBase.Location = new System.Drawing.Point(0, 0);
			this.TitlePanelBase.Name = "TitlePanelBase";
			this.TitlePanelBase.Size = new System.Drawing.Size(575, 20);
			this.TitlePanelBase.TabIndex = 7;

			////	タイトルパネル
			this.TitlePanel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.TitlePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TitlePanel.Controls.Add(this.lTitle);
			this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TitlePanel.Location = new System.Drawing.Point(0, 0);
			this.TitlePanel.Name = "TitlePanel";
			this.TitlePanel.Size = new System.Drawing.Size(575, 20);
			this.TitlePanel.TabIndex = 2;

			////	タイトル
			this.lTitle.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lTitle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lTitle.Location = new System.Drawing.Point(0, 1);
			this.lTitle.Name = "lTitle";
			this.lTitle.ReadOnly = true;
			this.lTitle.Size = new System.Drawing.Size(571, 15);
			this.lTitle.TabIndex = 1;
			this.lTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			//	メッセージボタンパネルベース部
			//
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


			this.TeilPanelBase.SuspendLayout();
			this.TeilButtonPanel.SuspendLayout();
			this.TeilMsgPanel.SuspendLayout();
			this.F999Panel.SuspendLayout();
			this.l990Panel.SuspendLayout();
			this.F990Panel.SuspendLayout();
			this.TeilPanelBase.Controls.Add(this.TeilButtonPanel);
			this.TeilPanelBase.Controls.Add(this.TeilMsgPanel);
			this.TeilPanelBase.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TeilPanelBase.Location = new System.Drawing.Point(0, 275);
			this.TeilPanelBase.Name = "TeilPanelBase";
			this.TeilPanelBase.Size = new System.Drawing.Size(575, 49);
			this.TeilPanelBase.TabIndex = 8;

			////	ボタンパネル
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
			this.TeilButtonPanel.Size = new System.Drawing.Size(575, 27);
			this.TeilButtonPanel.TabIndex = 1;

			////	fn1
			this.ButtonLeft.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ButtonLeft.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ButtonLeft.Location = new System.Drawing.Point(0, 0);
			this.ButtonLeft.Name = "ButtonLeft";
			this.ButtonLeft.Size = new System.Drawing.Size(141, 23);
			this.ButtonLeft.TabIndex = 5;
			this.ButtonLeft.UseVisualStyleBackColor = true;
			this.ButtonLeft.Enabled = false;

			////	fn5
			this.bF5.BackColor = System.Drawing.SystemColors.Control;
			this.bF5.Dock = System.Windows.Forms.DockStyle.Right;
			this.bF5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.bF5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bF5.Location = new System.Drawing.Point(141, 0);
			this.bF5.Name = "bF5";
			this.bF5.Size = new System.Drawing.Size(86, 23);
			this.bF5.TabIndex = 4;
			this.bF5.UseVisualStyleBackColor = true;
			this.bF5.Tag = "5";

			////	fn6
			this.bF6.BackColor = System.Drawing.SystemColors.Control;
			this.bF6.Dock = System.Windows.Forms.DockStyle.Right;
			this.bF6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.bF6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bF6.Location = new System.Drawing.Point(227, 0);
			this.bF6.Name = "bF6";
			this.bF6.Size = new System.Drawing.Size(86, 23);
			this.bF6.TabIndex = 3;
			this.bF6.UseVisualStyleBackColor = true;
			this.bF6.Tag = "6";

			////	fn8
			this.bF8.BackColor = System.Drawing.SystemColors.Control;
			this.bF8.Dock = System.Windows.Forms.DockStyle.Right;
			this.bF8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.bF8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bF8.Location = new System.Drawing.Point(313, 0);
			this.bF8.Name = "bF8";
			this.bF8.Size = new System.Drawing.Size(86, 23);
			this.bF8.TabIndex = 2;
			this.bF8.UseVisualStyleBackColor = true;
			this.bF8.Tag = "8";

			////	fn9
			this.bF9.BackColor = System.Drawing.SystemColors.Control;
			this.bF9.Dock = System.Windows.Forms.DockStyle.Right;
			this.bF9.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.bF9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bF9.Location = new System.Drawing.Point(399, 0);
			this.bF9.Name = "bF9";
			this.bF9.Size = new System.Drawing.Size(86, 23);
			this.bF9.TabIndex = 1;
			this.bF9.UseVisualStyleBackColor = true;
			this.bF9.Tag = "9";

			////	fn12
			this.bF12.BackColor = System.Drawing.SystemColors.Control;
			this.bF12.Dock = System.Windows.Forms.DockStyle.Right;
			this.bF12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.bF12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bF12.Location = new System.Drawing.Point(485, 0);
			this.bF12.Name = "bF12";
			this.bF12.Size = new System.Drawing.Size(86, 23);
			this.bF12.TabIndex = 0;
			this.bF12.UseVisualStyleBackColor = true;
			this.bF12.Tag = "12";

			//	メッセージパネル
			this.TeilMsgPanel.Controls.Add(this.F999Panel);
			this.TeilMsgPanel.Controls.Add(this.l990Panel);
			this.TeilMsgPanel.Controls.Add(this.F990Panel);
			this.TeilMsgPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TeilMsgPanel.Location = new System.Drawing.Point(0, 0);
			this.TeilMsgPanel.Name = "TeilMsgPanel";
			this.TeilMsgPanel.Size = new System.Drawing.Size(575, 22);
			this.TeilMsgPanel.TabIndex = 0;

			////	f999	編集応答メッセージ用表示パネル
			this.F999Panel.BackColor = System.Drawing.SystemColors.Window;
			this.F999Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.F999Panel.Controls.Add(this.l999);
			this.F999Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.F999Panel.Location = new System.Drawing.Point(0, 0);
			this.F999Panel.Name = "F999Panel";
			this.F999Panel.Size = new System.Drawing.Size(337, 22);
			this.F999Panel.TabIndex = 2;

			////	編集応答メッセージ用表示
			this.l999.BackColor = System.Drawing.SystemColors.Window;
			this.l999.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.l999.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.l999.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.l999.ForeColor = System.Drawing.Color.Red;
			this.l999.Location = new System.Drawing.Point(0, 3);
			this.l999.Name = "l999";
			this.l999.ReadOnly = true;
			this.l999.Size = new System.Drawing.Size(333, 15);
			this.l999.TabIndex = 1;

			////	 l990	表示名枠パネル
			this.l990Panel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.l990Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.l990Panel.Controls.Add(this.l990);
			this.l990Panel.Dock = System.Windows.Forms.DockStyle.Right;
			this.l990Panel.Location = new System.Drawing.Point(337, 0);
			this.l990Panel.Name = "l990Panel";
			this.l990Panel.Size = new System.Drawing.Size(180, 22);
			this.l990Panel.TabIndex = 1;

			////	  l990	表示名エリア
			this.l990.BackColor = System.Drawing.SystemColors.ControlLight;
			this.l990.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.l990.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.l990.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.l990.ForeColor = System.Drawing.Color.MidnightBlue;
			this.l990.Location = new System.Drawing.Point(0, 3);
			this.l990.Name = "l990";
			this.l990.ReadOnly = true;
			this.l990.Size = new System.Drawing.Size(176, 15);
			this.l990.TabIndex = 0;
			this.l990.TabStop = false;
			this.l990.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			////	F990	画面ＩＤ表示パネル
			this.F990Panel.BackColor =  System.Drawing.SystemColors.Window;
			this.F990Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.F990Panel.Controls.Add(this.F990);
			this.F990Panel.Dock = System.Windows.Forms.DockStyle.Right;
			this.F990Panel.Location = new System.Drawing.Point(517, 0);
			this.F990Panel.Name = "F990Panel";
			this.F990Panel.Size = new System.Drawing.Size(58, 22);
			this.F990Panel.TabIndex = 0;

			////	  F990	画面ＩＤ表示部
			this.F990.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.F990.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.F990.Location = new System.Drawing.Point(2, 3);
			this.F990.Name = "F990";
			this.F990.Size = new System.Drawing.Size(50, 16);
			this.F990.TabIndex = 0;

			//
			//	明細パネルベース部
			//
			this.BasePanel = new System.Windows.Forms.Panel();
			this.BasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BasePanel.Location = new System.Drawing.Point(0, 20);
			this.BasePanel.Name = "BasePanel";
			this.BasePanel.Size = new System.Drawing.Size(575, 255);
			this.BasePanel.TabIndex = 9;

            //
            //  ダミーテキストパネル
            //
            this.DummyTextPanel = new System.Windows.Forms.Panel();
            this.DummyText = new System.Windows.Forms.TextBox();
            this.DummyTextPanel.SuspendLayout();
            this.DummyTextPanel.Controls.Add(this.DummyText);
            this.DummyTextPanel.Location = new System.Drawing.Point(212, 32);
            this.DummyTextPanel.Name = "DummyTextPanel";
            this.DummyTextPanel.Size = new System.Drawing.Size(134, 45);
            this.DummyTextPanel.TabIndex = 0;
            this.DummyTextPanel.Visible = false;

            ////  ダミーテキスト
            this.DummyText.Location = new System.Drawing.Point(18, 12);
            this.DummyText.Name = "DummyText";
            this.DummyText.Size = new System.Drawing.Size(85, 19);
            this.DummyText.TabIndex = 3;
				
			//  フォーム
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(575, 324);
			// 親フォームにコントロールを登録
			this.Controls.Add(this.DummyTextPanel);
			this.Controls.Add(this.BasePanel);
			this.Controls.Add(this.TeilPanelBase);
			this.Controls.Add(this.TitlePanelBase);
			this.KeyPreview = true;
			this.Name = "sapForm";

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

	}
}
