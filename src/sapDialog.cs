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
	}
}
