/*
 * Each test writes a fresh list 0, with a header and numbered rows, plus a two-entry postal table,
 * then starts the main window. The row grid is driven by invoking the protected OnKeyDown and
 * OnMouseDown handlers through reflection. Results are checked in the grid's text boxes and in the
 * data file on disk. Type returns the box it typed into, so Assert.Same on its result shows where
 * the cursor stood before Enter. Dialogs a step opens are answered ahead with Gui.Answer or
 * Gui.Press.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CalvaNix.Tests
{
    /// <summary>
    /// 宛名の行：入力・更新（F8/F12/F9）、郵便番号の補完と検査、行の編集、列の並べ替え、詳細登録、郵便番号検索。
    /// キーはフォームの KeyDown（KeyPreview で sacTVForm.Form_KeyDown に届く）として、クリックはコントロールの
    /// MouseDown／Click として送る。
    /// </summary>
    public class RowTests
    {
        /// <summary>
        /// Header line for list 0, named 友人. Rows written by Start follow it under the same list
        /// index.
        /// </summary>
        const string Head = "SAF,000000000,000000000,友人,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";
        static readonly Encoding SJis = Encoding.GetEncoding(932);
        static string DataFile(string name) => Path.Combine(Gui.Dir, "Data", name);

        /// <summary>住所録（見出しと明細）と、取込が書く形（引用符なし）の郵便番号表を置いて起動する。</summary>
        static sapMain Start(params string[] rows)
        {
            Gui.Reset();
            Directory.CreateDirectory(Path.Combine(Gui.Dir, "Data"));
            // Rows get row indexes 1, 2, ... in the order passed, and every line, header included,
            // ends with CRLF.
            File.WriteAllText(DataFile("ZALRAVEX.TXT"), string.Concat(new[] { Head }.Concat(rows.Select((r, i) =>
                $"SAF,000000000,{i + 1:000000000},{r}")).Select(l => l + "\r\n")), SJis);
            // Only two entries, 100-0004 大手町 and 150-0001 神宮前, so any other code or search word
            // finds nothing.
            File.WriteAllText(DataFile("YBM.TXT"),
                "13101,100  ,1000004,ﾄｳｷｮｳﾄ,ﾁﾖﾀﾞｸ,ｵｵﾃﾏﾁ,東京都,千代田区,大手町,0,0,1,0,0,0\r\n" +
                "13113,150  ,1500001,ﾄｳｷｮｳﾄ,ｼﾌﾞﾔｸ,ｼﾞﾝｸﾞｳﾏｴ,東京都,渋谷区,神宮前,0,0,1,0,0,0\r\n", SJis);
            return Gui.Start();
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            // The overload is picked by the event-args type, for example KeyEventArgs for
            // OnKeyDown. The pump then lets whatever the handler posted run.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
            Gui.Pump(30);
        }
        static void Key(Form f, Keys k) { Raise(f, "OnKeyDown", new KeyEventArgs(k)); }
        /// <summary>
        /// A single left press at (2, 2) inside the control.
        /// </summary>
        static void MouseDown(Control c) { Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)); }

        /// <summary>右クリックで届く WM_CONTEXTMENU（位置 -1 は欄の中央）。</summary>
        static void ContextMenuKey(Control c)
        {
            // Calling WndProc directly with WM_CONTEXTMENU (0x007B), the control as wParam,
            // delivers the message without moving the mouse.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { Message.Create(c.Handle, 0x007B, c.Handle, (IntPtr)(-1)) });
            Gui.Pump(30);
        }

        /// <summary>カーソルのある欄（フォームの ActiveControl をたどった先）に打ち込み、Enter を押す。</summary>
        static TextBox Type(Form f, string s)
        {
            Control c = f;
            while (c is ContainerControl cc && cc.ActiveControl != null) c = cc.ActiveControl;
            // Throws if the focused control is not a TextBox.
            var box = (TextBox)c;
            box.Text = s;
            Key(f, Keys.Return);
            return box;
        }

        static string[] Row(sapMain m, int i) => Enumerable.Range(1, 7).Select(k => m.textBox[k, i].Text).ToArray();
        /// <summary>
        /// Skip(1) drops the header line, leaving only rows.
        /// </summary>
        static string[] Saved() => File.ReadAllLines(DataFile("ZALRAVEX.TXT"), SJis).Skip(1).ToArray();

        [Fact]
        public void F8_enters_rows_F12_saves_the_list_and_F9_leaves_without_saving_after_asking()
        {
            Gui.Run(() =>
            {
                var m = Start();
                Key(m, Keys.F8);
                Type(m, "山田");
                // A new row's 敬称 becomes 様 once the name is entered.
                Assert.Equal("様", m.textBox[3, 1].Text);          // 新しい氏名には「様」
                Type(m, "太郎");
                Type(m, "先生");
                Type(m, "1500001");
                // Enter without typing keeps the address filled from 1500001.
                Key(m, Keys.Return);                               // 補完された住所１のまま
                Type(m, "一丁目");
                Type(m, "03-1234-5678");
                // After the phone column, Enter has moved to row 2's name.
                Type(m, "鈴木");
                Assert.Equal("先生", m.textBox[3, 2].Text);        // 上の行の敬称
                Key(m, Keys.F8);                                   // F8:確定
                Assert.Equal("更新しますか？", m.l990.Text);
                Key(m, Keys.F12);
                // Field 6 holds the hyphenated postcode, field 7 the filled address and field 11
                // the print flag 1. Row 2 carries only its name and the copied 先生.
                Assert.Equal(new[] { "SAF,000000000,000000001,山田,太郎,先生,150-0001,東京都渋谷区神宮前,一丁目,03-1234-5678,,1",
                                     "SAF,000000000,000000002,鈴木,,先生,,,,,,1" }, Saved());
                Assert.Equal("F8:入力", m.bF8.Text);

                Key(m, Keys.F8);
                Type(m, "田中");
                Key(m, Keys.F8);
                // Queued just before F9, whose question about leaving without saving it answers.
                Gui.Press(DialogResult.Yes);                       // 更新されていません。取消してよろしいですか？
                Key(m, Keys.F9);
                // Row 1 is back to the saved 山田, and the file still has two rows.
                Assert.Equal("山田", m.textBox[1, 1].Text);
                Assert.Equal(2, Saved().Length);
                Assert.Equal("F8:入力", m.bF8.Text);
                m.Close();
            });
        }

        [Fact]
        public void Postcode_of_7_digits_or_8_chars_with_hyphen_fills_address_1_and_shows_123_4567()
        {
            Gui.Run(() =>
            {
                var m = Start();
                Key(m, Keys.F8);
                string[][] cases =
                {
                    new[] { "1500001", "150-0001", "東京都渋谷区神宮前" },
                    new[] { "100-0004", "100-0004", "東京都千代田区大手町" },
                    new[] { "9999999", "999-9999", "" },           // 表に無い番号：住所は空
                };
                // Row i gets case i: a name, two Enters to the postcode column, then the code.
                for (int i = 1; i <= cases.Length; i++)
                {
                    Type(m, "山田");
                    Key(m, Keys.Return);
                    Key(m, Keys.Return);
                    Type(m, cases[i - 1][0]);
                    Assert.Equal(cases[i - 1][1], m.textBox[4, i].Text);
                    Assert.Equal(cases[i - 1][2], m.textBox[5, i].Text);
                    // Retyping 住所１ unchanged proves through Assert.Same that focus had moved
                    // there. The next two Enters pass columns 6 and 7 to the next row's name.
                    Assert.Same(m.textBox[5, i], Type(m, m.textBox[5, i].Text));   // カーソルは住所１に進んでいた
                    Key(m, Keys.Return);
                    Key(m, Keys.Return);
                }
                // Row 1 had an address from 1500001, and a code missing from the table must clear
                // it.
                MouseDown(m.textBox[4, 1]);                        // 住所のある行の番号を表に無いものに
                Type(m, "9999999");
                Assert.Equal("", m.textBox[5, 1].Text);
                Key(m, Keys.F8);
                Key(m, Keys.F12);
                // Field 6 of each saved row is the postcode, already hyphenated.
                Assert.Equal(new[] { "999-9999", "100-0004", "999-9999" }, Saved().Select(l => l.Split(',')[6]));
                Assert.Equal("", Saved()[0].Split(',')[7]);
                m.Close();
            });
        }

        [Fact]
        public void Empty_name_and_malformed_postcodes_are_refused_with_their_messages()
        {
            Gui.Run(() =>
            {
                var m = Start();
                Key(m, Keys.F8);
                Assert.Same(m.textBox[1, 1], Type(m, ""));
                Assert.Equal("氏名を省略することはできません。", m.l999.Text);
                Assert.Same(m.textBox[1, 1], Type(m, "山田"));   // カーソルは氏名１に留まった
                Key(m, Keys.Return);
                Key(m, Keys.Return);
                // Five digits, eight digits without a hyphen, and a hyphenated form of seven
                // characters are each refused. The cursor stays on the postcode, and no address is
                // filled.
                foreach (string bad in new[] { "12345", "15000011", "150-001" })
                {
                    Assert.Same(m.textBox[4, 1], Type(m, bad));
                    Assert.Equal("郵便番号として不適格です。", m.l999.Text);
                    Assert.Equal("", m.textBox[5, 1].Text);
                }
                Assert.Same(m.textBox[4, 1], Type(m, ""));         // 空欄は通る
                Assert.Equal("", m.l999.Text);
                // Answers the exit confirmation that Close raises while still in entry mode.
                Gui.Press(DialogResult.Yes);                       // 終了の確認（入力中）
                m.Close();
            });
        }

        [Fact]
        public void Rows_are_cut_copied_pasted_deleted_and_inserted_from_menu_toolbar_and_context_menu()
        {
            Gui.Run(() =>
            {
                var m = Start("山田,,様,,,,,,1", "鈴木,,様,,,,,,1", "田中,,様,,,,,,1");
                Key(m, Keys.F8);
                Gui.Click(m.MenuItem22);                           // 複写：行１に印
                // ImageIndex 3 marks a copied row, 2 a cut row and 0 no mark, as the later asserts
                // show.
                Assert.Equal(3, m.tButton[1].ImageIndex);
                Assert.True(m.MenuItem23.Enabled);
                Key(m, Keys.Down);
                Key(m, Keys.Down);
                // The cursor is on row 3, so the copy of 山田 lands before 田中.
                Gui.Click(m.toolStripButton08);                    // 挿入：行３の前に写し
                Assert.Equal(new[] { "山田", "鈴木", "山田", "田中" }, Enumerable.Range(1, 4).Select(i => m.textBox[1, i].Text));
                Assert.Equal(0, m.tButton[1].ImageIndex);

                Key(m, Keys.Up);
                // Up from row 3 puts the cursor on row 2, 鈴木.
                ContextMenuKey(m.textBox[1, 2]);
                Assert.True(m.ContextMenu20.Visible);              // テキストボックス自身のメニューではなく
                Gui.Click(m.ContextMenu21);                        // 切取：行２に印
                m.ContextMenu20.Close();
                Assert.Equal(2, m.tButton[2].ImageIndex);
                Key(m, Keys.Down);
                Key(m, Keys.Down);
                // The cut 鈴木 replaces 田中 on row 4, then row 2 is removed. The rows below shift up,
                // leaving row 4 empty.
                Gui.Click(m.MenuItem23);                           // 貼付：行４に上書きし、切り取った行を消す
                Assert.Equal(new[] { "山田", "山田", "鈴木", "" }, Enumerable.Range(1, 4).Select(i => m.textBox[1, i].Text));

                Key(m, Keys.Up);
                Key(m, Keys.Up);
                Gui.Click(m.toolStripButton07);                    // 削除：行２
                // With no mark set, insert adds a blank row instead of a copy.
                Gui.Click(m.ContextMenu25);                        // 挿入（印なし）：行２の前に空行
                Assert.Equal(new[] { "山田", "", "鈴木" }, Enumerable.Range(1, 3).Select(i => m.textBox[1, i].Text));
                Gui.Click(m.MenuItem24);                           // 削除：空行
                Key(m, Keys.F8);
                Key(m, Keys.F12);
                // Field 3 of each saved row is the name, and the blank row is gone.
                Assert.Equal(new[] { "山田", "鈴木" }, Saved().Select(l => l.Split(',')[3]));
                m.Close();
            });
        }

        [Fact]
        public void Column_button_sorts_ascending_then_descending_and_its_arrow_shows_which()
        {
            Gui.Run(() =>
            {
                var m = Start("やまだ,,様,100-0004,,,,,1", "あべ,,様,150-0001,,,,,1", "すずき,,様,060-0000,,,,,1");
                string[] Names() => Enumerable.Range(1, 3).Select(i => m.textBox[1, i].Text).ToArray();
                // button1 sorts by the name column: kana order あ, す, や ascending, then reversed on
                // the second click.
                m.button1.PerformClick();
                Gui.Pump(50);
                Assert.Equal(new[] { "あべ", "すずき", "やまだ" }, Names());
                Assert.Equal(1, m.button1.ImageIndex);             // ▲
                m.button1.PerformClick();
                Gui.Pump(50);
                Assert.Equal(new[] { "やまだ", "すずき", "あべ" }, Names());
                Assert.Equal(2, m.button1.ImageIndex);             // ▼
                // button4 sorts by postcode, 060-0000, 100-0004, 150-0001, and the name column's
                // arrow goes back to 0.
                m.button4.PerformClick();
                Gui.Pump(50);
                Assert.Equal(new[] { "すずき", "やまだ", "あべ" }, Names());
                Assert.Equal(new[] { 0, 1 }, new[] { m.button1.ImageIndex, m.button4.ImageIndex });
                m.Close();
            });
        }

        /// <summary>郵便番号検索を探し、検索文字を打って Enter、n 行目の結果をクリックする。</summary>
        static void Search(string text, int n)
        {
            // Single throws unless exactly one search window is open.
            sapYbm y = Application.OpenForms.OfType<sapYbm>().Single();
            Type(y, text);
            // A press on row n of the results picks that entry.
            MouseDown(y.textBox[1, n]);
        }

        [Fact]
        public void Row_button_opens_the_detail_dialog_whose_edits_and_postcode_search_come_back_to_the_row()
        {
            Gui.Run(() =>
            {
                var m = Start("山田,,様,150-0001,東京都渋谷区神宮前,,,,1");
                string title = null;
                Gui.Answer(f =>                                    // 中で Assert すると失敗がダイアログの中に残るので外で見る
                {
                    var d = (sapD120)f;
                    title = d.Text;
                    d.button1.PerformClick();                      // 郵便番号検索
                    Gui.Pump(100);
                    // Picks 大手町, 100-0004, whose postcode and address replace the row's.
                    Search("大手町", 1);
                    MouseDown(d.Text8);
                    // Text8 gets the phone number, which the file keeps in field 10.
                    Type(d, "090-1111-2222");
                    MouseDown(d.radioButton2);
                    d.radioButton2.PerformClick();                 // 宛名印刷：印刷しない
                    Gui.Pump(50);
                    d.buttonOK.PerformClick();
                });
                m.tButton[1].PerformClick();
                Gui.Pump(100);
                Assert.Equal("詳細登録", title);
                Assert.Equal(new[] { "山田", "", "様", "100-0004", "東京都千代田区大手町", "", "" }, Row(m, 1));
                // No F12 follows, so OK in the detail dialog wrote the row itself, with the phone
                // in field 10 and print flag 0.
                Assert.Equal(new[] { "SAF,000000000,000000001,山田,,様,100-0004,東京都千代田区大手町,,,090-1111-2222,0" }, Saved());
                Assert.True(m.Enabled);
                m.Close();
            });
        }

        [Fact]
        public void Postcode_button_opens_the_search_window_and_a_clicked_result_fills_the_row()
        {
            Gui.Run(() =>
            {
                var m = Start();
                Key(m, Keys.F8);
                // Answers the message that button4 shows while row 1 has no name, after which no
                // search window is open.
                Gui.Press(DialogResult.OK);                        // 氏名が入力されていません。
                m.button4.PerformClick();
                Assert.Empty(Application.OpenForms.OfType<sapYbm>());
                Type(m, "山田");
                Key(m, Keys.Return);
                Key(m, Keys.Return);
                m.button4.PerformClick();
                Gui.Pump(100);
                sapYbm y = Application.OpenForms.OfType<sapYbm>().Single();
                // The main window stays disabled while the search window is open.
                Assert.False(m.Enabled);
                Type(y, "大阪");
                // 大阪 matches neither entry in the two-entry table.
                Assert.Equal("対象のデータがありません。", y.l999.Text);
                Search("渋谷", 1);
                // Picking a result closes the search window and enables the main window again.
                Assert.True(y.IsDisposed);
                Assert.True(m.Enabled);
                Assert.Equal("150-0001", m.textBox[4, 1].Text);
                Assert.Equal("東京都渋谷区神宮前", m.textBox[5, 1].Text);
                Key(m, Keys.F8);
                Key(m, Keys.F12);
                Assert.Equal(new[] { "SAF,000000000,000000001,山田,,様,150-0001,東京都渋谷区神宮前,,,,1" }, Saved());
                m.Close();
            });
        }
    }
}
