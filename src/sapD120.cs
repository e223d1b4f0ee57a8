/*
 * Builds a dialog of eight borderless text boxes in sunken panels, a two-choice radio group and
 * three buttons, all with TabStop off. On load it passes itself to its sacD120 object, which sets
 * up the controls and starts at step 0. As with the sender dialog, the lookup table arrives
 * through the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaNix
{
    /// <summary>
    /// 詳細登録: 宛名一件の氏名・敬称・郵便番号・住所・電話を入力する画面 (ロジックは sacD120)。
    /// </summary>
    public class sapD120 : sapDialog
    {
        /// <summary>
        /// Exists before the constructor body runs, so YBM can be assigned right after
        /// InitializeComponent.
        /// </summary>
        public sacD120 SACD120 = new sacD120();

        #region Windows Form Designer 生成のコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary>
        public void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Text1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Text2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Text3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Text4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Text5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.Text6 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.Text7 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.Text8 = new System.Windows.Forms.TextBox();
            this.AtenaGroup = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.AtenaGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "氏名";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.Text1);
            this.panel1.Location = new System.Drawing.Point(96, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 20);
            this.panel1.TabIndex = 1;
            // 
            // Text1
            // 
            this.Text1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text1.Location = new System.Drawing.Point(1, 2);
            this.Text1.Name = "Text1";
            this.Text1.Size = new System.Drawing.Size(244, 12);
            this.Text1.TabIndex = 0;
            this.Text1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "連名";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.Text2);
            this.panel2.Location = new System.Drawing.Point(96, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 20);
            this.panel2.TabIndex = 3;
            // 
            // Text2
            // 
            this.Text2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text2.Location = new System.Drawing.Point(1, 2);
            this.Text2.Name = "Text2";
            this.Text2.Size = new System.Drawing.Size(244, 12);
            this.Text2.TabIndex = 0;
            this.Text2.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "敬称";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.Text3);
            this.panel3.Location = new System.Drawing.Point(96, 72);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(76, 20);
            this.panel3.TabIndex = 5;
            // 
            // Text3
            // 
            this.Text3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text3.Location = new System.Drawing.Point(1, 2);
            this.Text3.Name = "Text3";
            this.Text3.Size = new System.Drawing.Size(70, 12);
            this.Text3.TabIndex = 0;
            this.Text3.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "郵便番号";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.Text4);
            this.panel4.Location = new System.Drawing.Point(96, 100);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(66, 20);
            this.panel4.TabIndex = 7;
            // 
            // Text4
            // 
            this.Text4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text4.Location = new System.Drawing.Point(1, 2);
            this.Text4.Name = "Text4";
            this.Text4.Size = new System.Drawing.Size(60, 12);
            this.Text4.TabIndex = 0;
            this.Text4.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "住所１";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Window;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.Text5);
            this.panel5.Location = new System.Drawing.Point(96, 128);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(310, 20);
            this.panel5.TabIndex = 9;
            // 
            // Text5
            // 
            this.Text5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text5.Location = new System.Drawing.Point(1, 2);
            this.Text5.Name = "Text5";
            this.Text5.Size = new System.Drawing.Size(304, 12);
            this.Text5.TabIndex = 0;
            this.Text5.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "住所２";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Window;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.Text6);
            this.panel6.Location = new System.Drawing.Point(96, 156);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(310, 20);
            this.panel6.TabIndex = 11;
            // 
            // Text6
            // 
            this.Text6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text6.Location = new System.Drawing.Point(1, 2);
            this.Text6.Name = "Text6";
            this.Text6.Size = new System.Drawing.Size(304, 12);
            this.Text6.TabIndex = 0;
            this.Text6.TabStop = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "電話番号";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Window;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.Text7);
            this.panel7.Location = new System.Drawing.Point(96, 184);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(106, 20);
            this.panel7.TabIndex = 13;
            // 
            // Text7
            // 
            this.Text7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text7.Location = new System.Drawing.Point(1, 2);
            this.Text7.Name = "Text7";
            this.Text7.Size = new System.Drawing.Size(100, 12);
            this.Text7.TabIndex = 0;
            this.Text7.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 215);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "携帯番号";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Window;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.Text8);
            this.panel8.Location = new System.Drawing.Point(96, 212);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(106, 20);
            this.panel8.TabIndex = 15;
            // 
            // Text8
            // 
            this.Text8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text8.Location = new System.Drawing.Point(1, 2);
            this.Text8.Name = "Text8";
            this.Text8.Size = new System.Drawing.Size(100, 12);
            this.Text8.TabIndex = 0;
            this.Text8.TabStop = false;
            // 
            // AtenaGroup
            // 
            this.AtenaGroup.Controls.Add(this.radioButton1);
            this.AtenaGroup.Controls.Add(this.radioButton2);
            this.AtenaGroup.Location = new System.Drawing.Point(12, 240);
            this.AtenaGroup.Name = "AtenaGroup";
            this.AtenaGroup.Size = new System.Drawing.Size(250, 44);
            this.AtenaGroup.TabIndex = 16;
            this.AtenaGroup.TabStop = false;
            this.AtenaGroup.Text = "宛名印刷";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(16, 18);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = false;
            this.radioButton1.Text = "印刷する";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(120, 18);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(83, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = false;
            this.radioButton2.Text = "印刷しない";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(170, 98);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 23);
            this.button1.TabIndex = 90;
            this.button1.TabStop = false;
            this.button1.Text = "郵便番号検索";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(256, 296);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 91;
            this.buttonOK.TabStop = false;
            this.buttonOK.Tag = "12";
            this.buttonOK.Text = "登録(F12)";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.Location = new System.Drawing.Point(337, 296);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(75, 23);
            this.buttonCANCEL.TabIndex = 92;
            this.buttonCANCEL.TabStop = false;
            this.buttonCANCEL.Tag = "9";
            this.buttonCANCEL.Text = "ｷｬﾝｾﾙ(F9)";
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // sapD120
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(424, 331);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.AtenaGroup);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCANCEL);
            this.Name = "sapD120";
            this.Load += new System.EventHandler(this.sapD120_Load);
            this.AtenaGroup.ResumeLayout(false);
            this.AtenaGroup.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public sapD120(sacStrLst ybm)
        {
            InitializeComponent();
            // 郵便番号の検索表は呼び出し元のものを使う
            SACD120.YBM = ybm;
        }

        private void sapD120_Load(object sender, System.EventArgs e)
        {
            // Entry is set first because fsInitControl and fsExecute are reached through it.
            Entry = SACD120;
            Entry.FORM = this;
            Entry.fsInitControl();

            Entry.fPoint = Entry.fsExecute(0, sender);
        }

        public TextBox Text1;
        private Panel panel1;
        private Label label1;
        public TextBox Text2;
        private Panel panel2;
        private Label label2;
        public TextBox Text3;
        private Panel panel3;
        private Label label3;
        public TextBox Text4;
        private Panel panel4;
        private Label label4;
        public TextBox Text5;
        private Panel panel5;
        private Label label5;
        public TextBox Text6;
        private Panel panel6;
        private Label label6;
        public TextBox Text7;
        private Panel panel7;
        private Label label7;
        public TextBox Text8;
        private Panel panel8;
        private Label label8;
        /// <summary>
        /// Both radio buttons sit in this one group box, so WinForms lets only one of them be
        /// checked at a time.
        /// </summary>
        public GroupBox AtenaGroup;
        public RadioButton radioButton1;
        public RadioButton radioButton2;
        public Button button1;
        /// <summary>
        /// The Tag values 12 and 9 match the function-key numbers in the captions of these two
        /// buttons.
        /// </summary>
        public Button buttonOK;
        public Button buttonCANCEL;
    }
}
