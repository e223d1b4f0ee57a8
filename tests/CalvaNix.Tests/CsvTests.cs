/*
 * Drives CSV export (MenuItem12) and import (MenuItem13) through the main window and the
 * column-mapping dialog sapD130. It then checks the exported file, the ZALRAVEX.TXT data file and
 * the refusal messages. The helpers are shared: Said keeps the text of a message box answered by
 * Ok, Raise calls a control's protected On handler through reflection, and Map chooses an item for
 * one column in sapD130.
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
    public class CsvTests
    {
        /// <summary>
        /// Code page 932, Shift-JIS, in which the data file and the CSV files are read and written.
        /// </summary>
        internal static readonly Encoding SJis = Encoding.GetEncoding(932);
        internal static readonly string Work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CalvaNixCsv")).FullName;
        internal static string Said;
        internal static void Ok() { Gui.Press(DialogResult.OK, m => Said = m); }

        internal static void Raise(Control c, string name, EventArgs e)
        {
            // Finds the non-public instance method taking exactly e's runtime type, then pumps for
            // 100 ms so the messages it causes can run.
            c.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Gui.Pump(100);
        }

        /// <summary>In sapD130: clicks column col's header, then the item in the chooser sap100 it opens
        /// (turning the wheel until the item shows).</summary>
        static void Map(sapD130 d, int col, string item)
        {
            // ColumnClickEventArgs counts columns from 0, while Map counts from 1.
            Raise(d.listView1, "OnColumnClick", new ColumnClickEventArgs(col - 1));
            // The chooser the click opened is taken to be the newest sap100.
            sap100 s = Application.OpenForms.OfType<sap100>().Last();
            int row;
            // FirstOrDefault gives 0 when no row from 1 to 7 shows the item in column 2, so the
            // wheel is turned down one notch (-120) until a row does.
            while ((row = Enumerable.Range(1, 7).FirstOrDefault(r => s.textBox[2, r].Text == item)) == 0)
                Raise(s, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Raise(s.textBox[2, row], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
        }

        [Fact]
        public void Export_then_import_brings_the_list_back_under_the_file_name()
        {
            string[] people =
            {
                "山田　太郎,,様,1500001,東京都渋谷区神宮前,１－１,03-1111-2222,",
                "鈴木　一郎,鈴木　花子,様,530-0001,大阪府大阪市北区梅田,,06-3333-4444,090-1111-2222",
                "佐藤　次郎,,殿,9000001,沖縄県那覇市港町,２－３,,",
            };
            string csv = Path.Combine(Work, "友人控");
            File.Delete(csv + ".CSV");
            Gui.Run(() =>
            {
                Gui.Reset();
                Directory.CreateDirectory(Gui.Dir + "/Data");
                // The first line, with sequence 0, holds the list name 友人 and 46 empty fields.
                // Each person follows under list 0 with a nine-digit sequence, such as 000000002
                // for the second, and a final field of 1.
                File.WriteAllLines(Gui.Dir + "/Data/ZALRAVEX.TXT", new[] { "SAF,000000000,000000000,友人" + new string(',', 46) }
                    .Concat(people.Select((p, i) => "SAF,000000000," + (i + 1).ToString("000000000") + "," + p + ",1")), SJis);
                sapMain main = Gui.Start();

                Gui.Pick(csv);                                  // 点の無い名前には .CSV が付く
                Gui.Click(main.MenuItem12);
                // The export holds just the people's fields, without the list prefix or the final
                // 1.
                Assert.Equal(people, File.ReadAllLines(csv + ".CSV", SJis));

                Gui.Pick(csv + ".CSV");
                Gui.Answer(f =>
                {
                    var d = (sapD130)f;
                    // There are eight columns, one per CSV field, and each is mapped in order.
                    Assert.Equal(8, d.listView1.Columns.Count);
                    string[] items = { "氏名", "連名", "尊称", "郵便番号", "住所１", "住所２", "電話番号", "携帯番号" };
                    for (int c = 1; c <= 8; c++)
                        Map(d, c, items[c - 1]);
                    Assert.Equal("携帯番号", d.listView1.Columns[7].Text);
                    d.buttonOK.PerformClick();
                });
                Gui.Click(main.MenuItem13);
                // The import adds list 1 with a single name line.
                Assert.Single(File.ReadAllLines(Gui.Dir + "/Data/ZALRAVEX.TXT", SJis), l => l.StartsWith("SAF,000000001,000000000,"));
                main.treeView1.SelectedNode.EndEdit(false);     // 名前はそのまま確定
                Gui.Pump();

                // The new list is named after the file without its extension.
                Assert.Equal(new[] { "友人", "友人控" }, main.treeView1.Nodes.Cast<TreeNode>().Select(n => n.Text));
                string[] list1 = File.ReadAllLines(Gui.Dir + "/Data/ZALRAVEX.TXT", SJis).Where(l => l.StartsWith("SAF,000000001,")).ToArray();
                Assert.StartsWith("SAF,000000001,000000000,友人控,", list1[0]);
                // Imported postal codes are stored with a hyphen: 1500001 becomes 150-0001, and
                // 530-0001 stays as it is.
                Assert.Equal(people.Select((p, i) => "SAF,000000001," + (i + 1).ToString("000000000") + "," + p.Replace("1500001", "150-0001").Replace("9000001", "900-0001") + ",1"),
                    list1.Skip(1));
                main.Close();
            });
        }

        [Theory]
        [InlineData(51, false, "項目の数が多過ぎて処理できません。")]
        [InlineData(3, true, "項目の数が不ぞろいで処理できません。")]
        public void Import_refuses_too_many_or_ragged_columns(int cols, bool ragged, string message)
        {
            string csv = Path.Combine(Work, "bad.csv");
            string row = string.Join(",", Enumerable.Range(1, cols));
            // Writes two rows of cols numbers; when ragged, the second row loses its last field,
            // giving 1,2,3 and then 1,2.
            File.WriteAllText(csv, row + "\r\n" + (ragged ? row.Substring(0, row.LastIndexOf(',')) : row) + "\r\n", SJis);
            Gui.Run(() =>
            {
                Gui.Reset();
                sapMain main = Gui.Start();
                Gui.Pick(csv);
                // Said is cleared first, so the check below sees only this import's message.
                Said = null;
                Ok();
                Gui.Click(main.MenuItem13);
                Assert.Equal(message, Said);
                // A refused import creates no list and writes no data file.
                Assert.Empty(main.treeView1.Nodes);
                Assert.False(File.Exists(Gui.Dir + "/Data/ZALRAVEX.TXT"));
                main.Close();
            });
        }
    }
}
