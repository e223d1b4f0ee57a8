using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CalvaNix
{
    /// <summary>
    /// 印刷プレビュー画面（sacDPrint.fsUpdate から開かれる）
    /// </summary>
    /// <remarks>
    /// 呼び出し側が BodyTbl を kara 件目に合わせ、pd に pd_PrintPreview を付けてから開く。
    /// pd_PrintPreview は owner.viewMade 件目までページを続けるので、ここで made を渡す。
    /// 印刷ボタンで bInsatu を立てて閉じ、呼び出し側が印刷を行う。
    /// </remarks>
    public class sapDPreview : sapDialog
    {
        /// <summary>
        /// 印刷が指示されたとき true
        /// </summary>
        public bool bInsatu;

        private PrintDocument fPd;
        private PrintController fController;
        private int fPageMax;       // プレビューのページ数
        private int fPage;          // 表示中のページ（0 始まり）
        private int fStartBase;     // 先頭ページの StartPage 値（Mono は 1、.NET は 0）

        private System.ComponentModel.IContainer components;

        #region Windows Form Designer 生成のコード
        public void InitializeComponent()
        {
            this.previewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.ButtonPrev = new System.Windows.Forms.Button();
            this.LPage = new System.Windows.Forms.Label();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.ButtonPrint = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // previewControl1
            // 
            this.previewControl1.Location = new System.Drawing.Point(8, 8);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.Size = new System.Drawing.Size(464, 600);
            this.previewControl1.TabIndex = 0;
            // 
            // ButtonPrev
            // 
            this.ButtonPrev.Location = new System.Drawing.Point(8, 618);
            this.ButtonPrev.Name = "ButtonPrev";
            this.ButtonPrev.Size = new System.Drawing.Size(80, 23);
            this.ButtonPrev.TabIndex = 1;
            this.ButtonPrev.Text = "前のページ";
            this.ButtonPrev.Click += new System.EventHandler(this.ButtonPrev_Click);
            // 
            // LPage
            // 
            this.LPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LPage.Location = new System.Drawing.Point(94, 621);
            this.LPage.Name = "LPage";
            this.LPage.Size = new System.Drawing.Size(90, 18);
            this.LPage.TabIndex = 2;
            this.LPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButtonNext
            // 
            this.ButtonNext.Location = new System.Drawing.Point(190, 618);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(80, 23);
            this.ButtonNext.TabIndex = 3;
            this.ButtonNext.Text = "次のページ";
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // ButtonPrint
            // 
            this.ButtonPrint.Location = new System.Drawing.Point(306, 618);
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Size = new System.Drawing.Size(80, 23);
            this.ButtonPrint.TabIndex = 4;
            this.ButtonPrint.Text = "印刷";
            this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Location = new System.Drawing.Point(392, 618);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(80, 23);
            this.ButtonClose.TabIndex = 5;
            this.ButtonClose.Text = "閉じる";
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // sapDPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(480, 650);
            this.Controls.Add(this.previewControl1);
            this.Controls.Add(this.ButtonPrev);
            this.Controls.Add(this.LPage);
            this.Controls.Add(this.ButtonNext);
            this.Controls.Add(this.ButtonPrint);
            this.Controls.Add(this.ButtonClose);
            this.Name = "sapDPreview";
            this.Text = "印刷プレビュー";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sapDPreview_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// kara 件目から made 件目までを 1 件 1 ページでプレビューする。
        /// body は呼び出し側で kara 件目に位置付け済み。
        /// </summary>
        public sapDPreview(sacDPrint owner, sacStrLst body, PrintDocument pd, int kara, int made)
        {
            InitializeComponent();

            fPd = pd;
            fPageMax = made - kara + 1;
            fPage = 0;

            // pd_PrintPreview はこの件数目までページを続ける
            owner.viewMade = made;

            // Mono の PrintPreviewControl はプレビュー用の PrintController を pd に残すので、
            // 閉じるときに元へ戻す（戻さないと後の印刷が紙に出ない）
            fController = pd.PrintController;
            fStartBase = previewControl1.StartPage;
            // Mono の PrintPreviewControl は Rows + 1 行並べるので、1 ページ表示にするため 0 とする
            if (Type.GetType("Mono.Runtime") != null)
            {
                previewControl1.Rows = 0;
            }
            previewControl1.Document = pd;

            fsPageDsp();
        }

        // ページ表示とボタンの可否
        private void fsPageDsp()
        {
            LPage.Text = (fPage + 1).ToString() + " / " + fPageMax.ToString();
            ButtonPrev.Enabled = (fPage > 0);
            ButtonNext.Enabled = (fPage < fPageMax - 1);
        }

        private void ButtonPrev_Click(object sender, System.EventArgs e)
        {
            if (fPage > 0)
            {
                fPage--;
                previewControl1.StartPage = fPage + fStartBase;
            }
            fsPageDsp();
        }

        private void ButtonNext_Click(object sender, System.EventArgs e)
        {
            if (fPage < fPageMax - 1)
            {
                fPage++;
                previewControl1.StartPage = fPage + fStartBase;
            }
            fsPageDsp();
        }

        // 印刷：呼び出し側が bInsatu を見て印刷する
        private void ButtonPrint_Click(object sender, System.EventArgs e)
        {
            bInsatu = true;
            Close();
        }

        private void ButtonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void sapDPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            fPd.PrintController = fController;
        }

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

        public PrintPreviewControl previewControl1;
        public Button ButtonPrev;
        public Label LPage;
        public Button ButtonNext;
        public Button ButtonPrint;
        public Button ButtonClose;
    }
}
