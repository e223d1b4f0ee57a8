namespace CalvaNix
{
	partial class sauybm02
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true。それ以外の場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.Detail1Panel = new System.Windows.Forms.Panel();
            this.TextPanel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Text2 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Text1 = new System.Windows.Forms.TextBox();
            this.Detail1Panel.SuspendLayout();
            this.TextPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Detail1Panel
            // 
            this.Detail1Panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Detail1Panel.Controls.Add(this.TextPanel1);
            this.Detail1Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Detail1Panel.Location = new System.Drawing.Point(0, 0);
            this.Detail1Panel.Name = "Detail1Panel";
            this.Detail1Panel.Size = new System.Drawing.Size(303, 36);
            this.Detail1Panel.TabIndex = 1;
            // 
            // TextPanel1
            // 
            this.TextPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.TextPanel1.Controls.Add(this.panel2);
            this.TextPanel1.Controls.Add(this.panel1);
            this.TextPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextPanel1.Location = new System.Drawing.Point(0, 0);
            this.TextPanel1.Name = "TextPanel1";
            this.TextPanel1.Size = new System.Drawing.Size(299, 32);
            this.TextPanel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Text2);
            this.panel2.Location = new System.Drawing.Point(1, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(299, 18);
            this.panel2.TabIndex = 2;
            // 
            // Text2
            // 
            this.Text2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Text2.Location = new System.Drawing.Point(12, 4);
            this.Text2.Name = "Text2";
            this.Text2.Size = new System.Drawing.Size(19, 12);
            this.Text2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Text1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 15);
            this.panel1.TabIndex = 1;
            // 
            // Text1
            // 
            this.Text1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Text1.Location = new System.Drawing.Point(12, 0);
            this.Text1.Name = "Text1";
            this.Text1.Size = new System.Drawing.Size(19, 12);
            this.Text1.TabIndex = 0;
            // 
            // sauybm02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Detail1Panel);
            this.Name = "sauybm02";
            this.Size = new System.Drawing.Size(303, 36);
            this.Detail1Panel.ResumeLayout(false);
            this.TextPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		public System.Windows.Forms.Panel Detail1Panel;
		public System.Windows.Forms.Panel TextPanel1;
		public System.Windows.Forms.TextBox Text1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.TextBox Text2;


	}
}
