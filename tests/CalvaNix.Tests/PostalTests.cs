/*
 * Covers importing a KEN_ALL-style CSV into the postal table Data/YBM.TXT and using that table
 * from the grid. The import test writes rows out of code order and picks the file and answers the
 * continue question before MenuItem19 runs the import. It then checks the table is sorted by code
 * and that a typed postcode fills the address, in the same run and after a restart. The second
 * test adds a 14-field row and expects the whole file to be refused.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalvaNix.Tests
{
    public class PostalTests
    {
        /// <summary>
        /// Four rows of 15 fields each, with codes in the order 150, 900, 060, 540 so the import's
        /// sorting can be seen.
        /// </summary>
        const string KenAll =
            "13113,\"150  \",\"1500001\",\"ﾄｳｷｮｳﾄ\",\"ｼﾌﾞﾔｸ\",\"ｼﾞﾝｸﾞｳﾏｴ\",\"東京都\",\"渋谷区\",\"神宮前\",0,0,1,0,0,0\r\n" +
            "47201,\"900  \",\"9000001\",\"ｵｷﾅﾜｹﾝ\",\"ﾅﾊｼ\",\"ﾐﾅﾄﾏﾁ\",\"沖縄県\",\"那覇市\",\"港町\",0,0,1,0,0,0\r\n" +
            "01101,\"060  \",\"0600000\",\"ﾎｯｶｲﾄﾞｳ\",\"ｻｯﾎﾟﾛｼﾁｭｳｵｳｸ\",\"ｲｶﾆｹｲｻｲｶﾞﾅｲﾊﾞｱｲ\",\"北海道\",\"札幌市中央区\",\"以下に掲載がない場合\",0,0,0,0,0,0\r\n" +
            "27128,\"540  \",\"5400002\",\"ｵｵｻｶﾌ\",\"ｵｵｻｶｼﾁｭｳｵｳｸ\",\"ｵｵｻｶｼﾞｮｳ\",\"大阪府\",\"大阪市中央区\",\"大阪城\",0,0,0,0,0,0\r\n";

        static void Key(Form f, Keys k) { CsvTests.Raise(f, "OnKeyDown", new KeyEventArgs(k)); }

        /// <summary>F8, a name in row 1, Enter to the postcode, the code, Enter: the address the grid fills in.</summary>
        static string GridLookup(sapMain main, string code)
        {
            // F8 starts entry, and three Enters move from the name in column 1 to the postcode in
            // column 4.
            Key(main, Keys.F8);
            main.textBox[1, 1].Text = "山田　太郎";
            for (int i = 0; i < 3; i++)
                Key(main, Keys.Return);
            main.textBox[4, 1].Text = code;
            Key(main, Keys.Return);
            // A 7-digit code comes back as 3 digits, a hyphen and 4 digits, so 1500001 becomes
            // 150-0001.
            Assert.Equal(code.Substring(0, 3) + "-" + code.Substring(3), main.textBox[4, 1].Text);
            return main.textBox[5, 1].Text;
        }

        static void Close(sapMain main)
        {
            // Set up before Close, because closing while rows are being entered asks for
            // confirmation.
            Gui.Press(DialogResult.Yes);                // 入力中の終了確認
            main.Close();
        }

        [Fact]
        public void Import_fills_the_postal_table_in_code_order_and_the_grid_finds_a_code_also_after_a_restart()
        {
            string ken = Path.Combine(CsvTests.Work, "KEN_ALL.CSV");
            File.WriteAllText(ken, KenAll, CsvTests.SJis);
            Gui.Run(() =>
            {
                Gui.Reset();
                sapMain main = Gui.Start();
                Gui.Pick(ken);
                Gui.Press(DialogResult.Yes);            // 継続の確認
                Gui.Click(main.MenuItem19);
                Assert.True(main.Enabled);
                // After the import the main window is enabled again, and no sapIng window remains
                // open.
                Assert.False(Application.OpenForms.OfType<sapIng>().Any());
                Assert.Equal(new[] { "0600000", "1500001", "5400002", "9000001" },
                    File.ReadAllLines(Gui.Dir + "/Data/YBM.TXT", CsvTests.SJis).Select(l => l.Split(',')[2]));

                Gui.Click(main.MenuItem11);
                // EndEdit(false) commits the new list's label edit as it stands rather than
                // cancelling it.
                main.treeView1.SelectedNode.EndEdit(false);
                Assert.Equal("東京都渋谷区神宮前", GridLookup(main, "1500001"));
                Close(main);

                main = Gui.Start();
                Assert.Equal("沖縄県那覇市港町", GridLookup(main, "9000001"));
                Close(main);
            });
        }

        [Fact]
        public void Import_refuses_a_file_without_15_fields_a_row()
        {
            string ken = Path.Combine(CsvTests.Work, "KEN_14.CSV");
            // The extra row ends after 14 fields, one short of the others.
            File.WriteAllText(ken, KenAll + "13113,\"150  \",\"1500002\",\"ﾄｳｷｮｳﾄ\",\"ｼﾌﾞﾔｸ\",\"ｼﾌﾞﾔ\",\"東京都\",\"渋谷区\",\"渋谷\",0,0,1,0,0\r\n", CsvTests.SJis);
            Gui.Run(() =>
            {
                Gui.Reset();
                sapMain main = Gui.Start();
                Gui.Pick(ken);
                CsvTests.Ok();
                Gui.Click(main.MenuItem19);
                Assert.Equal("項目の数が一致しません。", CsvTests.Said);
                // The valid rows are not written either, so no table file exists after the
                // refusal.
                Assert.False(File.Exists(Gui.Dir + "/Data/YBM.TXT"));
                main.Close();
            });
        }
    }
}
