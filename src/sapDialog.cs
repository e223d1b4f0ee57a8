namespace CalvaNix
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// ダイアログ画面の基底クラス
	/// </summary>
	/// <remarks>
	/// 枠は固定、最大化・最小化ボタンなし、親画面の中央に開く。
	/// KeyPreview により F9/F12 などのキーは入力部品より先にフォームへ届き、
	/// sacDialog.Form_KeyDown で処理される。
	/// </remarks>
	public class sapDialog : sapBase
	{
		/// <summary>
		/// フォーム生成
		/// </summary>
		public sapDialog()
		{
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.KeyPreview = true;
		}

		/// <summary>
		/// 親画面の中央に開く
		/// </summary>
		/// <remarks>
		/// 呼び出し側は親画面を Tag に入れて ShowDialog() を所有者なしで呼ぶ。
		/// Mono は所有者がないと CenterParent を無視するので、Tag の画面に合わせて位置を決める。
		/// </remarks>
		protected override void OnLoad(EventArgs e)
		{
			if (this.Owner == null && this.Tag is Form && this.StartPosition == FormStartPosition.CenterParent)
			{
				Form parent = (Form)this.Tag;
				// 画面からはみ出さないように作業領域の中に収める
				Rectangle area = Screen.FromControl(parent).WorkingArea;
				int x = parent.Left + (parent.Width - this.Width) / 2;
				int y = parent.Top + (parent.Height - this.Height) / 2;
				x = Math.Max(area.Left, Math.Min(x, area.Right - this.Width));
				y = Math.Max(area.Top, Math.Min(y, area.Bottom - this.Height));
				this.StartPosition = FormStartPosition.Manual;
				this.Location = new Point(x, y);
			}
			base.OnLoad(e);
		}
	}
}
