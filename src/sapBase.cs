/*
 * Base window that mirrors minimize and restore onto a companion form held in Tag, and holds an
 * entry control reference plus three code and name strings. The WndProc override runs for every
 * window message. For a system minimize or restore command, it changes the Tag form's Visible and
 * Enabled state around forwarding the same message to it. Every message, handled or not, then goes
 * on to default processing.
 */
namespace CalvaNix
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// スクリーンフォームクラス
	/// </summary>
	public class sapBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// 入口カレントコントロール
		/// </summary>
		public sacBase Entry = null;

		public string fSndCd = "";	//	<業務コード>（送信用）		PIC  x(01).
		public string fRetCd = "";	//	<業務コード>（返却用）		PIC  x(01).
		public string fRetNm = "";	//	<業務名   >  （返却用）		PIC  x(20).

		/// <summary>
		/// フォーム生成
		/// </summary>
		public sapBase()
		{
			// 画面構築
			InitializeComponent();
		}
		//-----------------------------------------
		// WndProcオーバーライド
		//-----------------------------------------
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
			case Common.WM_SYSCOMMAND:
				// Tag must hold a Form; it is enabled only while the minimize is forwarded, then
				// disabled and hidden again.
				if (m.WParam.ToInt32() == Common.SC_MINIMIZE)
				{
					if(this.Tag != null)
					{
						((Form)this.Tag).Enabled = true;
						Common.SendMsg(((Form)this.Tag).Handle, m.Msg, m.WParam, m.LParam);
						((Form)this.Tag).Enabled = false;
						((Form)this.Tag).Visible = false;
					}
				}
				// Restore shows the Tag form before forwarding the command, but leaves it disabled
				// afterwards.
				if (m.WParam.ToInt32() == Common.SC_RESTORE)
				{
					if(this.Tag != null)
					{
						((Form)this.Tag).Visible = true;
						((Form)this.Tag).Enabled = true;
						Common.SendMsg(((Form)this.Tag).Handle, m.Msg, m.WParam, m.LParam);
						((Form)this.Tag).Enabled = false;
					}
				}
				break;

			case 0x0113:	//  WM_TIMER
				break;

			case 0x0114:	//  WM_HSCROLL
				break;

			case 0x0115:	//  WM_VSCROLL
				break;

			case 0x020A:	//  WM_MOUSEWHEEL
				break;
			}
			base.WndProc (ref m);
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
			base.Dispose( disposing );
		}

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sapBase));
			this.SuspendLayout();
			// 
			// sapBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(491, 266);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "sapBase";
			this.Text = "シンプル宛名";

			this.ResumeLayout(false);

		}
	}
}
