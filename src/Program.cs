/*
 * Starts the Windows Forms application. It stores a one-letter code taken from the computer name
 * in REC.GComputerName, prefixes each entry of REC.GFileName with the startup folder, and then
 * runs sapMain. The paths are rewritten in place, so running the loop again would add the folder
 * twice. sacBase holds a form reference, a key used to pick a process and message fields, and its
 * virtual hooks do nothing or return 0 unless overridden.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalvaNix
{
    /// <summary>
    /// メイン処理クラス
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ////// コンピュータ名の先頭文字を抜き出し、REC.GComputerNameに格納する。
            string gcMachineName = SystemInformation.ComputerName;

            //// Ｗｉｎｄｏｗｓが数字から始まる場合があるため、回避
            if (gcMachineName.Length > 0 && !char.IsDigit(gcMachineName[0]))
            {
                // "ABC-PC", for example, gives "A".
                REC.GComputerName = gcMachineName.Substring(0, 1);
            }
            else
            {
                // An empty name, or one starting with a digit such as "1PC", falls back to "Q".
                REC.GComputerName = "Q";
            }

            // ファイル名にフォルダを設定する。
            for (int i = 0; i < REC.GFileName.Length; i++)
            {
                // StartupPath has no trailing separator, so each entry needs a leading one.
                REC.GFileName[i] = Application.StartupPath + REC.GFileName[i];
            }

            Application.EnableVisualStyles();
            // This must be called before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new sapMain());
        }
    }

    /// <summary>
    /// 基底クラス
    /// </summary> 
    /// <remarks>
    /// 作成日　：　2009/11/24
    /// </remarks>
    public class sacBase : Common
    {
        /// <summary>
        /// 画面アクセス情報を格納します。
        /// </summary>
        public sapBase FORM;

        /// <summary>
        /// 処理を判断するキーを格納します。
        /// </summary>
        public int fPoint;

        /// <summary>
        /// 実行処理を制御します。
        /// </summary>
        public int Msg;

        /// <summary>
        /// 実行処理を制御します。
        /// </summary>
        public virtual int fsExecute(int point, System.Object sender)
        {
            return 0;
        }

        /// <summary>
        /// 画面コントロールの初期化処理を定義
        /// </summary>
        public virtual void fsInitControl()
        {
        }

        /// <summary>
        /// コマンド（メニュー）が押下された時の実装
        /// </summary>
        public virtual void MenuItem_Click(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// コマンド（ツールバー）が押下された時の実装
        /// </summary>
        public virtual void ToolStripButton_Click(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 新メッセージ管理
        /// </summary>
        public string fSndCd = "";
        public string fRetCd = "";
        public string fRetNm = "";

        public DateTime fStartTime = DateTime.Now;

        /// <summary>
        /// 新メッセージ管理フォームを開いた時刻
        /// </summary>
        public void SetStartTime()
        {
            // Resets the time that the field initializer first set when the object was built.
            fStartTime = DateTime.Now;
        }

    }
}
