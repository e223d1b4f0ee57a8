/*
 * A print settings dialog whose preview area holds six bordered panels that the user can select,
 * move and resize with the mouse. On load, the form hands itself to a sacDPrint instance, which
 * sets up the controls and runs its first step. Painting of the preview panels is also passed to
 * that instance, split into an A group and an S group. Clicking a panel makes it the single
 * TargetPanel, hooks drag handlers onto it and moves focus to DummyText; when DummyText loses
 * focus, those handlers are removed. Mouse_Move shares the SP, dPattern and bDown state: hovering
 * picks a drag mode from where the pointer sits on the border, and dragging turns pointer movement
 * into changes to the panel bounds.
 */
using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaNix
{
    public class sapDPrint : sapDialog
    {
        /// <summary>
        /// The entry object that Load assigns to Entry; the paint handlers cast Entry back to this
        /// type.
        /// </summary>
        public sacDPrint SACDPrint = new sacDPrint();

        private System.ComponentModel.IContainer components;

        #region Windows Form Designer 生成のコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。 
        /// </summary>
        public void InitializeComponent()
        {
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioSasidasi3 = new CalvaNix.sacRadio();
            this.radioSasidasi1 = new CalvaNix.sacRadio();
            this.radioSasidasi2 = new CalvaNix.sacRadio();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.AText = new CalvaNix.sacText();
            this.radioAHaihun2 = new CalvaNix.sacRadio();
            this.label4 = new System.Windows.Forms.Label();
            this.radioAHaihun1 = new CalvaNix.sacRadio();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioTate = new CalvaNix.sacRadio();
            this.radioYoko = new CalvaNix.sacRadio();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new CalvaNix.sacCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox3 = new CalvaNix.sacCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new CalvaNix.sacCombo();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioAKaiten1 = new CalvaNix.sacRadio();
            this.radioAKaiten2 = new CalvaNix.sacRadio();
            this.radioAKaiten3 = new CalvaNix.sacRadio();
            this.BasePanel = new System.Windows.Forms.Panel();
            this.ParentPanel = new System.Windows.Forms.Panel();
            this.SNo = new System.Windows.Forms.Panel();
            this.SPanel2 = new System.Windows.Forms.Panel();
            this.SPanel1 = new System.Windows.Forms.Panel();
            this.ANo = new System.Windows.Forms.Panel();
            this.APanel2 = new System.Windows.Forms.Panel();
            this.APanel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.DummyText = new CalvaNix.sacText();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox4 = new CalvaNix.sacCombo();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.Button4 = new System.Windows.Forms.Button();
            this.LPage = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioTategaki = new CalvaNix.sacRadio();
            this.radioYokogaki = new CalvaNix.sacRadio();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.radioSKaiten1 = new CalvaNix.sacRadio();
            this.radioSKaiten2 = new CalvaNix.sacRadio();
            this.radioSKaiten3 = new CalvaNix.sacRadio();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SText = new CalvaNix.sacText();
            this.radioSHaihun2 = new CalvaNix.sacRadio();
            this.label7 = new System.Windows.Forms.Label();
            this.radioSHaihun1 = new CalvaNix.sacRadio();
            this.ButtonPrint = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupKaraMade = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Kara = new CalvaNix.sacText();
            this.radioKaraMade = new CalvaNix.sacRadio();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Made = new CalvaNix.sacText();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radioAll = new CalvaNix.sacRadio();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.BasePanel.SuspendLayout();
            this.ParentPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupKaraMade.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.Location = new System.Drawing.Point(417, 526);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(75, 23);
            this.buttonCANCEL.TabIndex = 33;
            this.buttonCANCEL.TabStop = false;
            this.buttonCANCEL.Tag = "9";
            this.buttonCANCEL.Text = "ｷｬﾝｾﾙ（F9)";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(417, 498);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 32;
            this.buttonOK.TabStop = false;
            this.buttonOK.Tag = "12";
            this.buttonOK.Text = "実行(F12)";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioSasidasi3);
            this.groupBox7.Controls.Add(this.radioSasidasi1);
            this.groupBox7.Controls.Add(this.radioSasidasi2);
            this.groupBox7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox7.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox7.Location = new System.Drawing.Point(12, 217);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(399, 40);
            this.groupBox7.TabIndex = 39;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "差出人の印字";
            // 
            // radioSasidasi3
            // 
            this.radioSasidasi3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioSasidasi3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSasidasi3.Location = new System.Drawing.Point(249, 10);
            this.radioSasidasi3.Name = "radioSasidasi3";
            this.radioSasidasi3.Size = new System.Drawing.Size(140, 25);
            this.radioSasidasi3.TabIndex = 4;
            this.radioSasidasi3.Text = "差出人のみ印字する";
            // 
            // radioSasidasi1
            // 
            this.radioSasidasi1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSasidasi1.Location = new System.Drawing.Point(24, 14);
            this.radioSasidasi1.Name = "radioSasidasi1";
            this.radioSasidasi1.Size = new System.Drawing.Size(72, 16);
            this.radioSasidasi1.TabIndex = 2;
            this.radioSasidasi1.Text = "印字する";
            // 
            // radioSasidasi2
            // 
            this.radioSasidasi2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioSasidasi2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSasidasi2.Location = new System.Drawing.Point(138, 14);
            this.radioSasidasi2.Name = "radioSasidasi2";
            this.radioSasidasi2.Size = new System.Drawing.Size(88, 16);
            this.radioSasidasi2.TabIndex = 3;
            this.radioSasidasi2.Text = "印字しない";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Controls.Add(this.radioAHaihun2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.radioAHaihun1);
            this.groupBox4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox4.Location = new System.Drawing.Point(8, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(182, 73);
            this.groupBox4.TabIndex = 37;
            this.groupBox4.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.AText);
            this.panel1.Location = new System.Drawing.Point(132, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(24, 19);
            this.panel1.TabIndex = 12;
            // 
            // AText
            // 
            this.AText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AText.Location = new System.Drawing.Point(1, 3);
            this.AText.Name = "AText";
            this.AText.Size = new System.Drawing.Size(32, 12);
            this.AText.TabIndex = 5;
            this.AText.TabStop = false;
            // 
            // radioAHaihun2
            // 
            this.radioAHaihun2.AutoSize = true;
            this.radioAHaihun2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioAHaihun2.Location = new System.Drawing.Point(16, 32);
            this.radioAHaihun2.Name = "radioAHaihun2";
            this.radioAHaihun2.Size = new System.Drawing.Size(95, 16);
            this.radioAHaihun2.TabIndex = 10;
            this.radioAHaihun2.Text = "〒マーク無し";
            this.radioAHaihun2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(14, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 19);
            this.label4.TabIndex = 11;
            this.label4.Text = "枝番号オフセット";
            // 
            // radioAHaihun1
            // 
            this.radioAHaihun1.AutoSize = true;
            this.radioAHaihun1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioAHaihun1.Location = new System.Drawing.Point(16, 15);
            this.radioAHaihun1.Name = "radioAHaihun1";
            this.radioAHaihun1.Size = new System.Drawing.Size(83, 16);
            this.radioAHaihun1.TabIndex = 9;
            this.radioAHaihun1.Text = "〒マーク付";
            this.radioAHaihun1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioTate);
            this.groupBox3.Controls.Add(this.radioYoko);
            this.groupBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox3.Location = new System.Drawing.Point(346, 61);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(65, 72);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "向き";
            // 
            // radioTate
            // 
            this.radioTate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioTate.Location = new System.Drawing.Point(9, 15);
            this.radioTate.Name = "radioTate";
            this.radioTate.Size = new System.Drawing.Size(50, 24);
            this.radioTate.TabIndex = 2;
            this.radioTate.Text = "縦向";
            // 
            // radioYoko
            // 
            this.radioYoko.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioYoko.Location = new System.Drawing.Point(9, 42);
            this.radioYoko.Name = "radioYoko";
            this.radioYoko.Size = new System.Drawing.Size(51, 24);
            this.radioYoko.TabIndex = 3;
            this.radioYoko.Text = "横向";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox2.Location = new System.Drawing.Point(12, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(399, 48);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "プリンタ";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(78, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(311, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "プリンタ名";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 72);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用紙";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(8, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "給紙位置";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(80, 40);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(235, 20);
            this.comboBox3.TabIndex = 3;
            this.comboBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "サイズ";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(80, 16);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(235, 20);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioAKaiten1);
            this.groupBox5.Controls.Add(this.radioAKaiten2);
            this.groupBox5.Controls.Add(this.radioAKaiten3);
            this.groupBox5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox5.Location = new System.Drawing.Point(196, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(193, 73);
            this.groupBox5.TabIndex = 38;
            this.groupBox5.TabStop = false;
            // 
            // radioAKaiten1
            // 
            this.radioAKaiten1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioAKaiten1.Location = new System.Drawing.Point(6, 16);
            this.radioAKaiten1.Name = "radioAKaiten1";
            this.radioAKaiten1.Size = new System.Drawing.Size(104, 16);
            this.radioAKaiten1.TabIndex = 2;
            this.radioAKaiten1.Text = "回転させない";
            // 
            // radioAKaiten2
            // 
            this.radioAKaiten2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioAKaiten2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioAKaiten2.Location = new System.Drawing.Point(6, 35);
            this.radioAKaiten2.Name = "radioAKaiten2";
            this.radioAKaiten2.Size = new System.Drawing.Size(104, 16);
            this.radioAKaiten2.TabIndex = 3;
            this.radioAKaiten2.Text = "+90度回転する";
            // 
            // radioAKaiten3
            // 
            this.radioAKaiten3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioAKaiten3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioAKaiten3.Location = new System.Drawing.Point(6, 53);
            this.radioAKaiten3.Name = "radioAKaiten3";
            this.radioAKaiten3.Size = new System.Drawing.Size(104, 16);
            this.radioAKaiten3.TabIndex = 4;
            this.radioAKaiten3.Text = "-90度回転する";
            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.ParentPanel);
            this.BasePanel.Location = new System.Drawing.Point(417, 12);
            this.BasePanel.Name = "BasePanel";
            this.BasePanel.Size = new System.Drawing.Size(434, 480);
            this.BasePanel.TabIndex = 40;
            // 
            // ParentPanel
            // 
            this.ParentPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ParentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ParentPanel.Controls.Add(this.SNo);
            this.ParentPanel.Controls.Add(this.SPanel2);
            this.ParentPanel.Controls.Add(this.SPanel1);
            this.ParentPanel.Controls.Add(this.ANo);
            this.ParentPanel.Controls.Add(this.APanel2);
            this.ParentPanel.Controls.Add(this.APanel1);
            this.ParentPanel.Location = new System.Drawing.Point(24, 24);
            this.ParentPanel.Name = "ParentPanel";
            this.ParentPanel.Size = new System.Drawing.Size(389, 361);
            this.ParentPanel.TabIndex = 4;
            // 
            // SNo
            // 
            this.SNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SNo.Location = new System.Drawing.Point(166, 192);
            this.SNo.Name = "SNo";
            this.SNo.Size = new System.Drawing.Size(56, 24);
            this.SNo.TabIndex = 8;
            this.SNo.Click += new System.EventHandler(this.Init_MouseClick);
            this.SNo.Resize += new System.EventHandler(this.Panel_Resize);
            this.SNo.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // SPanel2
            // 
            this.SPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SPanel2.Location = new System.Drawing.Point(223, 289);
            this.SPanel2.Name = "SPanel2";
            this.SPanel2.Size = new System.Drawing.Size(128, 48);
            this.SPanel2.TabIndex = 7;
            this.SPanel2.Click += new System.EventHandler(this.Init_MouseClick);
            this.SPanel2.Resize += new System.EventHandler(this.Panel_Resize);
            this.SPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // SPanel1
            // 
            this.SPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SPanel1.Location = new System.Drawing.Point(238, 224);
            this.SPanel1.Name = "SPanel1";
            this.SPanel1.Size = new System.Drawing.Size(112, 48);
            this.SPanel1.TabIndex = 6;
            this.SPanel1.Click += new System.EventHandler(this.Init_MouseClick);
            this.SPanel1.Resize += new System.EventHandler(this.Panel_Resize);
            this.SPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // ANo
            // 
            this.ANo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ANo.Location = new System.Drawing.Point(7, 15);
            this.ANo.Name = "ANo";
            this.ANo.Size = new System.Drawing.Size(56, 24);
            this.ANo.TabIndex = 5;
            this.ANo.Click += new System.EventHandler(this.Init_MouseClick);
            this.ANo.Resize += new System.EventHandler(this.Panel_Resize);
            this.ANo.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // APanel2
            // 
            this.APanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.APanel2.Location = new System.Drawing.Point(64, 112);
            this.APanel2.Name = "APanel2";
            this.APanel2.Size = new System.Drawing.Size(128, 48);
            this.APanel2.TabIndex = 4;
            this.APanel2.Click += new System.EventHandler(this.Init_MouseClick);
            this.APanel2.Resize += new System.EventHandler(this.Panel_Resize);
            this.APanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // APanel1
            // 
            this.APanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.APanel1.Location = new System.Drawing.Point(79, 47);
            this.APanel1.Name = "APanel1";
            this.APanel1.Size = new System.Drawing.Size(112, 48);
            this.APanel1.TabIndex = 3;
            this.APanel1.Click += new System.EventHandler(this.Init_MouseClick);
            this.APanel1.Resize += new System.EventHandler(this.Panel_Resize);
            this.APanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.DummyText);
            this.panel3.Location = new System.Drawing.Point(608, 514);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(68, 1);
            this.panel3.TabIndex = 51;
            // 
            // DummyText
            // 
            this.DummyText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DummyText.Location = new System.Drawing.Point(1, 3);
            this.DummyText.Name = "DummyText";
            this.DummyText.Size = new System.Drawing.Size(32, 12);
            this.DummyText.TabIndex = 5;
            this.DummyText.TabStop = false;
            this.DummyText.Enter += new System.EventHandler(this.DummyText_Enter);
            this.DummyText.Leave += new System.EventHandler(this.DummyText_Leave);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.comboBox4);
            this.groupBox6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox6.Location = new System.Drawing.Point(12, 139);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(328, 72);
            this.groupBox6.TabIndex = 41;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "フォント";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(6, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "フォント名";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new System.Drawing.Point(78, 29);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(237, 20);
            this.comboBox4.TabIndex = 0;
            this.comboBox4.TabStop = false;
            // 
            // Button2
            // 
            this.Button2.Location = new System.Drawing.Point(607, 526);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(26, 23);
            this.Button2.TabIndex = 42;
            this.Button2.TabStop = false;
            this.Button2.Text = "<";
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(582, 526);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(26, 23);
            this.Button1.TabIndex = 43;
            this.Button1.TabStop = false;
            this.Button1.Text = "<<";
            // 
            // Button3
            // 
            this.Button3.Location = new System.Drawing.Point(633, 526);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(26, 23);
            this.Button3.TabIndex = 45;
            this.Button3.TabStop = false;
            this.Button3.Text = ">";
            // 
            // Button4
            // 
            this.Button4.Location = new System.Drawing.Point(658, 526);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(26, 23);
            this.Button4.TabIndex = 44;
            this.Button4.TabStop = false;
            this.Button4.Text = ">>";
            // 
            // LPage
            // 
            this.LPage.AutoSize = true;
            this.LPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LPage.Location = new System.Drawing.Point(615, 501);
            this.LPage.Name = "LPage";
            this.LPage.Size = new System.Drawing.Size(35, 14);
            this.LPage.TabIndex = 46;
            this.LPage.Text = "lPage";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioTategaki);
            this.groupBox8.Controls.Add(this.radioYokogaki);
            this.groupBox8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox8.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox8.Location = new System.Drawing.Point(346, 139);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(65, 72);
            this.groupBox8.TabIndex = 47;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "文字";
            // 
            // radioTategaki
            // 
            this.radioTategaki.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioTategaki.Location = new System.Drawing.Point(9, 16);
            this.radioTategaki.Name = "radioTategaki";
            this.radioTategaki.Size = new System.Drawing.Size(51, 24);
            this.radioTategaki.TabIndex = 2;
            this.radioTategaki.Text = "縦書";
            // 
            // radioYokogaki
            // 
            this.radioYokogaki.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioYokogaki.Location = new System.Drawing.Point(9, 42);
            this.radioYokogaki.Name = "radioYokogaki";
            this.radioYokogaki.Size = new System.Drawing.Size(51, 24);
            this.radioYokogaki.TabIndex = 3;
            this.radioYokogaki.Text = "横書";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox5);
            this.groupBox9.Controls.Add(this.groupBox4);
            this.groupBox9.Location = new System.Drawing.Point(12, 261);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(399, 101);
            this.groupBox9.TabIndex = 48;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "宛名の郵便番号";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.groupBox11);
            this.groupBox10.Controls.Add(this.groupBox12);
            this.groupBox10.Location = new System.Drawing.Point(12, 368);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(399, 101);
            this.groupBox10.TabIndex = 49;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "差出人の郵便番号";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.radioSKaiten1);
            this.groupBox11.Controls.Add(this.radioSKaiten2);
            this.groupBox11.Controls.Add(this.radioSKaiten3);
            this.groupBox11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox11.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox11.Location = new System.Drawing.Point(196, 16);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(193, 73);
            this.groupBox11.TabIndex = 38;
            this.groupBox11.TabStop = false;
            // 
            // radioSKaiten1
            // 
            this.radioSKaiten1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSKaiten1.Location = new System.Drawing.Point(6, 16);
            this.radioSKaiten1.Name = "radioSKaiten1";
            this.radioSKaiten1.Size = new System.Drawing.Size(104, 16);
            this.radioSKaiten1.TabIndex = 2;
            this.radioSKaiten1.Text = "回転させない";
            // 
            // radioSKaiten2
            // 
            this.radioSKaiten2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioSKaiten2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSKaiten2.Location = new System.Drawing.Point(6, 35);
            this.radioSKaiten2.Name = "radioSKaiten2";
            this.radioSKaiten2.Size = new System.Drawing.Size(104, 16);
            this.radioSKaiten2.TabIndex = 3;
            this.radioSKaiten2.Text = "+90度回転する";
            // 
            // radioSKaiten3
            // 
            this.radioSKaiten3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioSKaiten3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSKaiten3.Location = new System.Drawing.Point(6, 53);
            this.radioSKaiten3.Name = "radioSKaiten3";
            this.radioSKaiten3.Size = new System.Drawing.Size(104, 16);
            this.radioSKaiten3.TabIndex = 4;
            this.radioSKaiten3.Text = "-90度回転する";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.panel2);
            this.groupBox12.Controls.Add(this.radioSHaihun2);
            this.groupBox12.Controls.Add(this.label7);
            this.groupBox12.Controls.Add(this.radioSHaihun1);
            this.groupBox12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox12.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox12.Location = new System.Drawing.Point(8, 16);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(182, 73);
            this.groupBox12.TabIndex = 37;
            this.groupBox12.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.SText);
            this.panel2.Location = new System.Drawing.Point(132, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(24, 19);
            this.panel2.TabIndex = 12;
            // 
            // SText
            // 
            this.SText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SText.Location = new System.Drawing.Point(1, 3);
            this.SText.Name = "SText";
            this.SText.Size = new System.Drawing.Size(32, 12);
            this.SText.TabIndex = 5;
            this.SText.TabStop = false;
            // 
            // radioSHaihun2
            // 
            this.radioSHaihun2.AutoSize = true;
            this.radioSHaihun2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSHaihun2.Location = new System.Drawing.Point(16, 32);
            this.radioSHaihun2.Name = "radioSHaihun2";
            this.radioSHaihun2.Size = new System.Drawing.Size(95, 16);
            this.radioSHaihun2.TabIndex = 10;
            this.radioSHaihun2.Text = "〒マーク無し";
            this.radioSHaihun2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(14, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 19);
            this.label7.TabIndex = 11;
            this.label7.Text = "枝番号オフセット";
            // 
            // radioSHaihun1
            // 
            this.radioSHaihun1.AutoSize = true;
            this.radioSHaihun1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSHaihun1.Location = new System.Drawing.Point(16, 15);
            this.radioSHaihun1.Name = "radioSHaihun1";
            this.radioSHaihun1.Size = new System.Drawing.Size(83, 16);
            this.radioSHaihun1.TabIndex = 9;
            this.radioSHaihun1.Text = "〒マーク付";
            this.radioSHaihun1.UseVisualStyleBackColor = true;
            // 
            // ButtonPrint
            // 
            this.ButtonPrint.Location = new System.Drawing.Point(776, 498);
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Size = new System.Drawing.Size(75, 23);
            this.ButtonPrint.TabIndex = 50;
            this.ButtonPrint.TabStop = false;
            this.ButtonPrint.Text = "1枚印刷";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.groupKaraMade);
            this.groupBox13.Location = new System.Drawing.Point(12, 479);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(399, 70);
            this.groupBox13.TabIndex = 52;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "印刷対象";
            // 
            // groupKaraMade
            // 
            this.groupKaraMade.Controls.Add(this.label8);
            this.groupKaraMade.Controls.Add(this.label6);
            this.groupKaraMade.Controls.Add(this.panel5);
            this.groupKaraMade.Controls.Add(this.panel4);
            this.groupKaraMade.Controls.Add(this.radioKaraMade);
            this.groupKaraMade.Controls.Add(this.radioAll);
            this.groupKaraMade.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupKaraMade.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupKaraMade.Location = new System.Drawing.Point(8, 16);
            this.groupKaraMade.Name = "groupKaraMade";
            this.groupKaraMade.Size = new System.Drawing.Size(381, 43);
            this.groupKaraMade.TabIndex = 37;
            this.groupKaraMade.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Window;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.Kara);
            this.panel4.Location = new System.Drawing.Point(158, 15);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(36, 19);
            this.panel4.TabIndex = 12;
            // 
            // Kara
            // 
            this.Kara.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Kara.Location = new System.Drawing.Point(1, 3);
            this.Kara.Name = "Kara";
            this.Kara.Size = new System.Drawing.Size(32, 12);
            this.Kara.TabIndex = 5;
            this.Kara.TabStop = false;
            // 
            // radioKaraMade
            // 
            this.radioKaraMade.AutoSize = true;
            this.radioKaraMade.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioKaraMade.Location = new System.Drawing.Point(81, 15);
            this.radioKaraMade.Name = "radioKaraMade";
            this.radioKaraMade.Size = new System.Drawing.Size(71, 16);
            this.radioKaraMade.TabIndex = 10;
            this.radioKaraMade.Text = "範囲指定";
            this.radioKaraMade.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Window;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.Made);
            this.panel5.Location = new System.Drawing.Point(262, 15);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(36, 19);
            this.panel5.TabIndex = 13;
            // 
            // Made
            // 
            this.Made.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Made.Location = new System.Drawing.Point(1, 3);
            this.Made.Name = "Made";
            this.Made.Size = new System.Drawing.Size(32, 12);
            this.Made.TabIndex = 5;
            this.Made.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(301, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "ページまで";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(194, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "ページから";
            // 
            // radioAll
            // 
            this.radioAll.AutoSize = true;
            this.radioAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioAll.Location = new System.Drawing.Point(16, 15);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(59, 16);
            this.radioAll.TabIndex = 9;
            this.radioAll.Text = "すべて";
            this.radioAll.UseVisualStyleBackColor = true;
            // 
            // sapDPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.ButtonPrint);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.LPage);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.BasePanel);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCANCEL);
            this.Controls.Add(this.buttonOK);
            this.Name = "sapDPrint";
            this.Load += new System.EventHandler(this.sapDPrint_Load);
            this.groupBox7.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.BasePanel.ResumeLayout(false);
            this.ParentPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupKaraMade.ResumeLayout(false);
            this.groupKaraMade.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public sapDPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every later call goes through Entry, so Entry is assigned and its FORM pointed at this
        /// form before fsInitControl and fsExecute run. The result of fsExecute(0, sender) is
        /// stored in fPoint.
        /// </summary>
        private void sapDPrint_Load(object sender, System.EventArgs e)
        {
            Entry = SACDPrint;
            Entry.FORM = this;
            Entry.fsInitControl();

            Entry.fPoint = Entry.fsExecute(0, sender);
        }

        /// <summary>
        /// A drag changes Width and Height, and invalidating here makes the panel repaint at its
        /// new size.
        /// </summary>
        private void Panel_Resize(object sender, System.EventArgs e)
        {
            ((Panel)sender).Invalidate();
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            // Each paint method gets the panel being painted plus all three panels of its group.
            // Any sender outside the A group (SNo, SPanel1, SPanel2) takes the S branch.
            if (sender == ANo || sender == APanel1 || sender == APanel2)
            {
                ((sacDPrint)Entry).fsPaintA((Panel)sender, ANo, APanel1, APanel2, e.Graphics);
            }
            else
            {
                ((sacDPrint)Entry).fsPaintS((Panel)sender, SNo, SPanel1, SPanel2, e.Graphics);
            }
        }

        /// <summary>
        /// SP holds the last pointer position in screen coordinates, set on MouseDown and advanced
        /// on each drag step.
        /// </summary>
        private Point SP = new Point();
        private Point EP = new Point();
        /// <summary>
        /// dPattern is the drag mode from 0 to 9, where 0 means no action. bDown is true between
        /// MouseDown and MouseUp.
        /// </summary>
        int dPattern;
        bool bDown;

        private void Mouse_Move(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point XY;
            int mX, mY;
            // fP sets the left and top hit band (0 to 3 px), and iP sets the right and bottom band
            // (Width-4 to Width).
            int fP = 3;
            int iP = 4;

            // dPattern is only chosen while the button is up, so a drag keeps its mode even if the
            // pointer leaves the border band.
            if (bDown)
            {
                // Screen coordinates are used because the panel itself moves during a drag, which
                // would shift client coordinates under the pointer.
                XY = ((Panel)sender).PointToScreen(new Point(e.X, e.Y));
                mX = XY.X - SP.X;
                mY = XY.Y - SP.Y;

                // Edges on the dragged side follow the pointer and the opposite edges stay put.
                // For example, in case 1 with mX=5, Left grows by 5 and Width shrinks by 5, so the
                // right edge does not move.
                switch (dPattern)
                {
                    case 1:
                        ((Panel)sender).Left += mX;
                        ((Panel)sender).Top += mY;
                        ((Panel)sender).Width -= mX;
                        ((Panel)sender).Height -= mY;
                        break;
                    case 2:
                        ((Panel)sender).Top += mY;
                        ((Panel)sender).Width += mX;
                        ((Panel)sender).Height -= mY;
                        break;
                    case 3:
                        ((Panel)sender).Width += mX;
                        ((Panel)sender).Height += mY;
                        break;
                    case 4:
                        ((Panel)sender).Left += mX;
                        ((Panel)sender).Width -= mX;
                        ((Panel)sender).Height += mY;
                        break;
                    case 5:
                        ((Panel)sender).Left += mX;
                        ((Panel)sender).Width -= mX;
                        break;
                    case 6:
                        ((Panel)sender).Top += mY;
                        ((Panel)sender).Height -= mY;
                        break;
                    case 7:
                        ((Panel)sender).Width += mX;
                        break;
                    case 8:
                        ((Panel)sender).Height += mY;
                        break;
                    case 9:
                        ((Panel)sender).Left += mX;
                        ((Panel)sender).Top += mY;
                        break;
                }

                // Width and Height are held at a minimum of 4 px so the panel cannot collapse or
                // invert.
                if (((Panel)sender).Width < 4)
                {
                    ((Panel)sender).Width = 4;
                }

                if (((Panel)sender).Height < 4)
                {
                    ((Panel)sender).Height = 4;
                }

                // Moving SP by the applied delta makes the next event relative. For example, with
                // SP=(100,100) and the pointer at (106,103), mX=6 and mY=3, and SP becomes
                // (106,103).
                SP.X += mX;
                SP.Y += mY;
            }
            else
            {
                // The tests run corners first, then edges, then the interior, and the first match
                // wins. For example, on a 112 px wide panel a hover at (110,2) gives corner mode
                // 2, not right edge mode 7.
                if (0 <= e.X && e.X <= fP && (0 <= e.Y && e.Y <= fP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeNWSE;
                    dPattern = 1;
                }
                else if (e.X <= ((Panel)sender).Width && e.X >= ((Panel)sender).Width - iP && e.Y <= (fP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeNESW;
                    dPattern = 2;
                }
                else if ((e.X <= ((Panel)sender).Width && e.X >= ((Panel)sender).Width - iP) && (e.Y <= ((Panel)sender).Height && e.Y >= ((Panel)sender).Height - iP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeNWSE;
                    dPattern = 3;
                }
                else if ((0 <= e.X && e.X <= fP) && (e.Y <= ((Panel)sender).Height && e.Y >= ((Panel)sender).Height - iP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeNESW;
                    dPattern = 4;
                }
                else if ((0 <= e.X && e.X <= fP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeWE;
                    dPattern = 5;
                }
                else if ((e.Y <= fP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeNS;
                    dPattern = 6;
                }
                else if ((e.X <= ((Panel)sender).Width && e.X >= ((Panel)sender).Width - iP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeWE;
                    dPattern = 7;
                }
                else if ((e.Y >= ((Panel)sender).Height - iP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeNS;
                    dPattern = 8;
                }
                else if (
                    (e.X >= fP && e.Y >= fP) &&
                    (e.X <= ((Panel)sender).Width - iP && e.Y <= ((Panel)sender).Height - iP))
                {
                    ((Panel)sender).Cursor = Cursors.SizeAll;
                    // The interior band starts at fP and ends iP short of the far edges, so moving
                    // the whole panel is only offered away from the border.
                    dPattern = 9;
                }
                else
                {
                    ((Panel)sender).Cursor = Cursors.Default;
                    dPattern = 0;
                }
            }
        }
        /// <summary>
        /// Records the drag start in screen coordinates to match how Mouse_Move measures deltas.
        /// </summary>
        private void Target_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bDown = true;
            Point p = ((Panel)sender).PointToScreen(new Point(e.X, e.Y));
            SP.X = p.X;
            SP.Y = p.Y;
        }
        private void Target_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bDown = false;
        }
        private void Target_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Mouse_Move(sender, e);
        }

        /// <summary>
        /// Only one panel is live at a time. The previous panel loses its handlers, cursor and
        /// highlight before the clicked one gains them. Clicking the same panel again removes and
        /// re-adds its handlers, so they are never attached twice.
        /// </summary>
        private void Init_MouseClick(object sender, System.EventArgs e)
        {
            if (TargetPanel != null)
            {
                TargetPanel.MouseUp -= new MouseEventHandler(Target_MouseUp);
                TargetPanel.MouseMove -= new MouseEventHandler(Target_MouseMove);
                TargetPanel.MouseDown -= new MouseEventHandler(Target_MouseDown);

                TargetPanel.Cursor = Cursors.Default;
                TargetPanel.Invalidate();
                // Lets the pending repaint of the released panel run before the new selection is
                // drawn.
                Application.DoEvents();
            }

            TargetPanel = (Panel)sender;

            TargetPanel.MouseUp += new MouseEventHandler(Target_MouseUp);
            TargetPanel.MouseMove += new MouseEventHandler(Target_MouseMove);
            TargetPanel.MouseDown += new MouseEventHandler(Target_MouseDown);

            // Bringing the panel to the front keeps it above overlapping siblings while it is
            // being dragged.
            TargetPanel.BringToFront();
            TargetPanel.Invalidate();

            // Focus goes to DummyText, which sits in the 1 px high panel3, so that DummyText_Leave
            // fires when the user moves to any other control.
            DummyText.Focus();
        }
        /// <summary>
        /// The currently selected preview panel, or null when none is selected. It is set by
        /// Init_MouseClick and cleared by DummyText_Leave.
        /// </summary>
        public Panel TargetPanel;
        private void DummyText_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Focus moving to any other control ends the selection. The handlers are removed and
        /// TargetPanel becomes null, so the next click starts fresh.
        /// </summary>
        private void DummyText_Leave(object sender, System.EventArgs e)
        {
            if (TargetPanel != null)
            {
                TargetPanel.MouseUp -= new MouseEventHandler(Target_MouseUp);
                TargetPanel.MouseMove -= new MouseEventHandler(Target_MouseMove);
                TargetPanel.MouseDown -= new MouseEventHandler(Target_MouseDown);

                TargetPanel.Cursor = Cursors.Default;
                TargetPanel.Invalidate();
                TargetPanel = null;
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Disposes the designer component container, if present, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public Button buttonCANCEL;
        public Button buttonOK;
        public GroupBox groupBox7;
        public sacRadio radioSasidasi1;
        public sacRadio radioSasidasi2;
        public GroupBox groupBox4;
        public sacText AText;
        public GroupBox groupBox3;
        public sacRadio radioTate;
        public sacRadio radioYoko;
        public GroupBox groupBox2;
        public Label label1;
        public sacCombo comboBox1;
        public GroupBox groupBox1;
        public Label label3;
        public sacCombo comboBox3;
        public Label label2;
        public sacCombo comboBox2;
        public GroupBox groupBox5;
        public sacRadio radioAKaiten1;
        public sacRadio radioAKaiten2;
        public sacRadio radioAKaiten3;
        public sacRadio radioAHaihun2;
        public Label label4;
        public sacRadio radioAHaihun1;
        /// <summary>
        /// ParentPanel sits inside BasePanel and holds the six draggable preview panels.
        /// </summary>
        public Panel BasePanel;
        public Panel ParentPanel;
        public Panel APanel2;
        public Panel APanel1;
        private Panel panel1;
        public GroupBox groupBox6;
        public Label label5;
        public sacCombo comboBox4;
        public Button Button2;
        public Button Button1;
        public Button Button3;
        public Button Button4;
        public GroupBox groupBox8;
        public sacRadio radioTategaki;
        public sacRadio radioYokogaki;
        public sacRadio radioSasidasi3;
        public GroupBox groupBox11;
        public sacRadio radioSKaiten1;
        public sacRadio radioSKaiten2;
        public sacRadio radioSKaiten3;
        public GroupBox groupBox12;
        private Panel panel2;
        public sacText SText;
        public sacRadio radioSHaihun2;
        public Label label7;
        public sacRadio radioSHaihun1;
        /// <summary>
        /// ANo with APanel1 and APanel2 form the A paint group; SNo with SPanel1 and SPanel2 form
        /// the S group. All six share the click, resize and paint handlers.
        /// </summary>
        public Panel ANo;
        public Panel SNo;
        public Panel SPanel2;
        public Panel SPanel1;
        public GroupBox groupBox9;
        public GroupBox groupBox10;
        public Button ButtonPrint;
        public Label LPage;
        private Panel panel3;
        /// <summary>
        /// Serves only as the focus target that marks a panel selection. Its Enter handler does
        /// nothing.
        /// </summary>
        public sacText DummyText;
        public GroupBox groupBox13;
        public GroupBox groupKaraMade;
        private Panel panel4;
        public sacText Kara;
        public sacRadio radioKaraMade;
        public sacRadio radioAll;
        private Panel panel5;
        public sacText Made;
        private Label label6;
        private Label label8;
    }
}
