using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaNix
{
    /// <summary>
    /// CSV項目設定: 読み込んだCSVの各列に氏名・住所などの項目を割り当てる画面 (ロジックは sacD130)。
    /// 列見出しをクリックすると項目選択画面 (sap100) が開く。
    /// </summary>
    public class sapD130 : sapDialog
    {
        public sacD130 SACD130 = new sacD130();

        /// <summary>
        /// 取り込むCSVの内容。呼び出し元が ShowDialog の前にセットする。
        /// </summary>
        public sacStrLst fList;

        #region Windows Form Designer 生成のコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary>
        public void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Text1 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "列の見出しをクリックして、その列に割り当てる項目を選んでください。（氏名は必須）";
            // 
            // listView1
            // 
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 30);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(600, 300);
            this.listView1.TabIndex = 1;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.Text1);
            this.panel1.Location = new System.Drawing.Point(12, 350);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(68, 1);
            this.panel1.TabIndex = 2;
            // 
            // Text1
            // 
            this.Text1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text1.Location = new System.Drawing.Point(1, 3);
            this.Text1.Name = "Text1";
            this.Text1.Size = new System.Drawing.Size(32, 12);
            this.Text1.TabIndex = 0;
            this.Text1.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(456, 342);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.TabStop = false;
            this.buttonOK.Tag = "12";
            this.buttonOK.Text = "実行(F12)";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.Location = new System.Drawing.Point(537, 342);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(75, 23);
            this.buttonCANCEL.TabIndex = 4;
            this.buttonCANCEL.TabStop = false;
            this.buttonCANCEL.Tag = "9";
            this.buttonCANCEL.Text = "ｷｬﾝｾﾙ(F9)";
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            // 
            // sapD130
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(624, 377);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCANCEL);
            this.Name = "sapD130";
            this.Load += new System.EventHandler(this.sapD130_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public sapD130()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry must be set and linked to this form before fsInitControl and fsExecute run on it.
        /// fList must already be set: fsTblClr2 fills listView1 from it.
        /// </summary>
        private void sapD130_Load(object sender, System.EventArgs e)
        {
            Entry = SACD130;
            Entry.FORM = this;
            Entry.fsInitControl();

            Entry.fPoint = Entry.fsExecute(0, sender);
        }

        private Label label1;
        public ListView listView1;
        // Text1 は入力欄ではなく、カーソルの置き場 (高さ 1 のパネルの中)
        private Panel panel1;
        public TextBox Text1;
        public Button buttonOK;
        public Button buttonCANCEL;
    }
}
