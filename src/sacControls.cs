/*
 * Declares the input control types and two row controls for list details. sacText, sacRadio and
 * sacCombo add nothing to their WinForms bases, and sacPrint is empty. sauybm01 and sauStd01 each
 * build a Detail1Panel docked to the top, which holds a window-coloured TextPanel1 with a
 * borderless TextBox. The setup suspends layout, adds and sizes the children, then resumes layout
 * innermost first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    /// <summary>
    /// 入力部品（sapDPrint の画面で使う）。枠組みの TextBox / RadioButton / ComboBox そのもので、
    /// 「is TextBox」などの判定もそのまま通る。
    /// </summary>
    public class sacText : TextBox { }
    public class sacRadio : RadioButton { }
    public class sacCombo : ComboBox { }

    /// <summary>
    /// 印刷画面の型（sacForm / sacDialog の Prt）。この住所録には印刷を持つ業務画面が無く、名前だけが使われる。
    /// </summary>
    public class sacPrint { }

    /// <summary>
    /// 一行一項目の明細（郵便番号検索用）。sauybm02 と同じ高さで、テキストは sauybm02 の二段目に揃える。
    /// </summary>
    public class sauybm01 : UserControl
    {
        /// <summary>
        /// The controls nest Detail1Panel, TextPanel1, panel1, Text1 from outside in.
        /// </summary>
        public Panel Detail1Panel;
        public Panel TextPanel1;
        private Panel panel1;
        public TextBox Text1;

        public sauybm01()
        {
            this.Detail1Panel = new Panel();
            this.TextPanel1 = new Panel();
            this.panel1 = new Panel();
            this.Text1 = new TextBox();
            // Layout is suspended on every container before the children are set up, so docking
            // and anchoring are computed once, when ResumeLayout runs.
            this.Detail1Panel.SuspendLayout();
            this.TextPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Detail1Panel
            // 
            this.Detail1Panel.BorderStyle = BorderStyle.Fixed3D;
            this.Detail1Panel.Controls.Add(this.TextPanel1);
            this.Detail1Panel.Dock = DockStyle.Top;
            this.Detail1Panel.Name = "Detail1Panel";
            // TextPanel1 (146x32) is 4 pixels smaller than Detail1Panel (150x36) in each
            // direction, leaving room for the 3D border.
            this.Detail1Panel.Size = new Size(150, 36);
            // 
            // TextPanel1
            // 
            this.TextPanel1.BackColor = SystemColors.Window;
            this.TextPanel1.Controls.Add(this.panel1);
            this.TextPanel1.Dock = DockStyle.Top;
            this.TextPanel1.Name = "TextPanel1";
            this.TextPanel1.Size = new Size(146, 32);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.Text1);
            this.panel1.Location = new Point(1, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(144, 18);
            // 
            // Text1
            // 
            this.Text1.BorderStyle = BorderStyle.None;
            this.Text1.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Text1.Location = new Point(1, 5);
            this.Text1.Name = "Text1";
            this.Text1.Size = new Size(138, 12);
            this.Text1.TabIndex = 0;
            // 
            // sauybm01
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Detail1Panel);
            this.Name = "sauybm01";
            this.Size = new Size(150, 36);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TextPanel1.ResumeLayout(false);
            this.Detail1Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 一行一項目の標準明細。Detail1Panel の高さが行の高さ。
    /// </summary>
    public class sauStd01 : UserControl
    {
        public Panel Detail1Panel;
        public Panel TextPanel1;
        public TextBox Text1;

        public sauStd01()
        {
            this.Detail1Panel = new Panel();
            this.TextPanel1 = new Panel();
            this.Text1 = new TextBox();
            this.Detail1Panel.SuspendLayout();
            this.TextPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Detail1Panel
            // 
            this.Detail1Panel.BorderStyle = BorderStyle.Fixed3D;
            this.Detail1Panel.Controls.Add(this.TextPanel1);
            this.Detail1Panel.Dock = DockStyle.Top;
            this.Detail1Panel.Name = "Detail1Panel";
            // The row is 20 pixels tall. Detail1Panel sets that height, and TextPanel1 fills the
            // 16 pixels inside the border.
            this.Detail1Panel.Size = new Size(150, 20);
            // 
            // TextPanel1
            // 
            this.TextPanel1.BackColor = SystemColors.Window;
            this.TextPanel1.Controls.Add(this.Text1);
            // Fill here, unlike sauybm01, where TextPanel1 is docked to the top inside a taller
            // row.
            this.TextPanel1.Dock = DockStyle.Fill;
            this.TextPanel1.Name = "TextPanel1";
            this.TextPanel1.Size = new Size(146, 16);
            // 
            // Text1
            // 
            this.Text1.BorderStyle = BorderStyle.None;
            this.Text1.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            // The 12-pixel text box sits 3 pixels from the top of the 16-pixel TextPanel1.
            this.Text1.Location = new Point(1, 3);
            this.Text1.Name = "Text1";
            this.Text1.Size = new Size(140, 12);
            this.Text1.TabIndex = 0;
            // 
            // sauStd01
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Detail1Panel);
            this.Name = "sauStd01";
            this.Size = new Size(150, 20);
            this.TextPanel1.ResumeLayout(false);
            this.TextPanel1.PerformLayout();
            this.Detail1Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
