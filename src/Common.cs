/*
 * Static helpers for the rest of the program: Shift-JIS byte-based string slicing, number and date
 * formatting for input fields, half-width to full-width and vertical-writing conversion for
 * printing, small WinForms helpers, a line-based INI reader and writer, the serial-number storage
 * format, and file dialogs with backup and restore of data files. The string helpers work on byte
 * offsets built by BytePos, so their positions are 1-based Shift-JIS bytes, not char indexes.
 * DCFmt runs input through DVal and reformats it only when DateCheck accepts the result. ReadIni
 * and WriteIni both go through IniPath, IniLines and IniFind. The backup routines take their paths
 * from REC.GFileName.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

//---処理概要-------------------------------------------------------
//
//    処理名   : 共通関数群
//    内容     : 文字列（Shift-JIS バイト単位）、数値・日付の編集、印字用の文字変換、
//               INI ファイル、認証ＩＤ、ファイルダイアログ、バックアップ／復元
//
//------------------------------------------------------------------
namespace CalvaNix
{
    /// <summary>
    /// 共通関数（すべて static）。sacBase が継承するので、ロジッククラスからは修飾なしでも呼べる。
    /// </summary>
    public class Common
    {
        /// <summary>ヘッダ項目は FDNo の 0 列目に置く（sacD130, sacDLogon）。</summary>
        public const int GYOMAX = 0;

        /// <summary>WM_SYSCOMMAND（sapBase.WndProc）</summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_RESTORE = 0xF120;

        /// <summary>
        /// 項目の色の退避場所。Tag1 = フォーカス前の色、Tag2 = 通常の色。
        /// </summary>
        public class FIELDCOLOR
        {
            public object Tag1;
            public object Tag2;
        }

        /// <summary>
        /// Code page 932 is Shift-JIS. Byte counts, INI reads and INI writes in this class all use
        /// it.
        /// </summary>
        static readonly Encoding SJIS = Encoding.GetEncoding(932);

        #region 文字列（Shift-JIS バイト単位）
        /// <summary>Shift-JIS でのバイト数</summary>
        public static int Len(string s)
        {
            // Null and empty both give 0. Otherwise a full-width character counts 2 and ASCII
            // counts 1, so "Aあ" is 3.
            return string.IsNullOrEmpty(s) ? 0 : SJIS.GetByteCount(s);
        }

        // 各文字の開始バイト位置（0 始まり）。末尾に全体のバイト数を付ける。
        static int[] BytePos(string s)
        {
            // p has one more slot than the string: p[i] is where char i starts and p[i+1] is where
            // it ends, so p[s.Length] is the total. For "Aあ" it is {0,1,3}.
            int[] p = new int[s.Length + 1];
            for (int i = 0; i < s.Length; i++)
            {
                // Counting char by char ties each entry to one UTF-16 char, so Mid and Pos can
                // index p and s with the same i.
                p[i + 1] = p[i] + SJIS.GetByteCount(s.Substring(i, 1));
            }
            return p;
        }

        /// <summary>
        /// start バイト目（1 始まり）から len バイトを取り出す。範囲に一部しか入らない全角文字は含めない。
        /// </summary>
        public static string Mid(string s, int start, int len)
        {
            if (string.IsNullOrEmpty(s) || len <= 0)
            {
                return "";
            }
            int[] p = BytePos(s);
            // Converts the 1-based start to a 0-based byte offset; the wanted byte range is from
            // (inclusive) to to (exclusive).
            int from = start - 1;
            int to = from + len;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                // A char is kept only if its first and last bytes both lie in the range. For s =
                // "AあB", p = {0,1,3,4}. Mid(s, 2, 1) has from=1, to=2; あ spans 1 to 3, so the
                // result is empty. Mid(s, 2, 2) has to=3 and returns "あ".
                if (p[i] >= from && p[i + 1] <= to)
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// start バイト目以降で find が現れるバイト位置（1 始まり）。無ければ 0。
        /// </summary>
        public static int Pos(string s, string find, int start)
        {
            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(find))
            {
                return 0;
            }
            int[] p = BytePos(s);
            // The scan moves over char indexes with an ordinal match. Only the start test and the
            // returned position are in bytes.
            for (int i = 0; i + find.Length <= s.Length; i++)
            {
                // A match counts only if its first byte (1-based) is at or after start. In "あAA",
                // p = {0,2,3,4}, so finding "A" with start 4 skips the A at byte 3 and returns 4.
                if (p[i] + 1 >= start && string.CompareOrdinal(s, i, find, 0, find.Length) == 0)
                {
                    return p[i] + 1;
                }
            }
            return 0;
        }

        /// <summary>s を n 回繰り返す</summary>
        public static string Rep(string s, int n)
        {
            // An n of zero or less gives an empty string.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < n; i++)
            {
                sb.Append(s);
            }
            return sb.ToString();
        }

        /// <summary>文字列比較。等しければ 0。</summary>
        public static int CompStr(string a, string b)
        {
            // Null is treated as empty. The ordinal difference is reduced to -1, 0 or 1, so
            // callers test only the sign.
            return Math.Sign(string.CompareOrdinal(a ?? "", b ?? ""));
        }
        #endregion

        #region 数値・日付
        /// <summary>数値化。数値でなければ 0。</summary>
        public static decimal CVal(string s)
        {
            decimal d;
            // Invariant culture with NumberStyles.Number accepts a sign, thousands commas and a
            // '.' point, so "1,234.5" gives 1234.5. Null, empty or "12a" gives 0.
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            return 0;
        }

        /// <summary>
        /// 数値編集。digits 桁の幅に右寄せ（zero≠0 なら前ゼロ）、decimals 桁の小数、comma≠0 なら 3 桁区切り。
        /// 幅を超える値は切り捨てずにそのまま返す。
        /// </summary>
        public static string NFmt(decimal v, int digits, int decimals, int comma, int zero)
        {
            // The format string carries the grouping and the fixed decimal places; comma=1 with
            // decimals=2 gives "#,0.00".
            string f = (comma != 0 ? "#,0" : "0") + (decimals > 0 ? "." + new string('0', decimals) : "");
            string sign = v < 0 ? "-" : "";
            // The absolute value is rounded half away from zero and formatted alone, so the sign
            // can go before any zero padding. A negative decimals is treated as 0 when rounding.
            string body = Math.Round(Math.Abs(v), Math.Max(decimals, 0), MidpointRounding.AwayFromZero).ToString(f, CultureInfo.InvariantCulture);
            if (zero != 0)
            {
                // With zero padding, the sign's width is taken out of digits: NFmt(-5, 4, 0, 0, 1)
                // pads "5" to 3 and returns "-005".
                return sign + body.PadLeft(Math.Max(digits - sign.Length, 0), '0');
            }
            // Without zero padding, the signed text is space-padded on the left. NFmt(1234.5m, 8,
            // 0, 1, 0) rounds to 1235 and gives "   1,235".
            return (sign + body).PadLeft(digits);
        }

        /// <summary>整数の前ゼロ編集（sacD130 の "03" など）</summary>
        public static string NFmt(decimal v, int digits)
        {
            return NFmt(v, digits, 0, 0, 1);
        }

        /// <summary>キーが選択範囲に上書きされた後のテキスト（数値項目のキー入力判定用）</summary>
        public static string TypedText(TextBox box, char key)
        {
            // Simulates the key replacing the current selection at the caret, so the text can be
            // checked before the key is accepted. With Text "12", the first char selected and key
            // '5', the result is "52".
            return box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, key.ToString());
        }

        /// <summary>
        /// 数値（日付）項目の入力途中の文字として正しいか。半角数字と先頭の "-"、"." 1 個、","、"/"。
        /// </summary>
        public static bool NumCheck(string s)
        {
            // An empty string is not accepted.
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }
            int dot = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // Precedence groups this as a digit, ',', '/', or a '-' only at index 0. So "-1,2"
                // passes and "1-2" fails.
                if (c >= '0' && c <= '9' || c == ',' || c == '/' || c == '-' && i == 0)
                {
                    continue;
                }
                // The counter rises on every '.', so a second point fails the test; "1.2.3" is
                // rejected.
                if (c == '.' && ++dot == 1)
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力された日付（YYYYMMDD、YYYY/MM/DD、カレンダーが返す書式）を YYYYMMDD にする。
        /// 日付と読めなければそのまま返す（DateCheck で弾かれる）。
        /// </summary>
        public static string DVal(string s)
        {
            s = (s ?? "").Trim();
            DateTime d;
            // Text without '/' comes back trimmed but otherwise unchanged, which is already
            // YYYYMMDD when eight digits were typed. With a slash, the exact year/month/day form
            // is tried first, so single-digit month and day are accepted; after that, any form the
            // current culture reads is tried.
            if (s.IndexOf('/') >= 0 &&
                (DateTime.TryParseExact(s, "yyyy/M/d", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ||
                 DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)))
            {
                return d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }
            return s;
        }

        /// <summary>YYYYMMDD が実在する日付か</summary>
        public static bool DateCheck(string s)
        {
            DateTime d;
            // The length test refuses 7- or 9-character strings before parsing. The exact parse
            // then rejects a day that does not exist in its month.
            return s != null && s.Length == 8 &&
                DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>
        /// 日付の編集。1 = YYYYMMDD（入力用・Wrkd）、2 = YYYY/MM/DD（DateTime 変換用）、3 = YYYY/MM/DD（表示用）。
        /// 日付でなければそのまま返す。
        /// </summary>
        public static string DCFmt(string s, int mode)
        {
            string d = DVal(s);
            if (!DateCheck(d))
            {
                // The original s, not the normalised d, is returned, so text that is not a date
                // stays as typed.
                return s;
            }
            if (mode == 1)
            {
                return d;
            }
            // Every mode other than 1 takes this branch, so modes 2 and 3 give the same text.
            return d.Substring(0, 4) + "/" + d.Substring(4, 2) + "/" + d.Substring(6, 2);
        }
        #endregion

        #region 印字用の文字変換
        /// <summary>半角を全角にする（英数記号、空白、半角カナは濁点・半濁点を合成）。</summary>
        public static string FullStr(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                // U+FF61 to U+FF9F is the half-width katakana block, including its punctuation and
                // sound marks.
                if (c >= '\uFF61' && c <= '\uFF9F')
                {
                    // 半角カナの並びは互換分解（NFKC）で全角にする。ｶﾞ → ガ
                    int j = i;
                    // The whole run is collected so that a sound mark is normalised together with
                    // the kana before it and merges into one character.
                    while (j < s.Length && s[j] >= '\uFF61' && s[j] <= '\uFF9F')
                    {
                        j++;
                    }
                    // NFKC turns a sound mark with no kana to merge into a combining character.
                    // The Replace calls swap the combining voiced and semi-voiced marks for their
                    // spacing forms, so they still print as a visible character.
                    sb.Append(s.Substring(i, j - i).Normalize(NormalizationForm.FormKC)
                        .Replace('\u3099', '\u309B').Replace('\u309A', '\u309C'));
                    i = j;
                    continue;
                }
                if (c == ' ')
                {
                    c = '\u3000';
                }
                else if (c > ' ' && c <= '~')
                {
                    // '!' to '~' move to their full-width forms by a fixed offset: '!' (U+0021)
                    // becomes U+FF01 and 'A' (U+0041) becomes U+FF21. Other characters pass
                    // through unchanged.
                    c = (char)(c + 0xFEE0);
                }
                sb.Append(c);
                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// The two strings are parallel: the character at index k of TateMoto is replaced by the
        /// one at index k of TateSaki, so both must keep the same order and length.
        /// </summary>
        static readonly string TateMoto = "ー－‐―−（）「」『』［］｛｝〔〕【】〈〉《》、。…‥";
        static readonly string TateSaki = "｜｜｜｜｜︵︶﹁﹂﹃﹄﹇﹈︷︸︹︺︻︼︿﹀︽︾︑︒︙︰";

        /// <summary>
        /// 縦書き用の文字にする（1 文字ずつ縦に並べて描くので、長音・ハイフン・括弧などを縦向きの形に）。
        /// </summary>
        public static string TateHenkan(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(s);
            for (int i = 0; i < sb.Length; i++)
            {
                // Characters not found in TateMoto are left as they are.
                int k = TateMoto.IndexOf(sb[i]);
                if (k >= 0)
                {
                    sb[i] = TateSaki[k];
                }
            }
            return sb.ToString();
        }
        #endregion

        #region 画面部品
        /// <summary>
        /// ソートボタンの矢印（8x8、背景 Magenta）。-1 = なし、0 = 昇順（▲）、1 = 降順（▼）。
        /// </summary>
        public static Bitmap GetArrowBitmap(int dir)
        {
            Bitmap bmp = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Magenta);
            }
            if (dir == 0 || dir == 1)
            {
                // Draws four rows of black pixels; row i spans x = 3-i to 4+i, giving widths 2, 4,
                // 6 and 8. For dir 0 the narrow row is at y=2, so the arrow points up; for dir 1
                // it is at y=5, pointing down. Any other dir leaves the bitmap blank.
                for (int i = 0; i < 4; i++)
                {
                    int y = dir == 0 ? 2 + i : 5 - i;
                    for (int x = 3 - i; x <= 4 + i; x++)
                    {
                        bmp.SetPixel(x, y, Color.Black);
                    }
                }
            }
            return bmp;
        }

        /// <summary>コントロールのフォーム（クライアント領域）上の位置 {左, 上}</summary>
        public static int[] FormLocation(Control c)
        {
            Form f = c.FindForm();
            // With no form or no parent there is nothing to convert against, so the control's own
            // Left and Top are returned.
            if (f == null || c.Parent == null)
            {
                return new int[] { c.Left, c.Top };
            }
            // Location is relative to the parent, so it goes parent, then screen, then the form's
            // client area. This gives the right point however deeply the control is nested.
            Point p = f.PointToClient(c.Parent.PointToScreen(c.Location));
            return new int[] { p.X, p.Y };
        }

        /// <summary>
        /// ウィンドウへのメッセージ送信（user32 の代わりにプロセス内のフォームへ直接）。
        /// WM_SYSCOMMAND の最小化・元に戻すだけを扱う。
        /// </summary>
        public static IntPtr SendMsg(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            // Only a handle that belongs to a Form in this process resolves. Any other handle or
            // message is ignored, and the result is zero in every case.
            Form f = Control.FromHandle(hWnd) as Form;
            if (f != null && msg == WM_SYSCOMMAND)
            {
                // The low four bits of the command value are masked off, so 0xF021 still counts as
                // minimise.
                int cmd = wParam.ToInt32() & 0xFFF0;
                if (cmd == SC_MINIMIZE)
                {
                    f.WindowState = FormWindowState.Minimized;
                }
                else if (cmd == SC_RESTORE)
                {
                    f.WindowState = FormWindowState.Normal;
                }
            }
            return IntPtr.Zero;
        }
        #endregion

        #region INI ファイル
        // プログラムのフォルダにある INI ファイル。名前は大文字小文字を区別せずに探す。
        static string IniPath(string file)
        {
            // The file is looked up next to the executable. A case-insensitive match is returned
            // under its real name, so it is also found on case-sensitive file systems. If nothing
            // matches, the combined path is returned so that WriteIni can create the file.
            string dir = Application.StartupPath;
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    if (string.Equals(Path.GetFileName(f), file, StringComparison.OrdinalIgnoreCase))
                    {
                        return f;
                    }
                }
            }
            return Path.Combine(dir, file);
        }

        // [section] の見出し行の位置と、その節の key 行の位置（無ければ -1）
        static void IniFind(List<string> lines, string section, string key, out int head, out int end, out int at)
        {
            head = -1;
            // end defaults to the line count, so a section that runs to the end of the file ends
            // there.
            end = lines.Count;
            at = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    // The first header after the matched section closes it and stops the scan, so
                    // a later section with the same name is never seen.
                    if (head >= 0)
                    {
                        end = i;
                        break;
                    }
                    // Header names are compared trimmed and case-insensitively, so "[ Main ]"
                    // matches "main".
                    if (string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    {
                        head = i;
                    }
                    continue;
                }
                int eq = t.IndexOf('=');
                // Only the first matching key inside the found section is taken. A line starting
                // with '=' (eq 0) is never a key line, and lines before the matching header are
                // ignored.
                if (head >= 0 && at < 0 && eq > 0 &&
                    string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    at = i;
                }
            }
        }

        static List<string> IniLines(string path)
        {
            // A missing file reads as no lines, which makes ReadIni return its default and
            // WriteIni start a new file.
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, SJIS)) : new List<string>();
        }

        /// <summary>INI の値を読む。キー（ファイル）が無ければ "Default"。</summary>
        public static string ReadIni(string section, string key, string file)
        {
            List<string> lines = IniLines(IniPath(file));
            int head, end, at;
            IniFind(lines, section, key, out head, out end, out at);
            if (at < 0)
            {
                return "Default";
            }
            string t = lines[at];
            // The value is everything after the first '=', trimmed, so "Key = a=b" yields "a=b".
            return t.Substring(t.IndexOf('=') + 1).Trim();
        }

        /// <summary>INI に値を書く（節・キーが無ければ追加）。</summary>
        public static void WriteIni(string section, string key, string value, string file)
        {
            string path = IniPath(file);
            List<string> lines = IniLines(path);
            int head, end, at;
            IniFind(lines, section, key, out head, out end, out at);
            string line = key + "=" + value;
            if (at >= 0)
            {
                // An existing key line is replaced in place, keeping every other line and its
                // position.
                lines[at] = line;
            }
            else if (head >= 0)
            {
                // 節の末尾の空行より前に入れる
                while (end > head + 1 && lines[end - 1].Trim() == "")
                {
                    end--;
                }
                lines.Insert(end, line);
            }
            else
            {
                // With no such section, a new one is appended at the end of the file.
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            // The whole file is rewritten in Shift-JIS, the same encoding IniLines reads with.
            File.WriteAllLines(path, lines.ToArray(), SJIS);
        }
        #endregion

        #region 認証ＩＤ
        // 認証番号を発行する規則はメーカーのもので、このプログラムには含まれないため、どの番号も通さない。
        /// <summary>認証番号（8 桁）が正しいか</summary>
        public static bool NinsyouHantei(string key)
        {
            return false;
        }

        const string NinsyouHead = "ZALRAVEX-";

        /// <summary>
        /// 認証番号を INI に保存する形にする："ZALRAVEX-" + 前 4 文字 + "-" + 残り。
        /// </summary>
        public static string NinsyouStrKetugou(string no)
        {
            no = no ?? "";
            // "ABCD1234" becomes the prefix + "ABCD-1234". Four characters or fewer get no hyphen.
            return no.Length <= 4 ? NinsyouHead + no : NinsyouHead + no.Substring(0, 4) + "-" + no.Substring(4);
        }

        /// <summary>INI に保存した形から認証番号を取り出す。形が違えば ""。</summary>
        public static string NinsyouStrBunkatu(string s)
        {
            // Only the shape prefix + 4 chars + '-' + 4 chars passes. Output of NinsyouStrKetugou
            // therefore round-trips only for an 8-character number; other lengths give "".
            if (s == null || !s.StartsWith(NinsyouHead) || s.Length != NinsyouHead.Length + 9 || s[NinsyouHead.Length + 4] != '-')
            {
                return "";
            }
            return s.Substring(NinsyouHead.Length, 4) + s.Substring(NinsyouHead.Length + 5);
        }
        #endregion

        #region ダイアログ・ファイル
        /// <summary>ファイルを開くダイアログ（filter は "*.CSV" など）。取消なら ""。</summary>
        public static string OpenDlg(string filter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Each filter entry pairs a label with a pattern, so the pattern serves as its own
                // label and is followed by an all-files entry. "*.CSV" gives
                // "*.CSV|*.CSV|*.*|*.*".
                dlg.Filter = filter + "|" + filter + "|*.*|*.*";
                return dlg.ShowDialog(Form.ActiveForm) == DialogResult.OK ? dlg.FileName : "";
            }
        }

        /// <summary>名前を付けて保存ダイアログ（name は既定のファイル名）。取消なら ""。</summary>
        public static string SaveDlg(string name)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = name;
                string ext = Path.GetExtension(name);
                // With no extension in name, only the all-files entry is offered; "list.csv" gives
                // "*.csv|*.csv|*.*|*.*".
                dlg.Filter = ext == "" ? "*.*|*.*" : "*" + ext + "|*" + ext + "|*.*|*.*";
                return dlg.ShowDialog(Form.ActiveForm) == DialogResult.OK ? dlg.FileName : "";
            }
        }

        // sacMain が渡すヘルプのパスは "\" 区切りなので、Unix では "/" にする
        static string LocalPath(string p)
        {
            return Path.DirectorySeparatorChar == '/' ? p.Replace('\\', '/') : p;
        }

        // バックアップ対象：住所録（1）と郵便番号（2）
        static readonly int[] BackupNo = { 1, 2 };

        /// <summary>
        /// Returns "" on cancel, which BackupCopy and RestoreCopy treat as the signal to stop.
        /// </summary>
        static string SelectFolder(Form f, string title)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = title;
                return dlg.ShowDialog(f) == DialogResult.OK ? dlg.SelectedPath : "";
            }
        }

        /// <summary>データファイルを選んだフォルダにコピーする。</summary>
        public static void BackupCopy(Form f)
        {
            string dir = SelectFolder(f, "バックアップ先のフォルダを選択してください。");
            if (dir == "")
            {
                return;
            }
            int n = 0;
            foreach (int i in BackupNo)
            {
                // Entries 1 and 2 of REC.GFileName are copied under their bare file names,
                // overwriting any earlier copy in the folder. A missing source is skipped and not
                // counted.
                string src = REC.GFileName[i];
                if (File.Exists(src))
                {
                    File.Copy(src, Path.Combine(dir, Path.GetFileName(src)), true);
                    n++;
                }
            }
            MessageBox.Show(f, n > 0 ? "バックアップしました。" : "バックアップするデータがありません。", "バックアップ");
        }

        /// <summary>選んだフォルダのデータファイルを Data フォルダに戻す。戻したら true。</summary>
        public static bool RestoreCopy(Form f)
        {
            string dir = SelectFolder(f, "復元するデータのあるフォルダを選択してください。");
            if (dir == "")
            {
                return false;
            }
            int n = 0;
            foreach (int i in BackupNo)
            {
                string dst = REC.GFileName[i];
                // Each source is looked up in the chosen folder by the data file's bare name, the
                // same name BackupCopy writes.
                string src = Path.Combine(dir, Path.GetFileName(dst));
                if (File.Exists(src))
                {
                    // The Data folder is created first, so a restore also works before it exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(dst));
                    File.Copy(src, dst, true);
                    n++;
                }
            }
            MessageBox.Show(f, n > 0 ? "復元しました。" : "復元するデータがありません。", "復元");
            // True only when at least one file was copied, so the caller knows the data changed.
            return n > 0;
        }

        /// <summary>文書をデスクトップの既定のアプリで開く。</summary>
        public static void OpenDoc(string path)
        {
            path = LocalPath(path);
            try
            {
                // On Unix the quoted path is handed to xdg-open. Elsewhere the path itself is
                // passed to Process.Start.
                if (Path.DirectorySeparatorChar == '/')
                {
                    Process.Start("xdg-open", "\"" + path + "\"");
                }
                else
                {
                    Process.Start(path);
                }
            }
            catch (Exception)
            {
                // Any failure to start is reported in a message box and does not propagate.
                MessageBox.Show(Form.ActiveForm, path + " を開けません。", "ヘルプ");
            }
        }
        #endregion
    }
}
