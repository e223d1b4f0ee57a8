/*
 * Builds a dialog of five borderless text boxes, each inside a sunken panel, plus a search button
 * and OK and cancel buttons. On load the form hands itself to its sacD110 object, which sets up
 * the controls and runs step 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaNix
{
    /// <summary>
    /// 差出人登録: 差出人の名称・郵便番号・住所を入力する画面 (ロジックは sacD110)。
    /// </summary>
    public class sapD110 : sapDialog
    {
        /// <summary>
        /// Created along with the form, so the constructor can set YBM before Load fires.
        /// </summary>
        public sacD110 SACD110 = new sacD110();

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

            this.button1 = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "名称１";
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
            this.label2.Text = "名称２";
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
            this.label3.Text = "郵便番号";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.Text3);
            this.panel3.Location = new System.Drawing.Point(96, 72);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(66, 20);
            this.panel3.TabIndex = 5;
            // 
            // Text3
            // 
            this.Text3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text3.Location = new System.Drawing.Point(1, 2);
            this.Text3.Name = "Text3";
            this.Text3.Size = new System.Drawing.Size(60, 12);
            this.Text3.TabIndex = 0;
            this.Text3.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "住所１";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.Text4);
            this.panel4.Location = new System.Drawing.Point(96, 100);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(310, 20);
            this.panel4.TabIndex = 7;
            // 
            // Text4
            // 
            this.Text4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text4.Location = new System.Drawing.Point(1, 2);
            this.Text4.Name = "Text4";
            this.Text4.Size = new System.Drawing.Size(304, 12);
            this.Text4.TabIndex = 0;
            this.Text4.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "住所２";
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
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(170, 70);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 23);
            this.button1.TabIndex = 90;
            this.button1.TabStop = false;
            this.button1.Text = "郵便番号検索";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(256, 171);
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
            this.buttonCANCEL.Location = new System.Drawing.Point(337, 171);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(75, 23);
            this.buttonCANCEL.TabIndex = 92;
            this.buttonCANCEL.TabStop = false;
            this.buttonCANCEL.Tag = "9";
            this.buttonCANCEL.Text = "ｷｬﾝｾﾙ(F9)";
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // sapD110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(424, 206);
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

            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCANCEL);
            this.Name = "sapD110";
            this.Load += new System.EventHandler(this.sapD110_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public sapD110(sacStrLst ybm)
        {
            InitializeComponent();
            // 郵便番号の検索表は呼び出し元のものを使う
            SACD110.YBM = ybm;
        }

        private void sapD110_Load(object sender, System.EventArgs e)
        {
            // Entry has to point at SACD110 before the calls below, since they all go through it;
            // FORM gives the logic object a way back to this form.
            Entry = SACD110;
            Entry.FORM = this;
            Entry.fsInitControl();

            // Execution starts at step 0, and the value returned is kept in fPoint.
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

        public Button button1;
        public Button buttonOK;
        public Button buttonCANCEL;
    }
}
